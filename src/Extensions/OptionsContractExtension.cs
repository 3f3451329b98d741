/*
 * Converts Options entities to OptionsContract objects. When an option's UserAnswer association
 * already holds data, the answers are also converted through UserAnswerContractExtension, so one
 * call can carry an option together with the answers that chose it.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.BusinessService.Extensions
{
    /// <summary>
    /// 选项
    /// </summary>
    public static class OptionsContractExtension
    {
        /// <summary>
        /// 选项DTO列表转换
        /// </summary>
        public static List<OptionsContract> ConvertToContract(this List<Options> options)
        {
            var ret = new List<OptionsContract>();
            foreach (var e in options)
            {
                ret.Add(e.ConvertToContract());
            }
            return ret;
        }
        /// <summary>
        /// 选项实体转换
        /// </summary>
        public static OptionsContract ConvertToContract(this Options option)
        {
            var retContract = new OptionsContract
            {
                OptionId = option.optionId,
                OptionName = option.optionName,
                QuestionId = option.questionId,
                Scroe = option.optionScroe,
            };
            // HasLoadedOrAssignedValues keeps this conversion from fetching an association that is
            // not yet loaded; in that case UserAnswerList keeps whatever default OptionsContract
            // gives it.
            if (option.UserAnswer.HasLoadedOrAssignedValues)
            {
                retContract.UserAnswerList = option.UserAnswer.ToList().ConvertToContract();
            }
            return retContract;
        }
    }
}
