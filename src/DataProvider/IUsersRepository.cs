/*
 * Creates, finds, counts and deletes users; the two GetUser overloads differ only by parameter
 * type.
 */
using Questionnaire.DataEntities;

namespace Questionnaire.DataProvider
{
    /// <summary>
    /// 用户数据访问接口
    /// </summary>
    public interface IUsersRepository
    {
        Users CreateUser(Users user);
        Users GetUser(decimal userId);
        /// <summary>
        /// An int argument binds here rather than to the decimal overload, so an int literal is
        /// read as a zero-based position in id order, not as an id.
        /// </summary>
        Users GetUser(int index);
        int GetCount();
        void Delete(int userId);
    }
}
