/*
 * Wraps named stored procedures for customers and reservations, plus the lists that fill combo
 * boxes, on top of the inherited DA members. Every method follows one pattern: assign the
 * inherited SQL value, call InitializeCommand, add named parameters, then run ExecuteScalar,
 * ExecuteStoredProcedure or FillDataTable. Failures never leave a method as exceptions. Depending
 * on the method, they become a status code ("-1"/"0", -1/0/1), a null result, or a MessageBox.
 * Callers therefore check return values rather than catching anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using BriveRio.BLL.Entity;
using BriveRio.DAL;




namespace BriveRio.BLL
{
    /// <summary>
    /// All command state (SQL and whatever InitializeCommand builds) lives in the DA base, so each
    /// call overwrites it. Calls on one instance must therefore run one at a time.
    /// </summary>
    class ReserveCRUD : DA 
    {
        /// <summary>
        /// Returns the scalar from SP_InsertCustomer as a string. "-1" means a unique-key duplicate
        /// and "0" means any other failure, so callers must not treat those two strings as real
        /// results.
        /// </summary>
        public string InsertCustomer(Reserve ReserveVar) 
        {
            try
            {
                // SQL is set before InitializeCommand in every method here, and parameters are
                // added only afterwards.
                SQL = "SP_InsertCustomer";
                InitializeCommand();
                AddParameter("@Name", ReserveVar.Name);
                AddParameter("@Tel", ReserveVar.Tel);
                AddParameter("@Cell", ReserveVar.Cell);
                AddParameter("@BirthDate", ReserveVar.BirthDate);
                AddParameter("@MarriageDate", ReserveVar.MarriageDate);
                AddParameter("@CustomerGroupId", ReserveVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", ReserveVar.RelationshipWayId);
                AddParameter("@CityStateId", ReserveVar.CityStateId);
                AddParameter("@Address", ReserveVar.Address);

                // If the procedure returns no scalar and ExecuteScalar yields null, ToString
                // throws and the catch below returns "0".
                return ExecuteScalar().ToString();
            }
            catch (Exception err)
            {
                // The failure kind comes only from the exception text. For example, a message
                // containing both "UNIQUE KEY" and "duplicate" gives "-1", while a message with
                // just one of them gives "0".
                if(err.Message.Contains("UNIQUE KEY") && err.Message.Contains("duplicate") )
                    return "-1";
                return "0";
              
            }
        }
        public void UpdateCustomer(Reserve ReserveVar) 
        {
            try
            {
                SQL = "SP_UpdateCustomer";
                InitializeCommand();
                AddParameter("@Id", ReserveVar.CustomerId);
                AddParameter("@Name", ReserveVar.Name);
                AddParameter("@Tel", ReserveVar.Tel);
                AddParameter("@Cell", ReserveVar.Cell);
                AddParameter("@BirthDate", ReserveVar.BirthDate);
                AddParameter("@MarriageDate", ReserveVar.MarriageDate);
                AddParameter("@CustomerGroupId", ReserveVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", ReserveVar.RelationshipWayId);
                AddParameter("@CityStateId", ReserveVar.CityStateId);
                AddParameter("@Address", ReserveVar.Address);

                ExecuteStoredProcedure();

            }
            catch (Exception err)
            {
                // Shows the raw exception text to the user and swallows it, so code after the call
                // keeps running as if the update succeeded.
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Works like InsertCustomer: the scalar from SP_InsertReserve becomes a string, "-1" marks
        /// a unique-key duplicate and "0" marks any other error. CustomerId links the reservation
        /// to a customer, so the customer row is expected to exist first.
        /// </summary>
        public string InsertReserve(Reserve ReserveVar)
        {
            try
            {
                SQL = "SP_InsertReserve";
                InitializeCommand();
                AddParameter("@Date", ReserveVar.Date);
                AddParameter("@PayTypeId", ReserveVar.PayTypeId);
                AddParameter("@PayerName", ReserveVar.PayerName);
                AddParameter("@ReceptionName", ReserveVar.ReceptionName);
                AddParameter("@Price", ReserveVar.Price);
                AddParameter("@CustomerId", ReserveVar.CustomerId);
                AddParameter("@ResultReserveId", ReserveVar.ResultReserveId);
                AddParameter("@Marketer", ReserveVar.Marketer);
                return ExecuteScalar().ToString();
            }
            catch (Exception err)
            {
                if (err.Message.Contains("UNIQUE KEY") && err.Message.Contains("duplicate"))
                    return "-1";
                return "0";
            }
        }

        /// <summary>
        /// Runs whatever command text the caller passes in, with no parameters added. Errors are
        /// shown in a message box and swallowed.
        /// </summary>
        public void InsertReserveStuffAndCheck(string Query)
        {
            try
            {
                // The caller's string replaces SQL wholesale, so the statement must already be
                // complete when it arrives.
                SQL = Query;
                InitializeCommand();
                ExecuteStoredProcedure();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }


        // گزارش پیش فاکتور
        public DataTable ReportReserveBill(string Id)
        {
            try
            {
                // A new DataTable is built per call and handed to the caller, who then owns it. On
                // failure the method returns null, not an empty table.
                DataTable dt = new DataTable();
                SQL = "SP_ReportReserveBill";
                InitializeCommand();
                AddParameter("@Id", Id);
                // FillDataTable loads the rows produced by SP_ReportReserveBill for the given @Id.
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
 
        }

        public DataTable ReportReserveCheckBill(string ReserveId)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_ReportReserveCheckBill";
                InitializeCommand();
                AddParameter("@ReserveId", ReserveId);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        public DataTable ReportReserveStuffBill(string Id)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_ReportReserveStuffBill";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        // تب جستجو
        public DataTable SearchReserve(Reserve ReserveVar)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_SearchReserve";
                InitializeCommand();
                // The search passes display names (group, city, result, pay type) rather than the
                // Id values that the insert and update methods send.
                AddParameter("@Name", ReserveVar.Name);
                AddParameter("@CustomerGroupName", ReserveVar.CustomerGroupName);
                AddParameter("@CityStateName", ReserveVar.CityStateName);
                AddParameter("@ResultReserveName", ReserveVar.ResultReserveName);
                AddParameter("@PayTypeName", ReserveVar.PayTypeName);
                // StartDate and EndDate are forwarded unchanged, so any range rule is left to
                // SP_SearchReserve.
                AddParameter("@StartDate", ReserveVar.StartDate);
                AddParameter("@EndDate", ReserveVar.EndDate);
                AddParameter("@Marketer", ReserveVar.Marketer);
                AddParameter("@Tel", ReserveVar.Tel);
                AddParameter("@Cell", ReserveVar.Cell);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }

        }

        public DataTable SearchReserveWithStuff(Reserve ReserveVar)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_SearchReserveWithStuff";
                InitializeCommand();
                AddParameter("@Name", ReserveVar.Name);
                AddParameter("@CustomerGroupName", ReserveVar.CustomerGroupName);
                AddParameter("@CityStateName", ReserveVar.CityStateName);
                AddParameter("@ResultReserveName", ReserveVar.ResultReserveName);
                AddParameter("@PayTypeName", ReserveVar.PayTypeName);
                AddParameter("@StartDate", ReserveVar.StartDate);
                AddParameter("@EndDate", ReserveVar.EndDate);
                AddParameter("@Stuff", ReserveVar.Stuff);
                AddParameter("@Marketer", ReserveVar.Marketer);
                AddParameter("@Tel", ReserveVar.Tel);
                AddParameter("@Cell", ReserveVar.Cell);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the rows from SP_SearchReserveById, or null on any error.
        /// </summary>
        public DataTable SearchReserveById(string Id)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_SearchReserveById";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the first row of SP_ReadReserve onto a new Reserve, combining reservation and
        /// customer columns.
        /// </summary>
        public Reserve ReadReserve(string Id)
        {
            try
            {
                DataTable dt = new DataTable();
                Reserve reserveVar = new Reserve();
                SQL = "SP_ReadReserve";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(dt);
                // Only row 0 is read and any further rows are ignored. With zero rows, Rows[0]
                // throws and the catch returns null. A missing column name also throws and
                // likewise returns null.
                reserveVar.ReserveId = dt.Rows[0]["ReserveId"].ToString();
                reserveVar.Date = dt.Rows[0]["Date"].ToString();
                reserveVar.PayTypeId = dt.Rows[0]["PayTypeId"].ToString();
                reserveVar.PayerName = dt.Rows[0]["PayerName"].ToString();
                reserveVar.ReceptionName = dt.Rows[0]["ReceptionName"].ToString();
                reserveVar.Price = dt.Rows[0]["Price"].ToString();
                reserveVar.CustomerId = dt.Rows[0]["CustomerId"].ToString();
                reserveVar.ResultReserveId = dt.Rows[0]["ResultReserveId"].ToString();
                reserveVar.Name = dt.Rows[0]["Name"].ToString();
                reserveVar.Tel = dt.Rows[0]["Tel"].ToString();
                reserveVar.Cell = dt.Rows[0]["Cell"].ToString();
                // Every field is copied as a string via ToString. A DBNull column therefore
                // becomes an empty string, not null.
                reserveVar.BirthDate = dt.Rows[0]["BirthDate"].ToString();
                reserveVar.MarriageDate = dt.Rows[0]["MarriageDate"].ToString();
                reserveVar.Address = dt.Rows[0]["Address"].ToString();
                reserveVar.CityStateId = dt.Rows[0]["CityStateId"].ToString();
                reserveVar.RelationshipWayId = dt.Rows[0]["RelationshipWayId"].ToString();
                reserveVar.CustomerGroupId = dt.Rows[0]["CustomerGroupId"].ToString();
                reserveVar.Marketer = dt.Rows[0]["Marketer"].ToString();
                // The table is disposed here because only the copied strings in reserveVar are
                // returned.
                dt.Dispose();
                return reserveVar;
            }
            catch (Exception err)
            {
                // Null means that no row was found or that any step failed. Callers cannot tell
                // these cases apart.
                return null;
            }
        }

        public DataTable ReadReserveStuff(string Id)
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_ReadReserveStuff";
                InitializeCommand();
                AddParameter("@ReserveId", Id);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        public DataTable ReadReserveCheck(string Id )
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_ReadReserveCheck";
                InitializeCommand();
                AddParameter("@ReserveId", Id);
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        /// <summary>
        /// Same body as InsertReserveStuffAndCheck. The caller's full command text replaces SQL,
        /// and errors only reach the user through a message box.
        /// </summary>
        public void UpdateReserveStuffAndCheck(string Query)
        {
            try
            {
                SQL = Query;
                InitializeCommand();
                ExecuteStoredProcedure();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Sends both customer and reservation fields in one SP_UpdateReserve call and returns the
        /// int from ExecuteStoredProcedure. On failure it returns -1 for a unique-key duplicate and
        /// 0 otherwise.
        /// </summary>
        public int UpdateReserve(Reserve ReserveVar)
        {
            try
            {
                SQL = "SP_UpdateReserve";
                InitializeCommand();
                // پارامتر های مشتری :
                AddParameter("@CustomerId", ReserveVar.CustomerId);
                AddParameter("@Name", ReserveVar.Name);
                AddParameter("@Tel", ReserveVar.Tel);
                AddParameter("@Cell", ReserveVar.Cell);
                AddParameter("@BirthDate", ReserveVar.BirthDate);
                AddParameter("@MarriageDate", ReserveVar.MarriageDate);
                AddParameter("@CustomerGroupId", ReserveVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", ReserveVar.RelationshipWayId);
                AddParameter("@CityStateId", ReserveVar.CityStateId);
                AddParameter("@Address", ReserveVar.Address);
                // پارامتر های رزرو :
                AddParameter("@ReserveId", ReserveVar.ReserveId);
                AddParameter("@Date", ReserveVar.Date);
                AddParameter("@PayTypeId", ReserveVar.PayTypeId);
                AddParameter("@PayerName", ReserveVar.PayerName);
                AddParameter("@ReceptionName", ReserveVar.ReceptionName);
                AddParameter("@Price", ReserveVar.Price);
                AddParameter("@ResultReserveId", ReserveVar.ResultReserveId);
                AddParameter("@Marketer", ReserveVar.Marketer);
                // Whatever int ExecuteStoredProcedure yields is passed straight back. Callers
                // compare it against the -1 and 0 failure codes below.
                return ExecuteStoredProcedure();
            }
            catch (Exception err)
            {
                // Classified by message text as in the insert methods, but this method returns
                // ints instead of strings.
                if (err.Message.Contains("UNIQUE KEY") && err.Message.Contains("duplicate"))
                    return -1;
                return 0;
            }
        }

        /// <summary>
        /// Returns ExecuteStoredProcedure's int on success. On failure the result depends on which
        /// words appear in the exception message.
        /// </summary>
        public int DeleteReserve(string Id)
        {
            try
            {
                SQL = "SP_DeleteReserve";
                InitializeCommand();
                AddParameter("@Id", Id);
                return ExecuteStoredProcedure();
            }
            catch (Exception err)
            {
                // The order of these checks matters. "The DELETE statement conflicted with the
                // REFERENCE constraint" contains both DELETE and REFERENCE, so it returns 1 here
                // before reaching the broader check.
                if (err.Message.Contains("DELETE") && err.Message.Contains("REFERENCE"))
                    return 1;
                // A message with REFERENCE but not DELETE, or one containing only "conflicted",
                // gives -1. Anything else gives 0.
                if (err.Message.Contains("REFERENCE") || err.Message.Contains("conflicted"))
                    return -1;
                return 0;
            }
        }

       

        // ریپوزیتوری کمبویوی تب جست و جو
        public DataTable ShowCustomerGroupForSearchComboBox()
        {
            try
            {
                // SP_GetCustomerGroupForComboBox is also used by GetCustomerGroupForComboBox. This
                // search variant differs only by the extra row added below.
                DataTable dt = new DataTable();
                SQL = "SP_GetCustomerGroupForComboBox";
                InitializeCommand();
                FillDataTable(dt);
                // NewRow takes the table's current schema, so the procedure must return columns
                // named Id and Name. Otherwise the assignments throw and the method returns null.
                DataRow dr = dt.NewRow();
                // Id 0 marks the catch-all entry. Rows.Add appends it after the database rows, so
                // it appears last unless the consumer sorts the list.
                dr["Id"] = 0;
                dr["Name"] = "همه گروه ها";
                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        /// <summary>
        /// Same shape as ShowCustomerGroupForSearchComboBox, using SP_GetCityStateForComboBox and
        /// appending its own Id 0 catch-all row.
        /// </summary>
        public DataTable ShowCityStateForSearchComboBox()
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_GetCityStateForComboBox";
                InitializeCommand();
                FillDataTable(dt);
                // This appended row depends on the same Id and Name columns being present in the
                // result.
                DataRow dr = dt.NewRow();
                dr["Id"] = 0;
                dr["Name"] = "همه مناطق";
                dt.Rows.Add(dr);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }


        // ریپوزیتوری  کمبویوی فرم ثبت و ویرایش
        public DataTable GetRelationshipWayForComboBox()
        {
            // The edit-form lists carry no catch-all row, so any selected item maps to an Id
            // returned by the database.
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_GetRelationshipWayForComboBox";
                InitializeCommand();
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }

        /// <summary>
        /// Same procedure as the customer-group search list but without the Id 0 row. Returns null
        /// on error.
        /// </summary>
        public DataTable GetCustomerGroupForComboBox()
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_GetCustomerGroupForComboBox";
                InitializeCommand();
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }
        /// <summary>
        /// Same procedure as the city search list but without the Id 0 row. Returns null on error.
        /// </summary>
        public DataTable GetCityStateForComboBox()
        {
            try
            {
                DataTable dt = new DataTable();
                SQL = "SP_GetCityStateForComboBox";
                InitializeCommand();
                FillDataTable(dt);
                return dt;
            }
            catch (Exception err)
            {
                return null;
            }
        }




    }
}
