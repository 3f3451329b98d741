/*
 * Runs each Users operation as one LINQ to SQL query or submit; the table key is decimal, so int
 * ids and positions are compared or skipped against it directly.
 */
using Questionnaire.DataEntities;
using Questionnaire.DataProvider;
using System.Linq;

namespace Questionnaire.SQLServceProvider
{
    /// <summary>
    /// 用户数据访问：每次调用使用新的数据上下文，不读旧缓存，返回的实体仍可延迟加载关联
    /// </summary>
    public class UsersRepository : IUsersRepository
    {
        public Users CreateUser(Users user)
        {
            var context = new QuestionnaireDataContext();
            context.Users.InsertOnSubmit(user);
            context.SubmitChanges();
            // The same instance that was passed in, now holding the userId the database generated.
            return user;
        }
        public Users GetUser(decimal userId)
        {
            return new QuestionnaireDataContext().Users.FirstOrDefault(u => u.userId == userId);
        }
        public Users GetUser(int index)
        {
            // Ordering by userId makes index 0 the lowest id: with ids 1, 2 and 3, index 1 skips
            // one row and returns user 2, and an index at or past the count returns null.
            return new QuestionnaireDataContext().Users.OrderBy(u => u.userId).Skip(index).FirstOrDefault();
        }
        public int GetCount()
        {
            return new QuestionnaireDataContext().Users.Count();
        }
        public void Delete(int userId)
        {
            var context = new QuestionnaireDataContext();
            // Only Users rows are deleted here, and a missing id deletes nothing without throwing;
            // the user's answers are removed by UserAnswerRepository.Delete.
            context.Users.DeleteAllOnSubmit(context.Users.Where(u => u.userId == userId));
            context.SubmitChanges();
        }
    }
}
