using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BriveRio.BLL.Entity;

namespace BriveRio.DAL
{
    // <summary>
    // This class has all common methods related to interaction with database.
    // </summary>
    class DA
    {
        #region "Data Members"

        //Class level sql text variable.
        string Sql;

        //Represents a Transact-SQL statement or stored procedure to execute against a SQL Server database.
        SqlCommand Command;

        //Represents a connection to a SQL Server data source.
        SqlConnection Connection;

        //Represents an adapter that is used to populate a DataSet and update a SQL Server database.
        SqlDataAdapter DataAdapter;

        SqlTransaction sqlTran;

        #endregion

        public DA()
        {
            Connection = new SqlConnection(StaticVariable.DataSource);
        }

        #region"Open/Close Connection"
        /// <summary>
        /// Opens connection with database.
        /// </summary>
        public void OpenConnection()
        {
            try
            {
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.ConnectionString = StaticVariable.DataSource;
                    Connection.Open();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        public int CheckOpenConnection()
        {
            try
            {
                if (Connection.State != ConnectionState.Open)
                {
                    Connection.ConnectionString = StaticVariable.DataSource;
                    Connection.Open();
                    return 1;
                }
                else
                    return -2;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Cannot open database"))
                {
                    return 0;
                }
                else
                    if (ex.Message.Contains("An error has occurred while establishing a connection to the server"))
                    {
                        MessageBox.Show(ex.Message);
                        return -1;
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                        return -2;
                    }
            }
        }

        /// <Summary>
        /// Closes already opened database connection.
        /// </Summary>
        public void CloseConnection()
        {
            if (Connection.State == ConnectionState.Open)
                Connection.Close();
        }


        #endregion

        #region"Common Method Used By All Class-Level Methods"

        /// <Summary>
        /// Initialize command object for the database.
        /// </Summary>
        public void InitializeCommand()
        {
            try
            {
                Command = new SqlCommand(Sql, Connection);
                //If input sql text does not start with insert, select, update or delete then
                // it is stored procedure type command.
                //Also there are Transact-SQL commands to alter database 
                //those commands has to be excluded.
                if (!Sql.ToUpper().StartsWith("INSERT") &&
                    !Sql.ToUpper().StartsWith("SELECT") &&
                    !Sql.ToUpper().StartsWith("UPDATE") &&
                    !Sql.ToUpper().StartsWith("DELETE") &&
                    !Sql.ToUpper().StartsWith("USE") &&
                    !Sql.ToUpper().StartsWith("ALTER") && 
                    !Sql.ToUpper().StartsWith("BACKUP"))
                    Command.CommandType = CommandType.StoredProcedure;
            }
            catch (Exception)
            {
            }
        }

        public void InitializeCommand(string paramName, object ParamValue)
        {
            try
            {
                Command = new SqlCommand(Sql, Connection);
                //If input sql text does not start with insert, select, update or delete then
                // it is stored procedure type command.
                if (!Sql.ToUpper().StartsWith("INSERT") &&
                    !Sql.ToUpper().StartsWith("SELECT") &&
                    !Sql.ToUpper().StartsWith("UPDATE") &&
                    !Sql.ToUpper().StartsWith("DELETE"))
                    Command.CommandType = CommandType.StoredProcedure;
                Command.Parameters.AddWithValue(paramName, ParamValue);

            }
            catch (Exception)
            {
            }
        }

        /// <Summary>
        /// Adds parameter to command object.
        /// </Summary>
        //
        // <param name="Name" type="string"> 
        //     <para>
        //        A system.string value used to represent parameter name.
        //     </para>
        // </param>
        // <param name="Value" type="object"> 
        //     <para>
        //       A system.object value used to represent parameter Value.
        //     </para>
        // </param>       
        public void AddParameter(string Name, object Value)
        {
            try
            {
                Command.Parameters.AddWithValue(Name, Value);
            }
            catch (Exception)
            {
            }
        }

        /// <Summary>
        /// Initialize data adaptter object related to command object.
        /// </Summary>
        public void InitializeDataAdaptter()
        {
            try
            {
                DataAdapter = new SqlDataAdapter();
                DataAdapter.SelectCommand = Command;
            }
            catch (Exception)
            {
            }
        }

        /// <Summary>
        /// Initialize sql transaction to start database transactions.
        /// </Summary>
        public void InitializeTransaction()
        {
            Connection.Open();
            Command = Connection.CreateCommand();
            Command.CommandText = Sql;
            if (!Sql.ToUpper().StartsWith("INSERT") &&
                !Sql.ToUpper().StartsWith("SELECT") &&
                !Sql.ToUpper().StartsWith("UPDATE") &&
                !Sql.ToUpper().StartsWith("DELETE"))
                Command.CommandType = CommandType.StoredProcedure;
        }
        /// <Summary>
        /// Performs database transactions.
        /// </Summary>
        public void PerformTransaction()
        {
            SqlTransaction sqlTran = Connection.BeginTransaction();
            Command.Transaction = sqlTran;
            try
            {
                Command.ExecuteNonQuery();
                sqlTran.Commit();
            }
            catch (Exception)
            {
                sqlTran.Rollback();
                throw;
            }
        }
        #endregion

        #region"Properties"
        /// <Summary>
        /// Used to get and set sql text for database operation.
        /// </Summary>
        public string SQL
        {
            get
            {
                return Sql;
            }
            set
            {
                Sql = value;
            }
        }

        /// <summary>
        /// used to get and set database connection.
        /// </summary>
        public SqlConnection ConnectionString
        {
            get
            {
                return Connection;
            }
            set { Connection = value; }
        }

        #endregion

        #region"Database operations and data providing methods"
        /// <Summary>
        /// <para>Fills input dataset with data.</para>
        /// </Summary>
        /// <param name="ObjDataSet" type="System.Data.DataSet">
        ///     <para>
        ///         A system.data.dataset value, referenced by parameter type object,
        ///         used as container for retrieved data.
        ///      </para>
        /// </param>
        /// <param name="TableName" type="string">
        ///     <para>
        ///         A system.string value used to represent database table name.
        ///     </para>
        /// </param>
        public void FillDataSet(DataSet ObjDataSet, string TableName)
        {
            try
            {
                InitializeDataAdaptter();
                DataAdapter.Fill(ObjDataSet, TableName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Clear exiting command object.
                Command.Dispose();
                Command = null;
                // Clear exiting dataadapter.
                DataAdapter.Dispose();
                DataAdapter = null;
            }
        }

        public void FillDataTable(DataTable ObjDataTable)
        {
            try
            {
                InitializeDataAdaptter();
                DataAdapter.Fill(ObjDataTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <Summary>
        /// Executes stored procedure without input/output parameter.
        /// </Summary>
        /// <return name="Integer">
        ///     <para>
        ///         A system.integer is a value to indicate whether procedure is executed or not.
        ///         0: failed to execute procedure
        ///         1 or above: successfully executed.
        ///     </para>
        /// </return>
        public int ExecuteStoredProcedure()
        {
            OpenConnection();
            try
            {
                int ReturnValue = Command.ExecuteNonQuery();
                return ReturnValue;
            }
            finally
            {
                CloseConnection();
            }
        }

        public object ExecuteScalar()
        {
            try
            {
                OpenConnection();
                return Command.ExecuteScalar();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConnection();
            }
        }

        public DataTable FillDataAdapter()
        {
            DataTable objDt = new DataTable();
            try
            {
                DataAdapter.Fill(objDt);
                return objDt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

    }

}
