/*
 * Maps Answer_View records, each carrying user, question, option and answer fields in one row,
 * into AnswerViewContract objects, one contract per record in input order.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;

namespace Questionnaire.BusinessService.Extensions
{
    public static class AnswerViewContractExtension
    {
        public static List<AnswerViewContract> ConvertToContract(this List<Answer_View> answerViewList)
        {
            // The list overload calls the single-record overload for each element; an empty list
            // gives an empty list, and a null list throws when the foreach starts.
            var retList = new List<AnswerViewContract>();
            foreach (var e in answerViewList)
            {
                retList.Add(e.ConvertToContract());
            }
            return retList;
        }
        public static AnswerViewContract ConvertToContract(this Answer_View answerView)
        {
            // Plain field-by-field copy with no conversion; a null answerView throws
            // NullReferenceException here.
            return new AnswerViewContract
            {
                Age = answerView.age,
                InternetTime = answerView.internetTime,
                Nickname = answerView.nickname,
                OptionId = answerView.optionId,
                OptionName = answerView.optionName,
                QuestionId = answerView.questionId,
                QuestionName = answerView.questionName,
                Sex = answerView.sex,
                TestDate = answerView.testDate,
                TypeName = answerView.typeName,
                UserId = answerView.userId,
                Work = answerView.work,
                TypeId = answerView.typeId
            };
        }
    }
}
