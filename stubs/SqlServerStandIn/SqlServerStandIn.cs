// Stand-in for Microsoft SQL Server, which cannot run here: an ADO.NET provider that runs the T-SQL
// of LINQ to SQL and src/schema.sql on SQLite (Mono.Data.Sqlite), rewriting only what SQLite lacks.
using Mono.Data.Sqlite;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Provider factory registered under system.data/DbProviderFactories.
    /// </summary>
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
    }

    /// <summary>
    /// A SQLite connection that reports a SQL Server 2008 version.
    /// </summary>
    internal sealed class StandInConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => "10.00.1600";
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new StandInTransaction { Owner = this, Inner = Inner.BeginTransaction(isolationLevel) };
    }

    /// <summary>
    /// A SQLite transaction whose Connection is the stand-in connection that began it.
    /// </summary>
    internal sealed class StandInTransaction : DbTransaction
    {
        internal SqliteTransaction Inner;
        internal StandInConnection Owner;

        protected override DbConnection DbConnection => Owner;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
    }

    /// <summary>
    /// A SQLite command that rewrites its T-SQL before it runs.
    /// </summary>
    internal sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Ready().ExecuteReader(behavior);
        public override int ExecuteNonQuery() => Ready().ExecuteNonQuery();
        public override object ExecuteScalar() => Ready().ExecuteScalar();

        private SqliteCommand Ready()
        {
            inner.Connection = ((StandInConnection)DbConnection).Inner;
            inner.Transaction = (DbTransaction as StandInTransaction)?.Inner;
            inner.CommandText = ToSqlite(CommandText);
            return inner;
        }

        // Rewrites what SQLite lacks: SCOPE_IDENTITY(), statements batched with a blank line
        // between them, a leading SELECT TOP (n), IDENTITY columns and N'…' literals.
        private static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)", "last_insert_rowid()");
            sql = Regex.Replace(sql, @"\r?\n\s*\r?\n", ";\n");
            var top = Regex.Match(sql, @"^SELECT TOP \((\d+)\)");
            if (top.Success)
            {
                sql = "SELECT" + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"numeric\(18,0\) IDENTITY\(1,1\)", "INTEGER");
            return Regex.Replace(sql, @"\bN'", "'");
        }
    }
}
