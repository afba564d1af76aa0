// Stand-in for SQL Server (which cannot be had here): an ADO.NET provider, registered in App.config
// as "SqlServer", that translates the product's T-SQL to PostgreSQL (see TSql.cs) and hands it to
// Npgsql. Connection strings are Npgsql connection strings and pass through unchanged; parameters
// (@name or :name) and transactions pass through to Npgsql as they are.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();
        private SqlServerFactory() { }
        public override DbConnection CreateConnection() => new SqlServerConnection();
        public override DbCommand CreateCommand() => new SqlServerCommand();
        /// <summary>
        /// Parameters are NpgsqlParameter objects, not SqlClient SqlParameter objects, so they
        /// carry NpgsqlDbType rather than SqlDbType and have no SQL Server-specific settings.
        /// </summary>
        public override DbParameter CreateParameter() => new NpgsqlParameter();
        public override DbDataAdapter CreateDataAdapter() => new SqlServerDataAdapter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new NpgsqlConnectionStringBuilder();
    }

    public sealed class SqlServerConnection : DbConnection
    {
        public NpgsqlConnection Inner { get; }
        public SqlServerConnection() { Inner = new NpgsqlConnection(); Inner.StateChange += (s, e) => OnStateChange(e); }
        public SqlServerConnection(string connectionString) : this() { ConnectionString = connectionString; }
        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override int ConnectionTimeout => Inner.ConnectionTimeout;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            new SqlServerTransaction(this, isolationLevel == IsolationLevel.Unspecified ? Inner.BeginTransaction() : Inner.BeginTransaction(isolationLevel));
        protected override DbCommand CreateDbCommand() => new SqlServerCommand { Connection = this };
        public override DataTable GetSchema() => Inner.GetSchema();
        public override DataTable GetSchema(string collectionName) => Inner.GetSchema(collectionName);
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) => Inner.GetSchema(collectionName, restrictionValues);
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection conn;
        public NpgsqlTransaction Inner { get; }
        internal SqlServerTransaction(SqlServerConnection c, NpgsqlTransaction t) { conn = c; Inner = t; }
        protected override DbConnection DbConnection => Inner.Connection == null ? null : conn;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A DbCommand whose text is T-SQL: it is translated to PostgreSQL when the command runs.</summary>
    public sealed class SqlServerCommand : DbCommand
    {
        private readonly NpgsqlCommand inner = new NpgsqlCommand();
        private SqlServerConnection conn;
        private SqlServerTransaction tran;
        private string text = string.Empty;

        public SqlServerCommand() { }
        public SqlServerCommand(string commandText, SqlServerConnection connection = null) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get => text; set => text = value ?? string.Empty; }
        /// <summary>The PostgreSQL text that runs for CommandText.</summary>
        public string TranslatedText => CommandType == CommandType.Text ? TSql.ToPostgres(text) : text;
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbConnection DbConnection
        {
            get => conn;
            set
            {
                conn = value as SqlServerConnection;
                if (value != null && conn == null) throw new ArgumentException("SqlServerCommand needs a SqlServerConnection.");
                inner.Connection = conn?.Inner;
            }
        }
        protected override DbTransaction DbTransaction
        {
            get => tran;
            set
            {
                tran = value as SqlServerTransaction;
                if (value != null && tran == null) throw new ArgumentException("SqlServerCommand needs a SqlServerTransaction.");
                inner.Transaction = tran?.Inner;
            }
        }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        /// <summary>
        /// Unlike SqlClient's SqlCommand, which sends its text as written, this translates
        /// CommandText anew on every Execute and Prepare call and then copies the result into the
        /// inner Npgsql command.
        /// </summary>
        private NpgsqlCommand Ready() { inner.CommandText = TranslatedText; return inner; }
        /// <summary>
        /// Runs a call on Npgsql. A server error is handed on with its message alone, as SQL Server
        /// reports it, without PostgreSQL's code in front ("P0001: ").
        /// </summary>
        private static T Run<T>(Func<T> call)
        {
            try { return call(); }
            catch (PostgresException ex) { throw new SqlServerException(ex); }
        }
        public override int ExecuteNonQuery() => Run(() => Ready().ExecuteNonQuery());
        public override object ExecuteScalar() => Run(() => Ready().ExecuteScalar());
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Run(() => Ready().ExecuteReader(behavior));
        public override void Prepare() => Ready().Prepare();
        public override void Cancel() => inner.Cancel();
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A server error, with the PostgreSQL error as its inner exception.</summary>
    public sealed class SqlServerException : DbException
    {
        /// <summary>
        /// Unlike SqlClient's SqlException, this carries no Number, Class, State or Errors
        /// collection, only the server message and the PostgresException as its inner exception.
        /// </summary>
        public SqlServerException(PostgresException error) : base(error.MessageText, error) { }
    }

    /// <summary>Fills DataSets through SqlServerCommand; every result set becomes one table.</summary>
    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
        public SqlServerDataAdapter() { }
        public SqlServerDataAdapter(SqlServerCommand selectCommand) { SelectCommand = selectCommand; }
    }
}
