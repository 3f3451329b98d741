/*
 * Returns question lists as contracts by fetching the Question entities of one category from a
 * repository and converting them, along with their types, options and any loaded answers, through
 * the extension methods.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.BusinessObjects.Enumations;
using Questionnaire.BusinessService.Extensions;
using Questionnaire.DataEntities;
using Questionnaire.DataProvider;
using Questionnaire.SQLServceProvider;
using System.Collections.Generic;

namespace Questionnaire.BusinessService
{
    /// <summary>
    /// 问题服务类：用来处理业务逻辑，暂时就是一个中间间接层
    /// </summary>
    public class QuestionService
    {
        private readonly IQuestionRepository questionRepository;

        /// <summary>
        /// 构造函数
        /// </summary>
        public QuestionService()
        {
            // The repository is created directly, so each service instance holds its own
            // QuestionRepository.
            this.questionRepository = new QuestionRepository();
        }

        /// <summary>
        /// 获取指定类型的问题列表,并转换为DTO
        /// </summary>
        /// <param name="type">问题类型，由枚举类型QuestionCategory标识</param>
        public List<QuestionContract> GetQuestions(QuestionCategory type)
        {
            // The enum value is cast to its underlying integer before it reaches the repository.
            return questionRepository.GetQuestions((int)type).ConvertToContract();
        }
    }
}
