/*
 * Converts QuestionType entities into QuestionTypeContract objects, each holding its questions
 * converted through QuestionContractExtension, so one type expands to its questions, their options
 * and possibly their answers.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.BusinessService.Extensions
{
    /// <summary>
    /// 问题类型
    /// </summary>
    public static class QuestionTypeContractExtension
    {
        public static List<QuestionTypeContract> ConvertToContract(this List<QuestionType> typeList)
        {
            var retList = new List<QuestionTypeContract>();
            foreach (var e in typeList)
            {
                retList.Add(e.ConvertToContract());
            }
            return retList;
        }
        public static QuestionTypeContract ConvertToContract(this QuestionType type)
        {
            // Question is the type's association collection; ToList materialises it for the
            // List<Question> overload, with no check on whether it is already loaded, unlike the
            // answer check in option conversion.
            return new QuestionTypeContract
            {
                TypeName = type.typeName,
                TypeId = type.typeId,
                Questions = type.Question.ToList().ConvertToContract()
            };
        }
    }
}
