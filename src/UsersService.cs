/*
 * Creates and reads users through a UsersRepository and returns UserContract objects. The string
 * overload of CreateUser parses a slash-separated settings string into fields and delegates to the
 * typed overload, which builds a Users entity and converts what the repository returns. Because
 * the converter maps null to null, lookups that find nothing give null.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.BusinessService.Extensions;
using Questionnaire.DataProvider;
using Questionnaire.SQLServceProvider;
using System;

namespace Questionnaire.BusinessService
{
    /// <summary>
    /// 用户服务类
    /// </summary>
    public class UsersService
    {
        private readonly IUsersRepository usersRepository;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UsersService()
        {
            this.usersRepository = new UsersRepository();
        }
        /// <summary>
        /// 根据配置字符串创建新用户
        /// </summary>
        public UserContract CreateUser(string specialStr)
        {
            // Fields are taken by position, not by key: each segment's text after the first '='
            // and up to any next '=' is used. For example, "a=abc/b=1/c=25/d=x/e=y" gives nickname
            // abc, sex true, age 25, work x and internet time y. Fewer than five segments, or a
            // segment without '=', throws IndexOutOfRangeException, and a non-numeric age throws
            // FormatException.
            var usersInfo = specialStr.Split('/');
            string nickname = usersInfo[0].Split('=')[1];
            // Sex is true only when the value is exactly "1"; any other text gives false.
            bool sex = usersInfo[1].Split('=')[1] == "1" ? true : false;
            int age = int.Parse(usersInfo[2].Split('=')[1]);
            string work = usersInfo[3].Split('=')[1];
            string internetTime = usersInfo[4].Split('=')[1];

            return this.CreateUser(nickname, sex, age, work, internetTime);
        }
        /// <summary>
        /// 创建新用户
        /// </summary>
        public UserContract CreateUser(string nickname, bool sex, int age, string work, string internetTime)
        {
            return this.usersRepository.CreateUser(new DataEntities.Users()
               {
                   nickname = nickname,
                   age = age,
                   sex = sex,
                   work = work,
                   internetTime = internetTime
               }).ConvertToContract();
        }
        /// <summary>
        /// 获取用户
        /// </summary>
        public UserContract GetUser(int userId)
        {
            // The int id is widened to decimal for the repository; if the repository returns null,
            // the result is null.
            return this.usersRepository.GetUser(Convert.ToDecimal(userId)).ConvertToContract();
        }

        /// <summary>
        /// 根据索引获取用户
        /// </summary>
        public UserContract GetUserByIndex(int startIndex)
        {
            // The int index is passed without conversion, whereas GetUser converts its id to
            // decimal first.
            return this.usersRepository.GetUser(startIndex).ConvertToContract();
        }
        /// <summary>
        /// 获取用户数量
        /// </summary>
        public int GetCount()
        {
            return this.usersRepository.GetCount();
        }
    }
}
