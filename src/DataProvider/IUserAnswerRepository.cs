/*
 * Saves, reads and deletes the option rows a user picked, with users named by int ids while entity
 * keys are decimal.
 */
using Questionnaire.DataEntities;
using System.Collections.Generic;

namespace Questionnaire.DataProvider
{
    /// <summary>
    /// 用户选项数据访问接口
    /// </summary>
    public interface IUserAnswerRepository
    {
        void SaveUserAnswer(List<UserAnswer> userAnswers);
        List<UserAnswer> GetUserAnswer(int userId);
        bool Delete(int userId);
    }
}
