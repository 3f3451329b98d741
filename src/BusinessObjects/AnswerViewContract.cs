/*
 * Business-side copy of one Answer_View row: user fields, answer date, and the picked option with
 * its question and question type, so a user with two saved answers gives two rows repeating the
 * user fields.
 */
using System;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 用户答案视图：一行一个选中的选项
    /// </summary>
    public class AnswerViewContract
    {
        public decimal UserId { get; set; }
        public string Nickname { get; set; }
        public bool Sex { get; set; }
        public int Age { get; set; }
        public string Work { get; set; }
        public string InternetTime { get; set; }
        public DateTime TestDate { get; set; }
        public decimal OptionId { get; set; }
        public string OptionName { get; set; }
        public decimal QuestionId { get; set; }
        public string QuestionName { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
    }
}
