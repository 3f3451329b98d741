/*
 * One saved answer row: which user picked which option, and on what date; the saving tests expect
 * today's date.
 */
using System;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 用户选中的选项
    /// </summary>
    public class UserAnswerContract
    {
        public decimal AnswerId { get; set; }
        public decimal UserId { get; set; }
        public decimal OptionId { get; set; }
        public DateTime TestDate { get; set; }
    }
}
