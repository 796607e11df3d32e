// Stand-in for System.Data.SqlClient's SqlCommand, SqlDataAdapter and parameters, handing the SQL
// on to SQLite as SQL Server would run it (see SqlConnection.cs). A Text command runs its statements
// in turn: USE, CREATE DATABASE, ALTER DATABASE (nothing to do), BACKUP DATABASE (a copy of the
// database file) and RESTORE DATABASE (the file replaced by that copy) are done here, the rest goes
// to SQLite with the default schema prefix dbo. taken off. A StoredProcedure command runs the
// procedure stored in the database's sysProcedures table (Name, Parameters, Body): its parameter
// names, space-separated, and its SQLite statements. SQLite's constraint errors come back in SQL
// Server's words.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : IDisposable
    {
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlConnection Connection { get; set; }
        /// <summary>
        /// The transaction is never read, and the statements run inside whatever SQLite transaction
        /// the connection has begun. Real SqlClient throws when a connection with a pending local
        /// transaction runs a command whose Transaction is not set.
        /// </summary>
        public SqlTransaction Transaction { get; set; }

        public SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            DataTable result;
            return Execute(out result);
        }

        public object ExecuteScalar()
        {
            DataTable result;
            Execute(out result);
            return result != null && result.Rows.Count > 0 ? result.Rows[0][0] : null;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Runs the command; returns the rows that its INSERT, UPDATE and DELETE statements
        /// affected (-1 when it has none) and gives the first result set.
        /// </summary>
        internal int Execute(out DataTable result)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            result = null;
            int affected = -1;
            if (CommandType == CommandType.StoredProcedure)
            {
                foreach (string statement in Split(ProcedureBody(), false))
                    Run(statement, ref result, ref affected);
            }
            else
            {
                foreach (string statement in Split(CommandText, true))
                    if (!RunDatabaseStatement(statement))
                        Run(Regex.Replace(statement, @"'(?:[^']|'')*'|\bdbo\.", m => m.Value.StartsWith("'") ? m.Value : string.Empty, RegexOptions.IgnoreCase), ref result, ref affected);
            }
            return affected;
        }

        private string ProcedureBody()
        {
            string declared, body;
            try
            {
                using (SqliteCommand command = new SqliteCommand("SELECT Parameters, Body FROM sysProcedures WHERE Name = @Name", Connection.Sqlite))
                {
                    command.Parameters.Add(new SqliteParameter("@Name", CommandText));
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read()) throw new SqlException("Could not find stored procedure '" + CommandText + "'.");
                        declared = reader.GetString(0);
                        body = reader.GetString(1);
                    }
                }
            }
            catch (SqliteException)
            {
                throw new SqlException("Could not find stored procedure '" + CommandText + "'.");
            }
            string[] names = declared.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (SqlParameter parameter in parameters)
                if (!names.Contains(parameter.ParameterName, StringComparer.OrdinalIgnoreCase))
                    throw new SqlException("Procedure or function " + CommandText + " has too many arguments specified.");
            foreach (string name in names)
                if (!parameters.Any(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlException("Procedure or function '" + CommandText + "' expects parameter '" + name + "', which was not supplied.");
            return body;
        }

        /// <summary>
        /// Splits SQL into statements at semicolons and, in a batch, also where USE or a
        /// CREATE, ALTER, BACKUP or RESTORE DATABASE begins, as T-SQL needs no semicolon there.
        /// </summary>
        private static IEnumerable<string> Split(string text, bool batch)
        {
            List<string> statements = new List<string>();
            int start = 0;
            foreach (Match m in Regex.Matches(text, @"'(?:[^']|'')*'|;|\b(?:USE|(?:CREATE|ALTER|BACKUP|RESTORE)\s+DATABASE)\b", RegexOptions.IgnoreCase))
            {
                if (m.Value.StartsWith("'") || (m.Value != ";" && !batch)) continue;
                statements.Add(text.Substring(start, m.Index - start));
                start = m.Value == ";" ? m.Index + 1 : m.Index;
            }
            statements.Add(text.Substring(start));
            return statements.Select(s => s.Trim()).Where(s => s.Length > 0);
        }

        private bool RunDatabaseStatement(string statement)
        {
            const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            Match m;
            if ((m = Regex.Match(statement, @"^USE\s+\[?(\w+)\]?$", Options)).Success)
                Connection.UseDatabase(m.Groups[1].Value);
            else if ((m = Regex.Match(statement, @"^CREATE\s+DATABASE\s+\[?(\w+)\]?$", Options)).Success)
            {
                string file = SqlConnection.DatabaseFile(m.Groups[1].Value);
                if (File.Exists(file))
                    throw new SqlException("Database '" + m.Groups[1].Value + "' already exists. Choose a different database name.");
                File.Create(file).Dispose();
            }
            else if (Regex.IsMatch(statement, @"^ALTER\s+DATABASE\b", Options))
            {
            }
            else if ((m = Regex.Match(statement, @"^BACKUP\s+DATABASE\s+\[?(\w+)\]?\s+TO\s+DISK\s*=\s*'((?:[^']|'')*)'", Options)).Success)
            {
                SqlConnection source = new SqlConnection("Initial Catalog=" + m.Groups[1].Value);
                source.Open();
                try
                {
                    string disk = DiskPath(m.Groups[2].Value);
                    if (File.Exists(disk)) File.Delete(disk);
                    using (SqliteCommand command = new SqliteCommand("VACUUM INTO @Disk", source.Sqlite))
                    {
                        command.Parameters.Add(new SqliteParameter("@Disk", disk));
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw new SqlException("BACKUP DATABASE is terminating abnormally. " + ex.Message);
                }
                finally
                {
                    source.Close();
                }
            }
            else if ((m = Regex.Match(statement, @"^RESTORE\s+DATABASE\s+\[?(\w+)\]?\s+FROM\s+DISK\s*=\s*'((?:[^']|'')*)'", Options)).Success)
            {
                string name = m.Groups[1].Value, disk = DiskPath(m.Groups[2].Value), file = SqlConnection.DatabaseFile(name);
                if (string.Equals(Connection.Database, name, StringComparison.OrdinalIgnoreCase))
                    throw new SqlException("Exclusive access could not be obtained because the database is in use.");
                if (!File.Exists(disk))
                    throw new SqlException("Cannot open backup device '" + m.Groups[2].Value + "'. Operating system error 2.");
                File.Copy(disk, file + ".restore", true);
                File.Delete(file);
                File.Move(file + ".restore", file);
            }
            else
                return false;
            return true;
        }

        private static string DiskPath(string literal)
        {
            return literal.Replace("''", "'").Replace('\\', Path.DirectorySeparatorChar);
        }

        private void Run(string statement, ref DataTable result, ref int affected)
        {
            using (SqliteCommand command = new SqliteCommand(statement, Connection.Sqlite))
            {
                // A null Value is bound as DBNull here. Real SqlClient treats a parameter whose
                // Value is null as not supplied, which fails where the statement needs it.
                foreach (SqlParameter parameter in parameters)
                    if (Regex.IsMatch(statement, Regex.Escape(parameter.ParameterName) + @"\b", RegexOptions.IgnoreCase))
                        command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (reader.FieldCount > 0)
                        {
                            DataTable table = ReadTable(reader);
                            if (result == null) result = table;
                        }
                        else if (reader.RecordsAffected >= 0)
                            affected = Math.Max(affected, 0) + reader.RecordsAffected;
                    }
                }
                catch (SqliteException ex)
                {
                    string verb = statement.Split(' ', '\n', '\t')[0].ToUpperInvariant();
                    Match unique = Regex.Match(ex.Message, @"UNIQUE constraint failed: (\w+)\.");
                    if (unique.Success)
                        throw new SqlException("Violation of UNIQUE KEY constraint 'UQ_" + unique.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + unique.Groups[1].Value + "'.");
                    if (ex.Message.Contains("FOREIGN KEY constraint failed"))
                        throw new SqlException("The " + verb + " statement conflicted with the " + (verb == "DELETE" ? "REFERENCE" : "FOREIGN KEY") + " constraint. The statement has been terminated.");
                    throw new SqlException(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads a result set; a repeated column name gets a number, as SqlDataAdapter names it.
        /// </summary>
        private static DataTable ReadTable(SqliteDataReader reader)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                // Every column is typed object, whereas real SqlClient gives each column the .NET
                // type of its SQL column. Code that reads a field as a specific type may get
                // SQLite's own value type here instead.
                table.Columns.Add(name, typeof(object));
            }
            object[] values = new object[reader.FieldCount];
            while (reader.Read())
            {
                reader.GetValues(values);
                table.Rows.Add(values);
            }
            return table;
        }
    }

    public sealed class SqlParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter AddWithValue(string parameterName, object value)
        {
            SqlParameter parameter = new SqlParameter { ParameterName = parameterName, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlCommand SelectCommand { get; set; }

        /// <summary>
        /// Adds the first result set's columns and rows to the table; a closed connection is
        /// opened for the call and closed again.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            SqlConnection connection = SelectCommand.Connection;
            bool opened = connection.State == ConnectionState.Closed;
            if (opened) connection.Open();
            try
            {
                DataTable result;
                SelectCommand.Execute(out result);
                if (result == null) return 0;
                foreach (DataColumn column in result.Columns)
                    if (!dataTable.Columns.Contains(column.ColumnName))
                        dataTable.Columns.Add(column.ColumnName, typeof(object));
                foreach (DataRow row in result.Rows)
                {
                    DataRow added = dataTable.NewRow();
                    foreach (DataColumn column in result.Columns)
                        added[column.ColumnName] = row[column];
                    dataTable.Rows.Add(added);
                }
                return result.Rows.Count;
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
        }

        public void Dispose()
        {
        }
    }
}
