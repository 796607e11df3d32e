// Stand-in for SQL Server and System.Data.SqlClient's SqlConnection: SQL Server can't run here and
// Mono's SqlClient can't sign in with Integrated Security. Each database (Initial Catalog) is one
// SQLite file, <name>.db, in the folder named by BRIVERIO_DATA, else the program's folder; any Data
// Source means this machine, the login is not checked, and master always opens.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection
    {
        private string connectionString = string.Empty;
        internal SqliteConnection Sqlite;
        internal string Database;

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? string.Empty; }
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("BRIVERIO_DATA");
                return string.IsNullOrEmpty(folder) ? AppDomain.CurrentDomain.BaseDirectory : folder;
            }
        }

        internal static string DatabaseFile(string name)
        {
            return Path.Combine(DataFolder, name + ".db");
        }

        public void Open()
        {
            if (Sqlite != null) throw new InvalidOperationException("The connection was not closed.");
            Match catalog = Regex.Match(connectionString, @"Initial Catalog\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            UseDatabase(catalog.Success ? catalog.Groups[1].Value.Trim() : "master");
        }

        /// <summary>
        /// Opens the named database in place of the current one, as USE does.
        /// </summary>
        internal void UseDatabase(string name)
        {
            bool master = string.Equals(name, "master", StringComparison.OrdinalIgnoreCase);
            if (!master && !File.Exists(DatabaseFile(name)))
                throw new SqlException("Cannot open database \"" + name + "\" requested by the login. The login failed.");
            Close();
            Sqlite = new SqliteConnection("Data Source=" + (master ? ":memory:" : DatabaseFile(name)));
            Sqlite.Open();
            using (SqliteCommand pragma = new SqliteCommand("PRAGMA foreign_keys = ON", Sqlite))
                pragma.ExecuteNonQuery();
            Database = name;
        }

        public void Close()
        {
            if (Sqlite == null) return;
            Sqlite.Dispose();
            Sqlite = null;
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(this);
        }
    }

    public sealed class SqlTransaction
    {
        private readonly SqlConnection connection;

        internal SqlTransaction(SqlConnection connection)
        {
            this.connection = connection;
            Run("BEGIN");
        }

        public void Commit()
        {
            Run("COMMIT");
        }

        public void Rollback()
        {
            Run("ROLLBACK");
        }

        private void Run(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection.Sqlite))
                command.ExecuteNonQuery();
        }
    }

    public sealed class SqlException : Exception
    {
        internal SqlException(string message) : base(message)
        {
        }
    }
}
