/*
 * Business-side option carrying its question's id; Scroe holds its score, which the tests read as
 * 2, 5 and 10 for question 1's options.
 */
using System.Collections.Generic;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 选项
    /// </summary>
    public class OptionsContract
    {
        public decimal OptionId { get; set; }
        public string OptionName { get; set; }
        public decimal QuestionId { get; set; }
        public int Scroe { get; set; }
        public List<UserAnswerContract> UserAnswerList { get; set; }
    }
}
