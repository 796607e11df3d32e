/*
 * Provides database-facing operations for the application: user login lookup, reminder counting,
 * backup, restore, and connection setup. The query methods assign the inherited SQL field, call
 * InitializeCommand, add parameters and then execute. Connection setup reads NC.dat to fill
 * StaticVariable connection strings. When the file marks this machine as the server, it may also
 * create the database and seed it from a bundled empty backup. Errors are reported through message
 * boxes or frmMessage dialogs rather than thrown, and a fallback value is returned.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using BriveRio.BLL.Entity;
using BriveRio.UIL;

namespace BriveRio.BLL
{
    class Public : DAL.DA
    {
        #region متدها
        /// <summary>
        /// Looks up credentials through SP_IdentifyUser and copies only the first returned row into
        /// a User. It returns null both when no row matches and when an exception occurs, so
        /// callers cannot tell these two cases apart.
        /// </summary>
        public User IdentifyUser(string Username, string Password)
        {
            try
            {
                var Dt = new DataTable();
                var Person = new User();
                SQL = "SP_IdentifyUser";
                InitializeCommand();
                AddParameter("@Username", Username);
                AddParameter("@Password", Password);
                FillDataTable(Dt);
                if (Dt.Rows.Count > 0)
                {
                    Person.Id = Dt.Rows[0]["Id"].ToString();
                    Person.Name = Dt.Rows[0]["Name"].ToString();
                    Person.Username = Dt.Rows[0]["Username"].ToString();
                    Person.Password = Dt.Rows[0]["Password"].ToString();
                    Person.MenuItem = Dt.Rows[0]["MenuItem"].ToString();
                    Person.MenuItemCount = Dt.Rows[0]["MenuItemCount"].ToString();
                    Person.UserStatusId = Dt.Rows[0]["UserStatusId"].ToString();
                    return Person;
                }
                return null;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the stored procedure's scalar result as a string. Any exception shows its
        /// message and yields "0", so a failed query reads as zero reminders.
        /// </summary>
        public string ReminderCount(string UserId)
        {
            try
            {
                SQL = "SP_ReminderCount";
                InitializeCommand();
                AddParameter("@UserId", UserId);
                return ExecuteScalar().ToString();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return "0";
            }
        }
        public void BackupDatabase(string Path)
        {
            frmMessage frm = new frmMessage();
            try
            {
                // Doubling single quotes keeps a path such as C:\O'Neil\a.bak inside the T-SQL
                // string literal, and a null path becomes an empty string.
                SQL ="Backup Database DbCrm1 To Disk='" + (Path ?? string.Empty).Replace("'", "''") + "'";
                InitializeCommand();
                ExecuteStoredProcedure();
                frm.BackupSuccess();
            }
            catch (Exception)
            {
                frm.BackupUnSuccess();
            }
        }
        public void RestoreDatabase(string Path)
        {
            frmMessage frm = new frmMessage();
            try
            {
                // Forces single-user mode, which rolls back other sessions, then switches to
                // master, because the target database cannot be in use while it is restored.
                // Multi-user mode is set again after the restore.
                SQL ="ALTER DATABASE DbCrm1 SET SINGLE_USER WITH ROLLBACK IMMEDIATE Use master;" +
                      "Restore Database DbCrm1 From Disk = '" + (Path ?? string.Empty).Replace("'", "''") + "' WITH REPLACE; ALTER DATABASE DbCrm1 SET MULTI_USER";
                InitializeCommand();
                ExecuteStoredProcedure();
                // Blocks the calling thread for eight seconds before reporting success.
                System.Threading.Thread.Sleep(8000);
                frm.RestoreSuccess();
            }
            catch (Exception)
            {
                frm.RestoreUnSuccess();
            }
        }
        /// <summary>
        /// Returns 1 once ReadFile completes and 0 if anything throws, including a missing file
        /// after the connection dialog closes.
        /// </summary>
        public int CheckConnectionToDataBase()
        {
            try
            {
                if (System.IO.File.Exists(Application.StartupPath + "\\NC.dat"))
                {
                    ReadFile();
                }
                else
                {
                    frmConnection frm = new frmConnection();
                    frm.ShowDialog();
                    ReadFile();
                }
                return 1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Expects NC.dat to contain tokens separated by '&amp;'. The first token is Server or
        /// Client. For Client, the second token is the host and the third is passed through
        /// UT.Decode to form the sa password. Any other first token leaves
        /// StaticVariable.DataSource unchanged.
        /// </summary>
        void ReadFile()
        {
            string BuildFile = string.Empty;
            string[] Arr;
            BriveRio.BLL.Utility UT = new BriveRio.BLL.Utility();
            System.IO.StreamReader fRead = new System.IO.StreamReader(Application.StartupPath + "\\NC.dat");
            BuildFile = fRead.ReadToEnd();
            fRead.Close();
            Arr = BuildFile.Split('&');
            // If the file is empty, the connection dialog is shown and the file is read again only
            // once. A second empty read gives Arr[0] as "", which matches neither branch.
            if (BuildFile == "")
            {
                frmConnection frm = new frmConnection();
                frm.ShowDialog();
                System.IO.StreamReader _fRead = new System.IO.StreamReader(Application.StartupPath + "\\NC.dat");
                BuildFile = _fRead.ReadToEnd();
                _fRead.Close();
                Arr = BuildFile.Split('&');
            }
            if (Arr[0] == "Server")
            {
                // The server uses Windows authentication on the local default instance. The master
                // connection string is needed by CreateDataBase, which runs next.
                StaticVariable.DataSource ="Data Source=.;Initial Catalog=DbCrm1;Integrated Security=true;";
                StaticVariable.DataSourceMaster = "Data Source=.;Initial Catalog=master;Integrated Security=true;";
                CreateDataBase();
            }
            else if(Arr[0] == "Client")
            {
                StaticVariable.DataSource = "Data Source=" + Arr[1] + ";Initial Catalog=DbCrm1;User Id=sa;Password=" + UT.Decode(Arr[2]) + ";";
            }
        }
        /// <summary>
        /// Acts only when CheckOpenConnection returns 0. It creates DbCrm1 through a master
        /// connection, waits six seconds, then restores DbCrm1_Empty.bak from the startup folder
        /// over the new database using the DbCrm1 connection string.
        /// </summary>
        public void CreateDataBase()
        {
            try
            {
                var Num = CheckOpenConnection();
                if (Num == 0)
                {
                    SqlConnection Sql1 = new SqlConnection(StaticVariable.DataSourceMaster);
                    var Query1 = "Use master;CREATE DATABASE DbCrm1";
                    SqlCommand SqlCmd1 = new SqlCommand(Query1, Sql1);
                    try
                    {
                        if (Sql1.State != ConnectionState.Open) Sql1.Open();
                        SqlCmd1.ExecuteNonQuery();
                    }
                    finally
                    {
                        Sql1.Close();
                    }
                    System.Threading.Thread.Sleep(6000);
                    string Path = System.Windows.Forms.Application.StartupPath + "\\DbCrm1_Empty.bak";
                    SqlConnection Sql = new SqlConnection(StaticVariable.DataSource);
                    // Opens on DbCrm1 and then switches to master within the same batch, so the
                    // restore does not run against the database it replaces.
                    var Query = "Use DbCrm1;ALTER DATABASE DbCrm1 SET SINGLE_USER WITH ROLLBACK IMMEDIATE Use master;" +
                              "Restore Database DbCrm1 From Disk = '" + Path.Replace("'", "''") + "' WITH REPLACE; ALTER DATABASE DbCrm1 SET MULTI_USER";
                    SqlCommand SqlCmd = new SqlCommand(Query, Sql);
                    try
                    {
                        if (Sql.State != ConnectionState.Open) Sql.Open();
                        SqlCmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        Sql.Close();
                    }
                }
            }
            catch (Exception Ex)
            {

                // Failure in either step is only shown to the user. A database created before a
                // failed restore stays in place.
                MessageBox.Show(Ex.Message);
            }
        }
        #endregion

    }
}
