/*
 * Converts Question entities into QuestionContract objects. The related QuestionType is flattened
 * into a type name and id, and each question's options go through OptionsContractExtension, which
 * may in turn convert user answers. The list overload maps each element in order.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.BusinessService.Extensions
{
    /// <summary>
    /// 问题
    /// </summary>
    public static class QuestionContractExtension
    {
        /// <summary>
        /// 问题列表转换
        /// </summary>
        public static List<QuestionContract> ConvertToContract(this List<Question> question)
        {
            var ret = new List<QuestionContract>();
            foreach (var e in question)
            {
                ret.Add(e.ConvertToContract());
            }
            return ret;
        }
        /// <summary>
        /// 问题转换
        /// </summary>
        public static QuestionContract ConvertToContract(this Question question)
        {
            // Reading QuestionType and Options touches both associations, so they are loaded if
            // they are not already; a question whose QuestionType is null throws here. Options is
            // materialised with ToList to reach the List<Options> overload.
            return new QuestionContract
            {
                QuesId = question.questionId,
                QuesName = question.questionName,
                TypeName = question.QuestionType.typeName,
                TypeId = question.QuestionType.typeId,
                Score = question.questionScroe,
                Options = question.Options.ToList().ConvertToContract(),
                IsMultSele=question.isMultSele
            };
        }
    }
}
