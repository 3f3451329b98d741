/*
 * Business-side user; UserAnswers holds the user's saved answers when read back through GetUser,
 * and Sex is true where the input string has sex=1 and false for sex=0.
 */
using System.Collections.Generic;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserContract
    {
        public decimal UserId { get; set; }
        public string Nickname { get; set; }
        public bool Sex { get; set; }
        public int Age { get; set; }
        public string Work { get; set; }
        public string InternetTime { get; set; }
        public List<UserAnswerContract> UserAnswers { get; set; }
    }
}
