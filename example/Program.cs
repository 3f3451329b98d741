/*
 * Runs the business services end to end: it builds the database from schema.sql when the file is
 * missing, creates a user from a slash-separated key=value string, and prints the questions of one
 * category with their options. It then saves the first option of each question as that user's
 * answers, reads the user back and prints each saved answer. The tests also call CreateDatabase
 * after deleting the file.
 */
using Questionnaire.BusinessObjects.Enumations;
using Questionnaire.BusinessService;
using Questionnaire.DataEntities;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Questionnaire.Example
{
    /// <summary>
    /// 示例：像调用方一样使用业务层，数据库文件不存在时先用schema.sql创建
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The path is relative, so File.Exists resolves it against the current working directory,
        /// while schema.sql is read from the application base directory.
        /// </summary>
        public const string DatabaseFile = "questionnaire.db";

        public static void Main()
        {
            // Only existence is checked; an existing file is used as it is and the script is not
            // run again.
            if (!File.Exists(DatabaseFile))
            {
                CreateDatabase();
            }
            var user = new UsersService().CreateUser("nickname=小明/sex=1/age=20/work=学生/internetTime=3小时");
            Console.WriteLine("用户 {0}: {1}", user.UserId, user.Nickname);
            var questions = new QuestionService().GetQuestions(QuestionCategory.InternetHabit);
            foreach (var question in questions)
            {
                Console.WriteLine("{0}. {1} {2}", question.QuesId, question.QuesName,
                    string.Join(" ", question.Options.Select(o => o.OptionId + ")" + o.OptionName)));
            }
            // The answer string is the first option id of each question joined by commas;
            // Options[0] needs every question to have at least one option.
            new UserAnswerService().SaveUserAnswer(string.Join(",", questions.Select(q => q.Options[0].OptionId)), user.UserId);
            foreach (var answer in new UsersService().GetUser((int)user.UserId).UserAnswers)
            {
                Console.WriteLine("答案 {0}: 选项 {1} {2:d}", answer.AnswerId, answer.OptionId, answer.TestDate);
            }
        }

        /// <summary>
        /// 按GO行分批执行schema.sql，如同在SQL Server上运行该脚本
        /// </summary>
        public static void CreateDatabase()
        {
            var context = new QuestionnaireDataContext();
            var script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            // With Multiline, ^ and $ match at line boundaries, so only a line holding exactly GO
            // splits the script; the GO lines are dropped and each batch runs as one command, in
            // order, on the same context.
            foreach (var batch in Regex.Split(script, "^GO$", RegexOptions.Multiline))
            {
                context.ExecuteCommand(batch);
            }
        }
    }
}
