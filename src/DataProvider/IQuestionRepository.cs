/*
 * Reads the questions of one type, chosen by its int typeId key.
 */
using Questionnaire.DataEntities;
using System.Collections.Generic;

namespace Questionnaire.DataProvider
{
    /// <summary>
    /// 问题数据访问接口
    /// </summary>
    public interface IQuestionRepository
    {
        List<Question> GetQuestions(int typeId);
    }
}
