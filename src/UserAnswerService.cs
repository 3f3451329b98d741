/*
 * Saves, reads and removes a user's chosen options. SaveUserAnswer turns a comma-separated string
 * of option ids into UserAnswer entities, GetUserAnswer converts stored answers to contracts, and
 * DeleteAndReturnNewindex clears a user's answers and then the user record.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.BusinessService.Extensions;
using Questionnaire.DataEntities;
using Questionnaire.DataProvider;
using Questionnaire.SQLServceProvider;
using System;
using System.Collections.Generic;

namespace Questionnaire.BusinessService
{
    /// <summary>
    /// 用户服务类：处理用户相关的服务
    /// </summary>
    public class UserAnswerService
    {
        private readonly IUserAnswerRepository userAnswerRepository;
        private readonly IUsersRepository userRepository;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserAnswerService()
        {
            userAnswerRepository = new UserAnswerRepository();
            userRepository = new UsersRepository();
        }
        /// <summary>
        /// 保存用户选中的选项
        /// </summary>
        public void SaveUserAnswer(string answersList, decimal userId)
        {
            // Example: "3,7" becomes two UserAnswer rows with optionId 3 and 7, the same userId
            // and today's date with the time cut off. An empty string yields one empty item, and
            // decimal.Parse then throws; because the repository call comes after the loop, nothing
            // is saved in that case.
            var optionIds = answersList.Split(',');
            var optionList = new List<UserAnswer>();
            foreach (var optionId in optionIds)
            {
                optionList.Add(new UserAnswer()
                {
                    userId = userId,
                    testDate = System.DateTime.Now.Date,
                    optionId = decimal.Parse(optionId)
                });
            }
            userAnswerRepository.SaveUserAnswer(optionList);

        }
        /// <summary>
        /// 获取用户的选项
        /// </summary>
        public List<UserAnswerContract> GetUserAnswer(int userId)
        {
            return userAnswerRepository.GetUserAnswer(userId).ConvertToContract();
        }
        /// <summary>
        /// 重新测试，返回新的索引
        /// </summary>
        public int DeleteAndReturnNewindex(int userId)
        {
            // Answers are deleted first, and the user only when that succeeds. The result is then
            // the user count after deletion, while -1 means the answer delete reported failure.
            if (userAnswerRepository.Delete(userId))
            {
                userRepository.Delete(userId);
                return userRepository.GetCount();
            }
            else
            {
                return -1;
            }
        }
    }
}
