/*
 * The numeric values serve as typeId keys, so they must match the QuestionType table.
 */
namespace Questionnaire.BusinessObjects.Enumations
{
    /// <summary>
    /// 问题类型，值与QuestionType表的typeId相同
    /// </summary>
    public enum QuestionCategory
    {
        InternetHabit = 1,
        InternetImpact = 2
    }
}
