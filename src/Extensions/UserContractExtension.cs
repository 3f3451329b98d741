/*
 * Converts Users entities into UserContract objects together with all their answers, which are
 * converted through UserAnswerContractExtension.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.DataEntities;
using System.Collections.Generic;
using System.Linq;

namespace Questionnaire.BusinessService.Extensions
{
    /// <summary>
    /// 用户对象转换
    /// </summary>
    public static class UserContractExtension
    {
        /// <summary>
        /// 用户列表转换
        /// </summary>
        public static List<UserContract> ConvertToContract(this List<Users> users)
        {
            var ret = new List<UserContract>();
            foreach (var u in users)
            {
                ret.Add(u.ConvertToContract());
            }
            return ret;
        }
        /// <summary>
        /// 用户转换
        /// </summary>
        public static UserContract ConvertToContract(this Users users)
        {
            // A null user maps to null rather than throwing, so service methods can pass a missing
            // repository result straight through; in the list overload a null element becomes a
            // null entry.
            if (users == null)
            {
                return null;
            }
            // UserAnswer is enumerated unconditionally, unlike in option conversion, so the user's
            // answers are loaded here if they were not already.
            return new UserContract
            {
                Age = users.age,
                InternetTime = users.internetTime,
                Nickname = users.nickname,
                Sex = users.sex,
                UserId = users.userId,
                Work = users.work,
                UserAnswers = users.UserAnswer.ToList().ConvertToContract()
            };
        }
    }
}
