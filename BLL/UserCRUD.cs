/*
 * Maps User objects to database stored procedures, using the command and connection state
 * inherited from DA. Every method follows the same order: set SQL, call InitializeCommand to build
 * the command, add parameters, then run it. Writes run through ExecuteStoredProcedure, which opens
 * and closes the connection around the call. Reads fill a DataTable instead. Failures become
 * return codes (-1 or 0) or null rather than exceptions.
 */
using System;
using System.Linq;
using BriveRio.DAL;
using BriveRio.BLL.Entity;
using System.Data;


namespace BriveRio.BLL
{
    class UserCRUD:DA
    {
        public int InsertUser(User UserVar)
        {
            try
            {
                // "SP_InsertUser" upper-cased starts with none of the plain-SQL keywords
                // InitializeCommand checks, so the command is marked as a stored procedure. SQL
                // must be set first, because the command is built from it.
                SQL = "SP_InsertUser";
                InitializeCommand();
                AddParameter("@Name", UserVar.Name);
                AddParameter("@Username", UserVar.Username);
                AddParameter("@Password", UserVar.Password);
                AddParameter("@UserStatusId", UserVar.UserStatusId);
                AddParameter("@Comment", UserVar.Comment);
                AddParameter("@MenuItem", UserVar.MenuItem);
                AddParameter("@MenuItemCount", UserVar.MenuItemCount);
                // Returns ExecuteNonQuery's count and closes the connection even when it throws.
                // Exceptions from the execution land in the catch below.
                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // UNIQUE KEY constraint on username: can not insert duplicate value
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return -1;
                else
                return 0;
            }
        }
        public int UpdateUser(User UserVar)
        {
            try
            {
                SQL = "SP_UpdateUser";
                InitializeCommand();
                AddParameter("@Id", UserVar.Id);
                AddParameter("@Name", UserVar.Name);
                AddParameter("@Username", UserVar.Username);
                AddParameter("@Password", UserVar.Password);
                AddParameter("@UserStatusId", UserVar.UserStatusId);
                AddParameter("@Comment", UserVar.Comment);
                AddParameter("@MenuItem", UserVar.MenuItem);
                AddParameter("@MenuItemCount", UserVar.MenuItemCount);
                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {

                // The message test splits failures: -1 when the server reports a duplicate on a
                // UNIQUE KEY, such as a username already taken, and 0 for any other error.
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return -1;
                else
                return 0;
            }
        }

        public int DeleteUser(string Id)
        {
            try
            {
                SQL = "SP_DeleteUserf";
                InitializeCommand();
                AddParameter("@Id", Id);
                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // SQL Server's foreign-key conflict messages mention a REFERENCE constraint, so
                // rows still referenced elsewhere give -1. Every other failure gives 0.
                if (ex.Message.Contains("REFERENCE"))
                    return -1;
                else
                    return 0;
            }
        }

        public User ReadUser(string Id)
        {
            try
            {
                User UserVar = new User();
                DataTable DT = new DataTable();
                SQL = "SP_ReadUser";
                InitializeCommand();
                AddParameter("@Id", Id);
                // FillDataTable shows fill errors in a message box without rethrowing, so DT can
                // come back empty. Rows[0] then throws and the catch returns null, the same result
                // as an Id with no matching row.
                FillDataTable(DT);
                // Only the first row is read. ToString turns a database null into an empty string.
                UserVar.Id = DT.Rows[0]["Id"].ToString();
                UserVar.Name = DT.Rows[0]["Name"].ToString();
                UserVar.Username = DT.Rows[0]["Username"].ToString();
                UserVar.Password = DT.Rows[0]["Password"].ToString();
                UserVar.UserStatusId = DT.Rows[0]["UserStatusId"].ToString();
                UserVar.Comment = DT.Rows[0]["Comment"].ToString();
                UserVar.MenuItem = DT.Rows[0]["MenuItem"].ToString();
                UserVar.MenuItemCount = DT.Rows[0]["MenuItemCount"].ToString();

                DT.Dispose();

                return UserVar;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DataTable SearchUser(string Name)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_SearchUser";
                InitializeCommand();
                AddParameter("@Name", Name);
                // Because FillDataTable swallows database errors, a failed search yields an empty
                // table rather than null.
                FillDataTable(dt);

                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DataTable ReportUser(string Name)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_ReportUser";
                InitializeCommand();
                AddParameter("@Name", Name);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public int UpdatePassword(string Id, string Password)
        {
            try
            {
                SQL = "SP_UpdatePassword";
                InitializeCommand();
                AddParameter("@Id", Id);
                AddParameter("@Password", Password);
                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // Same mapping as in InsertUser: -1 for a reported UNIQUE KEY duplicate, 0 for any
                // other failure.
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return -1;
                else
                    return 0;
            }
        }
    }
}
