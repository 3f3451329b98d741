/*
 * Stores, reads and deletes UserAnswer rows, each method working through its own new context.
 */
using Questionnaire.DataEntities;
using Questionnaire.DataProvider;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.SQLServceProvider
{
    /// <summary>
    /// 用户选项数据访问
    /// </summary>
    public class UserAnswerRepository : IUserAnswerRepository
    {
        public void SaveUserAnswer(List<UserAnswer> userAnswers)
        {
            var context = new QuestionnaireDataContext();
            // Every row goes in with the single SubmitChanges below, which LINQ to SQL runs in one
            // transaction, so a failing row leaves none of the list saved.
            context.UserAnswer.InsertAllOnSubmit(userAnswers);
            context.SubmitChanges();
        }
        public List<UserAnswer> GetUserAnswer(int userId)
        {
            return new QuestionnaireDataContext().UserAnswer.Where(a => a.userId == userId).ToList();
        }
        /// <summary>
        /// Any exception is caught and reported as false instead of thrown; true also results when
        /// the user had no answers and nothing was deleted.
        /// </summary>
        public bool Delete(int userId)
        {
            try
            {
                var context = new QuestionnaireDataContext();
                // DeleteAllOnSubmit enumerates the query here to load the matching rows, and
                // SubmitChanges then issues one DELETE per row.
                context.UserAnswer.DeleteAllOnSubmit(context.UserAnswer.Where(a => a.userId == userId));
                context.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
