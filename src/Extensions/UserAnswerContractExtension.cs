/*
 * Copies UserAnswer entities field by field into UserAnswerContract objects; the list overload
 * converts each element in order and is the one reached from option and user conversions.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;

namespace Questionnaire.BusinessService.Extensions
{
    public static class UserAnswerContractExtension
    {
        public static List<UserAnswerContract> ConvertToContract(this List<UserAnswer> userAnswer)
        {
            var retList = new List<UserAnswerContract>();
            foreach (var e in userAnswer)
            {
                retList.Add(e.ConvertToContract());
            }
            return retList;
        }
        public static UserAnswerContract ConvertToContract(this UserAnswer userAnswer)
        {
            // Only the answer id, option id, test date and user id are carried; no associated
            // entity is followed, so the conversion chain ends here.
            return new UserAnswerContract
            {
                AnswerId = userAnswer.answerId,
                OptionId = userAnswer.optionId,
                TestDate = userAnswer.testDate,
                UserId = userAnswer.userId
            };
        }
    }
}
