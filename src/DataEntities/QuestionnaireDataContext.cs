/*
 * Maps the questionnaire database to LINQ to SQL: the context opens its connection from
 * configuration and exposes one Table per entity, while the attribute-mapped classes describe five
 * tables and a read-only view. Users, Options, Question and QuestionType link through EntitySet
 * and EntityRef associations keyed on userId, optionId, questionId and typeId, which LINQ to SQL
 * loads on first access through the context that read the entity. Each new context has its own
 * connection and change tracking, and the repositories create one per call.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Questionnaire.DataEntities
{
    /// <summary>
    /// 问卷数据库的LINQ to SQL数据上下文，连接字符串取自配置文件中名为Questionnaire的项
    /// </summary>
    public class QuestionnaireDataContext : DataContext
    {
        /// <summary>
        /// Passing an IDbConnection instead of a connection string lets whichever ADO.NET provider
        /// the configuration names serve the context, as long as it runs the SQL that LINQ to SQL
        /// generates.
        /// </summary>
        public QuestionnaireDataContext() : base(CreateConnection())
        {
        }
        private static IDbConnection CreateConnection()
        {
            // The indexer returns null when no Questionnaire entry exists, and the next line then
            // throws NullReferenceException; ProviderName must name a factory registered in
            // DbProviderFactories, or GetFactory throws ArgumentException.
            var setting = ConfigurationManager.ConnectionStrings["Questionnaire"];
            var connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return connection;
        }
        /// <summary>
        /// Every access calls GetTable and returns a query root; nothing is read until a query over
        /// it is enumerated.
        /// </summary>
        public Table<Users> Users => GetTable<Users>();
        public Table<UserAnswer> UserAnswer => GetTable<UserAnswer>();
        public Table<Options> Options => GetTable<Options>();
        public Table<Question> Question => GetTable<Question>();
        public Table<QuestionType> QuestionType => GetTable<QuestionType>();
        public Table<Answer_View> Answer_View => GetTable<Answer_View>();
    }

    /// <summary>
    /// Table and Column give no other Name, so class and property names must match the table and
    /// column names exactly.
    /// </summary>
    [Table(Name = "Users")]
    public class Users
    {
        /// <summary>
        /// Backing store for the association; the Storage name below must equal this field's name,
        /// because LINQ to SQL fills the field by reflection.
        /// </summary>
        private EntitySet<UserAnswer> _UserAnswer = new EntitySet<UserAnswer>();
        /// <summary>
        /// IsDbGenerated makes SubmitChanges read the new key back after the insert and write it
        /// into this property, which is how a created user comes back with its id.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public decimal userId { get; set; }
        [Column] public string nickname { get; set; }
        [Column] public bool sex { get; set; }
        [Column] public int age { get; set; }
        [Column] public string work { get; set; }
        [Column] public string internetTime { get; set; }
        /// <summary>
        /// OtherKey names UserAnswer.userId; with no ThisKey it is matched to this class's primary
        /// key, giving the user's answer rows.
        /// </summary>
        [Association(Storage = "_UserAnswer", OtherKey = "userId")]
        public EntitySet<UserAnswer> UserAnswer => this._UserAnswer;
    }

    [Table(Name = "UserAnswer")]
    public class UserAnswer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public decimal answerId { get; set; }
        [Column] public decimal userId { get; set; }
        [Column] public decimal optionId { get; set; }
        [Column] public DateTime testDate { get; set; }
    }

    [Table(Name = "Options")]
    public class Options
    {
        private EntitySet<UserAnswer> _UserAnswer = new EntitySet<UserAnswer>();
        /// <summary>
        /// Not marked IsDbGenerated, unlike the Users and UserAnswer keys, so any insert must
        /// supply the id itself.
        /// </summary>
        [Column(IsPrimaryKey = true)] public decimal optionId { get; set; }
        [Column] public string optionName { get; set; }
        [Column] public decimal questionId { get; set; }
        [Column] public int optionScroe { get; set; }
        [Association(Storage = "_UserAnswer", OtherKey = "optionId")]
        public EntitySet<UserAnswer> UserAnswer => this._UserAnswer;
    }

    [Table(Name = "Question")]
    public class Question
    {
        private EntitySet<Options> _Options = new EntitySet<Options>();
        /// <summary>
        /// EntityRef holds at most one QuestionType; the property reads Entity, which loads the
        /// type by typeId on first access.
        /// </summary>
        private EntityRef<QuestionType> _QuestionType;
        [Column(IsPrimaryKey = true)] public decimal questionId { get; set; }
        [Column] public string questionName { get; set; }
        [Column] public int typeId { get; set; }
        [Column] public int questionScroe { get; set; }
        [Column] public bool isMultSele { get; set; }
        [Association(Storage = "_Options", OtherKey = "questionId")]
        public EntitySet<Options> Options => this._Options;
        /// <summary>
        /// ThisKey typeId is matched to QuestionType's primary key and IsForeignKey marks this side
        /// as the child; with no setter, a question's type is changed through typeId, not through
        /// this property.
        /// </summary>
        [Association(Storage = "_QuestionType", ThisKey = "typeId", IsForeignKey = true)]
        public QuestionType QuestionType => this._QuestionType.Entity;
    }

    [Table(Name = "QuestionType")]
    public class QuestionType
    {
        private EntitySet<Question> _Question = new EntitySet<Question>();
        [Column(IsPrimaryKey = true)] public int typeId { get; set; }
        [Column] public string typeName { get; set; }
        [Association(Storage = "_Question", OtherKey = "typeId")]
        public EntitySet<Question> Question => this._Question;
    }

    /// <summary>
    /// 只读视图：用户、答案、选项、问题和问题类型连接后，一行一个选中的选项
    /// </summary>
    [Table(Name = "Answer_View")]
    public class Answer_View
    {
        /// <summary>
        /// No column is a primary key, so LINQ to SQL rejects insert, update and delete on these
        /// rows and SubmitChanges can't change them; the class serves queries only.
        /// </summary>
        [Column] public decimal userId { get; set; }
        [Column] public string nickname { get; set; }
        [Column] public bool sex { get; set; }
        [Column] public int age { get; set; }
        [Column] public string work { get; set; }
        [Column] public string internetTime { get; set; }
        [Column] public DateTime testDate { get; set; }
        [Column] public decimal optionId { get; set; }
        [Column] public string optionName { get; set; }
        [Column] public decimal questionId { get; set; }
        [Column] public string questionName { get; set; }
        [Column] public int typeId { get; set; }
        [Column] public string typeName { get; set; }
    }
}
