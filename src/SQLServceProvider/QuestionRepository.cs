/*
 * Filters Question rows by typeId and materializes them into a list; the entities keep a link to
 * the context that read them, so their options and type can load later.
 */
using Questionnaire.DataEntities;
using Questionnaire.DataProvider;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.SQLServceProvider
{
    /// <summary>
    /// 问题数据访问
    /// </summary>
    public class QuestionRepository : IQuestionRepository
    {
        public List<Question> GetQuestions(int typeId)
        {
            return new QuestionnaireDataContext().Question.Where(q => q.typeId == typeId).ToList();
        }
    }
}
