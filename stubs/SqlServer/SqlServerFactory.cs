// Stand-in for SQL Server's ADO.NET client on PostgreSQL (through Npgsql): the provider factory,
// the connection, the transaction and the data adapter. The T-SQL itself is made runnable by
// SqlServerCommand and stubs/SqlServer/compat.sql.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServer
{
    #region SqlServerFactory
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        /// <summary>The database to use: the environment variable SEARCH_DB, else the local test database.</summary>
        public static string ConnectionString
        {
            get
            {
                string sConn = Environment.GetEnvironmentVariable("SEARCH_DB");
                return string.IsNullOrEmpty(sConn) ? "Host=localhost;Port=5432;Database=search;Username=postgres;Password=postgres" : sConn;
            }
        }

        private SqlServerFactory() { }

        /// <summary>A new connection, its connection string already set to <see cref="ConnectionString"/>.</summary>
        public override DbConnection CreateConnection() { return new SqlServerConnection(ConnectionString); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
        /// <summary>
        /// Creates an NpgsqlParameter, unlike SqlClientFactory, which creates a SqlParameter, so
        /// parameters from this factory carry Npgsql's type mapping rather than SQL Server's.
        /// </summary>
        public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
    }
    #endregion

    #region SqlServerConnection
    public sealed class SqlServerConnection : DbConnection
    {
        internal readonly NpgsqlConnection oInner;

        public SqlServerConnection() : this(null) { }
        public SqlServerConnection(string sConnectionString) { oInner = new NpgsqlConnection(sConnectionString); }

        public override string ConnectionString { get { return oInner.ConnectionString; } set { oInner.ConnectionString = value; } }
        public override string Database { get { return oInner.Database; } }
        public override string DataSource { get { return oInner.DataSource; } }
        /// <summary>
        /// Reports the PostgreSQL server's version string from the Npgsql connection, unlike
        /// SqlConnection, which reports a SQL Server version.
        /// </summary>
        public override string ServerVersion { get { return oInner.ServerVersion; } }
        public override ConnectionState State { get { return oInner.State; } }
        public override int ConnectionTimeout { get { return oInner.ConnectionTimeout; } }
        protected override DbProviderFactory DbProviderFactory { get { return SqlServerFactory.Instance; } }

        public override void ChangeDatabase(string sDatabaseName) { oInner.ChangeDatabase(sDatabaseName); }
        public override void Open() { oInner.Open(); }
        public override void Close() { oInner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel eLevel)
        {
            return new SqlServerTransaction(this, eLevel == IsolationLevel.Unspecified ? oInner.BeginTransaction() : oInner.BeginTransaction(eLevel));
        }
        protected override DbCommand CreateDbCommand() { return new SqlServerCommand { Connection = this }; }
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) oInner.Dispose();
            base.Dispose(bDisposing);
        }
    }
    #endregion

    #region SqlServerTransaction
    public sealed class SqlServerTransaction : DbTransaction
    {
        private readonly SqlServerConnection oConnection;
        internal readonly NpgsqlTransaction oInner;

        internal SqlServerTransaction(SqlServerConnection roConnection, NpgsqlTransaction roInner) { oConnection = roConnection; oInner = roInner; }

        public override IsolationLevel IsolationLevel { get { return oInner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return oConnection; } }
        public override void Commit() { oInner.Commit(); }
        public override void Rollback() { oInner.Rollback(); }
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) oInner.Dispose();
            base.Dispose(bDisposing);
        }
    }
    #endregion

    #region SqlServerDataAdapter
    public sealed class SqlServerDataAdapter : DbDataAdapter
    {
        public SqlServerDataAdapter() { }
        public SqlServerDataAdapter(DbCommand oSelectCommand) { SelectCommand = oSelectCommand; }
    }
    #endregion
}
