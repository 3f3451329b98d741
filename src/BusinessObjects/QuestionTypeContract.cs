/*
 * Business-side question type with its questions; in the tests type 1 holds questions 1 and 2, and
 * type 2 holds 3 and 4.
 */
using System.Collections.Generic;

namespace Questionnaire.BusinessObjects
{
    /// <summary>
    /// 问题类型
    /// </summary>
    public class QuestionTypeContract
    {
        public int TypeId { get; set; }
        public string TypeName { get; set; }
        public List<QuestionContract> Questions { get; set; }
    }
}
