/*
 * Business-side question that repeats its type's id and name beside its own score and flag, and
 * carries its options as a list; tests read 10 as the score of questions 1 and 2.
 */
using System.Collections.Generic;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 问题
    /// </summary>
    public class QuestionContract
    {
        public decimal QuesId { get; set; }
        public string QuesName { get; set; }
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public int Score { get; set; }
        public bool IsMultSele { get; set; }
        public List<OptionsContract> Options { get; set; }
    }
}
