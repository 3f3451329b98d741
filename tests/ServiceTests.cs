/*
 * Drives the business services against a database rebuilt before every test: xUnit makes a new
 * class instance per test, and the constructor deletes the database file and reruns the schema
 * script, so generated ids restart at 1 and assertions can name user 1. Expected strings join
 * fields with spaces and rows with commas, and rely on the question, option and type rows the
 * script loads. Helpers create users with fixed fields and read them back as one string.
 */
using Questionnaire.BusinessObjects;
using Questionnaire.BusinessObjects.Enumations;
using Questionnaire.BusinessService;
using Questionnaire.BusinessService.Extensions;
using Questionnaire.DataEntities;
using Questionnaire.Example;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Questionnaire.Tests
{
    /// <summary>
    /// The services as a caller uses them, each test on a new database made from schema.sql.
    /// </summary>
    public class ServiceTests
    {
        private readonly UsersService usersService = new UsersService();
        private readonly UserAnswerService userAnswerService = new UserAnswerService();

        public ServiceTests()
        {
            // File.Delete doesn't throw when the file is absent, so the first test starts the same
            // way as the rest.
            File.Delete(Program.DatabaseFile);
            Program.CreateDatabase();
        }

        private int CreateUser(string nickname)
        {
            // Every field but the nickname is fixed, and the decimal id is cast to int for the
            // service calls.
            return (int)usersService.CreateUser(nickname, false, 30, "教师", "1小时").UserId;
        }

        private string Saved(UserContract user)
        {
            // Reads the user back by id, so the string reflects what was stored rather than only
            // the object CreateUser returned.
            var u = usersService.GetUser((int)user.UserId);
            return string.Join(" ", u.UserId, u.Nickname, u.Sex, u.Age, u.Work, u.InternetTime);
        }

        [Fact]
        public void CreateUserFromSpecialString()
        {
            // Id 1 shows this is the first user in the fresh database, and sex=1 becomes True.
            Assert.Equal("1 小明 True 20 学生 3小时", Saved(usersService.CreateUser("nickname=小明/sex=1/age=20/work=学生/internetTime=3小时")));
            Assert.False(usersService.CreateUser("nickname=a/sex=0/age=1/work=b/internetTime=c").Sex);
        }

        [Fact]
        public void CreateUserFromFields()
        {
            Assert.Equal("1 小红 True 25 职员 2小时", Saved(usersService.CreateUser("小红", true, 25, "职员", "2小时")));
        }

        [Fact]
        public void GetUserHasTheirAnswers()
        {
            var userId = CreateUser("a");
            // User b's answers are saved first, so the assertion shows that GetUser returns only
            // the answers of the requested user.
            userAnswerService.SaveUserAnswer("1,4", CreateUser("b"));
            userAnswerService.SaveUserAnswer("2,5", userId);
            Assert.Equal(new[] { 2m, 5m }, usersService.GetUser(userId).UserAnswers.Select(a => a.OptionId));
        }

        [Fact]
        public void GetUserByIndexCountsFromZeroInIdOrder()
        {
            CreateUser("a");
            CreateUser("b");
            CreateUser("c");
            // Ids 1, 2 and 3 follow creation order; index 1 skips one row and gives the second
            // user.
            Assert.Equal("b", usersService.GetUserByIndex(1).Nickname);
        }

        [Fact]
        public void GetCountCountsUsers()
        {
            CreateUser("a");
            CreateUser("b");
            Assert.Equal(2, usersService.GetCount());
        }

        [Fact]
        public void GetQuestionsOfCategory()
        {
            var questions = new QuestionService().GetQuestions(QuestionCategory.InternetHabit);
            Assert.Equal("1 上网习惯 10 False,2 上网习惯 10 True", string.Join(",", questions.Select(q => string.Join(" ", q.QuesId, q.TypeName, q.Score, q.IsMultSele))));
            // Question 1's options are 1, 2 and 3 with scores 2, 5 and 10.
            Assert.Equal("1 2,2 5,3 10", string.Join(",", questions[0].Options.Select(o => o.OptionId + " " + o.Scroe)));
        }

        [Fact]
        public void SaveUserAnswerSavesEachOptionDatedToday()
        {
            // Three comma-separated ids give three rows, all for user 1.
            userAnswerService.SaveUserAnswer("1,5,6", CreateUser("a"));
            var saved = new QuestionnaireDataContext().UserAnswer.ToList();
            Assert.Equal(new[] { "1 1", "1 5", "1 6" }, saved.Select(a => a.userId + " " + a.optionId));
            // DateTime.Today is midnight, so testDate must hold today's date with no time part.
            Assert.All(saved, a => Assert.Equal(DateTime.Today, a.testDate));
        }

        [Fact]
        public void GetUserAnswerGivesOnlyThatUsersAnswers()
        {
            var userId = CreateUser("a");
            userAnswerService.SaveUserAnswer("3", CreateUser("b"));
            userAnswerService.SaveUserAnswer("1,4", userId);
            Assert.Equal(new[] { 1m, 4m }, userAnswerService.GetUserAnswer(userId).Select(a => a.OptionId));
        }

        [Fact]
        public void DeleteAndReturnNewindexRemovesUserAndAnswers()
        {
            var userId = CreateUser("a");
            CreateUser("b");
            userAnswerService.SaveUserAnswer("1,4", userId);
            Assert.NotNull(usersService.GetUser(userId));
            // The user and their answers are removed, and with user b still present the call
            // returns 1.
            Assert.Equal(1, userAnswerService.DeleteAndReturnNewindex(userId));
            Assert.Null(usersService.GetUser(userId));
            Assert.Empty(userAnswerService.GetUserAnswer(userId));
        }

        [Fact]
        public void QuestionTypesConvertWithTheirQuestions()
        {
            // ToList runs the query first; ConvertToContract then works on entities whose Question
            // sets load through the context on access.
            var types = new QuestionnaireDataContext().QuestionType.ToList().ConvertToContract();
            Assert.Equal("1 上网习惯 1 2,2 网络影响 3 4", string.Join(",", types.Select(t => string.Join(" ", t.TypeId, t.TypeName, string.Join(" ", t.Questions.Select(q => q.QuesId))))));
        }

        [Fact]
        public void AnswerViewConvertsOneRowPerPickedOption()
        {
            userAnswerService.SaveUserAnswer("2,9", CreateUser("a"));
            var rows = new QuestionnaireDataContext().Answer_View.ToList().ConvertToContract();
            // The query sets no order, so rows are sorted before comparing; option 2 belongs to
            // question 1 of type 1, and option 9 to question 3 of type 2.
            Assert.Equal(new[] { "1 a False 30 教师 1小时 2 1到3小时 1 上网习惯", "1 a False 30 教师 1小时 9 影响很坏 3 网络影响" },
                rows.Select(r => string.Join(" ", r.UserId, r.Nickname, r.Sex, r.Age, r.Work, r.InternetTime, r.OptionId, r.OptionName, r.QuestionId, r.TypeName)).OrderBy(r => r));
            Assert.All(rows, r => Assert.Equal(DateTime.Today, r.TestDate));
        }

        [Fact]
        public void MalformedInputThrowsFormatExceptionAndSavesNothing()
        {
            Assert.Throws<FormatException>(() => usersService.CreateUser("nickname=a/sex=1/age=x/work=b/internetTime=c"));
            // The empty item between the commas fails to parse, and the empty table afterwards
            // shows that no answer row was saved before the exception.
            Assert.Throws<FormatException>(() => userAnswerService.SaveUserAnswer("1,,2", CreateUser("a")));
            Assert.Empty(new QuestionnaireDataContext().UserAnswer);
        }

        [Fact]
        public void MissingUserIsNull()
        {
            CreateUser("a");
            // Id 99 doesn't exist and index 1 is past the only user, so both lookups return null.
            Assert.Null(usersService.GetUser(99));
            Assert.Null(usersService.GetUserByIndex(1));
        }
    }
}
