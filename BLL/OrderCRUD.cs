/*
 * Wraps the order, customer and lookup stored procedures behind one class, which gets its command
 * handling from DA. Every method keeps the same order of steps: it puts a procedure name or
 * command text into the inherited SQL, calls InitializeCommand, adds any named parameters, and
 * then runs ExecuteScalar, ExecuteStoredProcedure or FillDataTable. Each call therefore overwrites
 * the inherited command state left by the previous call. Exceptions thrown inside the method
 * bodies are caught. Insert and update methods turn them into return codes, void methods show the
 * message in a MessageBox, and readers return null. Data goes in and comes out through Order
 * objects, and the fields this class reads back are filled with strings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveRio.BLL.Entity;
using BriveRio.DAL;
namespace BriveRio.BLL
{
    /// <summary>
    /// Declares no fields of its own. The only state it uses is the SQL and command setup inherited
    /// from DA, and each method resets that state before it runs.
    /// </summary>
    class OrderCRUD : DA
    {
        /// <summary>
        /// Returns the scalar from SP_InsertCustomer as text. It returns "-1" when the error
        /// message matches the duplicate test below and "0" for any other failure. A null scalar
        /// also gives "0", because calling ToString on null throws and the catch handles it.
        /// Callers must compare against these two strings to tell a failure from the procedure's
        /// own output.
        /// </summary>
        public string InsertCustomer(Order OrderVar)
        {
            try
            {
                this.SQL = "SP_InsertCustomer";
                InitializeCommand();
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                AddParameter("@BirthDate", OrderVar.BirthDate);
                AddParameter("@MarriageDate", OrderVar.MarriageDate);
                AddParameter("@CustomerGroupId", OrderVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", OrderVar.RelationshipWayId);
                AddParameter("@CityStateId", OrderVar.CityStateId);
                AddParameter("@Address", OrderVar.Address);
                return ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                // Both substrings must appear in the message. A message that holds "UNIQUE KEY"
                // but not "duplicate", or the other way round, falls through to "0".
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return "-1";
                else
                    return "0";
            }
        }
        public void UpdateCustomer(Order OrderVar)
        {
            try
            {
                this.SQL = "SP_UpdateCustomer";
                InitializeCommand();
                AddParameter("@Id", OrderVar.CustomerId);
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                AddParameter("@BirthDate", OrderVar.BirthDate);
                AddParameter("@MarriageDate", OrderVar.MarriageDate);
                AddParameter("@CustomerGroupId", OrderVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", OrderVar.RelationshipWayId);
                AddParameter("@CityStateId", OrderVar.CityStateId);
                AddParameter("@Address", OrderVar.Address);
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // The message box is shown from this layer and nothing is returned or rethrown.
                // The calling form therefore carries on as if the update had run.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Works like InsertOrder but also passes ReserveId and ReservePrice, so the new order is
        /// linked to an existing reserve. It uses the same string codes: the procedure's scalar as
        /// text, "-1" when the message holds both "UNIQUE KEY" and "duplicate", and "0" for any
        /// other failure, including a null scalar.
        /// </summary>
        public string InsertOrderFromReserve(Order OrderVar)
        {
            try
            {
                this.SQL = "SP_InsertOrderFromReserve";
                InitializeCommand();
                AddParameter("@Date", OrderVar.Date);
                AddParameter("@PayTypeId", OrderVar.PayTypeId);
                AddParameter("@Price", OrderVar.Price);
                AddParameter("@CustomerId", OrderVar.CustomerId);
                AddParameter("@ReserveId", OrderVar.ReserveId);
                AddParameter("@ReservePrice", OrderVar.ReservePrice);
                AddParameter("@Marketer", OrderVar.Marketer);
                return ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return "-1";
                else
                    return "0";
            }
        }
        /// <summary>
        /// Sends five order fields to SP_InsertOrder and returns its scalar as text. A duplicate
        /// message gives "-1" and any other failure gives "0".
        /// </summary>
        public string InsertOrder(Order OrderVar)
        {
            try
            {
                this.SQL = "SP_InsertOrder";
                InitializeCommand();
                AddParameter("@Date", OrderVar.Date);
                AddParameter("@PayTypeId", OrderVar.PayTypeId);
                AddParameter("@Price", OrderVar.Price);
                AddParameter("@CustomerId", OrderVar.CustomerId);
                AddParameter("@Marketer", OrderVar.Marketer);
                return ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return "-1";
                else
                    return "0";
            }
        }
        /// <summary>
        /// Returns the rows of SP_ReportOrderBill for one id, or null if any step throws. Callers
        /// that bind the result must check for null first.
        /// </summary>
        public DataTable ReportOrderBill(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReportOrderBill";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Same pattern as ReportOrderBill but calls SP_ReportOrderStuffBill. It returns null on
        /// any failure.
        /// </summary>
        public DataTable ReportOrderStuffBill(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReportOrderStuffBill";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DataTable ReportOrderCheckBill(string OrderId)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReportOrderCheckBill";
                InitializeCommand();
                AddParameter("@OrderId", OrderId);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DataTable ReadOrderCheck(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReadOrderCheck";
                InitializeCommand();
                AddParameter("@OrderId", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Runs command text supplied by the caller exactly as given. SQL receives the whole string
        /// and no parameters are added, so the caller must build a complete command. Errors are
        /// only shown in a message box, and the result of ExecuteStoredProcedure is discarded.
        /// </summary>
        public void InsertReserveStuffAndCheck(string Query)
        {
            try
            {
                SQL = Query;
                InitializeCommand();
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Sends the nine customer fields to SP_GetOrderIdInserted and returns the resulting scalar
        /// as text. Any failure returns null, not the "0" or "-1" codes used by the insert methods.
        /// </summary>
        public string GetOrderIdInserted(Order OrderVar)
        {
            try
            {
                SQL = "SP_GetOrderIdInserted";
                InitializeCommand();
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                AddParameter("@BirthDate", OrderVar.BirthDate);
                AddParameter("@MarriageDate", OrderVar.MarriageDate);
                AddParameter("@Address", OrderVar.Address);
                AddParameter("@CityStateId", OrderVar.CityStateId);
                AddParameter("@CustomerGroupId", OrderVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", OrderVar.RelationshipWayId);
                // If the scalar comes back null, the ToString on the next line throws, and the
                // method returns null through the catch.
                object OrderTempId = ExecuteScalar();
                return OrderTempId.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Adds one stuff line to an order, with the quantity passed as a string exactly as
        /// received. A failure is only shown in a message box, so a loop over several lines keeps
        /// going after a failed row.
        /// </summary>
        public void InsertOrderStuff(string OrderId, string StuffId, string Quantity)
        {
            try
            {
                SQL = "SP_InsertOrderStuff";
                InitializeCommand();
                AddParameter("@OrderId", OrderId);
                AddParameter("@StuffId", StuffId);
                AddParameter("@Quantity", Quantity);
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Updates the customer and order fields in a single SP_UpdateOrder call with fifteen named
        /// parameters. It returns the integer from ExecuteStoredProcedure. A duplicate message
        /// returns -1 and any other failure returns 0. These codes are integers here, while the
        /// insert methods return strings.
        /// </summary>
        public int UpdateOrder(Order OrderVar)
        {
            try
            {
                this.SQL = "SP_UpdateOrder";
                InitializeCommand();
                AddParameter("@CustomerId", OrderVar.CustomerId);
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                AddParameter("@BirthDate", OrderVar.BirthDate);
                AddParameter("@MarriageDate", OrderVar.MarriageDate);
                AddParameter("@CustomerGroupId", OrderVar.CustomerGroupId);
                AddParameter("@RelationshipWayId", OrderVar.RelationshipWayId);
                AddParameter("@CityStateId", OrderVar.CityStateId);
                AddParameter("@Address", OrderVar.Address);
                AddParameter("@OrderId", OrderVar.OrderId);
                AddParameter("@Date", OrderVar.Date);
                AddParameter("@PayTypeId", OrderVar.PayTypeId);
                AddParameter("@Price", OrderVar.Price);
                AddParameter("@Marketer", OrderVar.Marketer);

                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // Uses the same two-substring test as the insert methods. For example, a message
                // containing both "UNIQUE KEY" and "duplicate" yields -1, and a timeout message
                // yields 0.
                if (ex.Message.Contains("UNIQUE KEY") && ex.Message.Contains("duplicate"))
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// Same shape as InsertReserveStuffAndCheck. Caller-built command text runs with no
        /// parameters, and any error is only shown in a message box.
        /// </summary>
        public void UpdateOrderStuffAndCheck(string Query)
        {
            try
            {
                SQL = Query;
                InitializeCommand();
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void UpdateOrderStuff(string Id, string StuffId, string Quantity)
        {
            try
            {
                SQL = "SP_UpdateOrderStuff";
                InitializeCommand();
                AddParameter("@Id", Id);
                AddParameter("@StuffId", StuffId);
                AddParameter("@Quantity", Quantity);
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void DeleteOrderStuff(string Id)
        {
            try
            {
                SQL = "SP_DeleteOrderStuff";
                InitializeCommand();
                AddParameter("@Id", Id);
                ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns the integer from ExecuteStoredProcedure on success. When the procedure throws,
        /// the message text is mapped to 1, -1 or 0 by the tests below.
        /// </summary>
        public int DeleteOrder(string Id)
        {
            try
            {
                SQL = "SP_DeleteOrder";
                InitializeCommand();
                AddParameter("@Id", Id);
                return ExecuteStoredProcedure();
            }
            catch (Exception ex)
            {
                // The order of these tests decides the code. A message such as "The DELETE
                // statement conflicted with the REFERENCE constraint" matches the first test and
                // gives 1. A message with "REFERENCE" or "conflicted" but without both "DELETE"
                // and "REFERENCE" gives -1. Anything else gives 0.
                if (ex.Message.Contains("DELETE") && ex.Message.Contains("REFERENCE"))
                    return 1;
                else if (ex.Message.Contains("REFERENCE") || ex.Message.Contains("conflicted"))
                    return -1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// Copies the first row of SP_ReadReserve into a new Order. An empty result makes Rows[0]
        /// throw, and a missing column throws as well; both make the method return null. A DBNull
        /// cell becomes an empty string through ToString. OrderId and ReservePrice are not set
        /// here.
        /// </summary>
        public Order ReadReserveForOrder(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                Order OrderVar = new Order();
                this.SQL = "SP_ReadReserve";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                OrderVar.CustomerId = Dt.Rows[0]["CustomerId"].ToString();
                OrderVar.Name = Dt.Rows[0]["Name"].ToString();
                OrderVar.Tel = Dt.Rows[0]["Tel"].ToString();
                OrderVar.Cell = Dt.Rows[0]["Cell"].ToString();
                OrderVar.BirthDate = Dt.Rows[0]["BirthDate"].ToString();
                OrderVar.MarriageDate = Dt.Rows[0]["MarriageDate"].ToString();
                OrderVar.Address = Dt.Rows[0]["Address"].ToString();
                OrderVar.CityStateId = Dt.Rows[0]["CityStateId"].ToString();
                OrderVar.CustomerGroupId = Dt.Rows[0]["CustomerGroupId"].ToString();
                OrderVar.RelationshipWayId = Dt.Rows[0]["RelationshipWayId"].ToString();
                OrderVar.ReserveId = Dt.Rows[0]["ReserveId"].ToString();
                OrderVar.Date = Dt.Rows[0]["Date"].ToString();
                OrderVar.PayTypeId = Dt.Rows[0]["PayTypeId"].ToString();
                OrderVar.Price = Dt.Rows[0]["Price"].ToString();
                OrderVar.Marketer = Dt.Rows[0]["Marketer"].ToString();
                // The table can be disposed at this point because every value has already been
                // copied out as a string. The returned Order keeps no reference to it.
                Dt.Dispose();
                return OrderVar;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the first row of SP_ReadOrder into a new Order, with the same empty-result and
        /// missing-column behaviour as ReadReserveForOrder. It also fills OrderId and ReservePrice,
        /// alongside ReserveId.
        /// </summary>
        public Order ReadOrder(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                Order OrderVar = new Order();
                this.SQL = "SP_ReadOrder";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                OrderVar.CustomerId = Dt.Rows[0]["CustomerId"].ToString();
                OrderVar.Name = Dt.Rows[0]["Name"].ToString();
                OrderVar.Tel = Dt.Rows[0]["Tel"].ToString();
                OrderVar.Cell = Dt.Rows[0]["Cell"].ToString();
                OrderVar.BirthDate = Dt.Rows[0]["BirthDate"].ToString();
                OrderVar.MarriageDate = Dt.Rows[0]["MarriageDate"].ToString();
                OrderVar.Address = Dt.Rows[0]["Address"].ToString();
                OrderVar.CityStateId = Dt.Rows[0]["CityStateId"].ToString();
                OrderVar.CustomerGroupId = Dt.Rows[0]["CustomerGroupId"].ToString();
                OrderVar.RelationshipWayId = Dt.Rows[0]["RelationshipWayId"].ToString();
                OrderVar.OrderId = Dt.Rows[0]["OrderId"].ToString();
                OrderVar.Date = Dt.Rows[0]["Date"].ToString();
                OrderVar.PayTypeId = Dt.Rows[0]["PayTypeId"].ToString();
                OrderVar.Price = Dt.Rows[0]["Price"].ToString();
                OrderVar.ReservePrice = Dt.Rows[0]["ReservePrice"].ToString();
                OrderVar.ReserveId = Dt.Rows[0]["ReserveId"].ToString();
                OrderVar.Marketer = Dt.Rows[0]["Marketer"].ToString();
                Dt.Dispose();
                return OrderVar;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public DataTable ReadOrderStuff(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReadOrderStuff";
                InitializeCommand();
                AddParameter("@OrderId", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Passes nine filter values to SP_SearchOrder. Group, city and pay type are sent as names
        /// rather than ids, and how empty values are treated is left to the procedure. It returns
        /// null on failure.
        /// </summary>
        public DataTable SearchOrder(Order OrderVar)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_SearchOrder";
                InitializeCommand();
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@CustomerGroupName", OrderVar.CustomerGroupName);
                AddParameter("@CityStateName", OrderVar.CityStateName);
                AddParameter("@PayTypeName", OrderVar.PayTypeName);
                AddParameter("@StartDate", OrderVar.StartDate);
                AddParameter("@EndDate", OrderVar.EndDate);
                AddParameter("@Marketer", OrderVar.Marketer);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DataTable SearchOrderWithStuff(Order OrderVar)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_SearchOrderWithStuff";
                InitializeCommand();
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@CustomerGroupName", OrderVar.CustomerGroupName);
                AddParameter("@CityStateName", OrderVar.CityStateName);
                AddParameter("@PayTypeName", OrderVar.PayTypeName);
                AddParameter("@StartDate", OrderVar.StartDate);
                AddParameter("@EndDate", OrderVar.EndDate);
                AddParameter("@Stuff", OrderVar.Stuff);
                AddParameter("@Marketer", OrderVar.Marketer);
                AddParameter("@Tel", OrderVar.Tel);
                AddParameter("@Cell", OrderVar.Cell);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public DataTable SearchOrderById(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_SearchOrderById";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Takes a different filter set from SearchOrder. It adds ResultDeliveryName and sends no
        /// Marketer, Tel or Cell. It returns null on failure.
        /// </summary>
        public DataTable ReportOrder(Order OrderVar)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_ReportOrder";
                InitializeCommand();
                AddParameter("@Name", OrderVar.Name);
                AddParameter("@CustomerGroupName", OrderVar.CustomerGroupName);
                AddParameter("@CityStateName", OrderVar.CityStateName);
                AddParameter("@ResultDeliveryName", OrderVar.ResultDeliveryName);
                AddParameter("@PayTypeName", OrderVar.PayTypeName);
                AddParameter("@StartDate", OrderVar.StartDate);
                AddParameter("@EndDate", OrderVar.EndDate);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public DataTable SearchOrderId(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_SearchOrderId";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the city and state rows as they come from the database, for an edit combo box.
        /// It returns null on failure.
        /// </summary>
        public DataTable GetCityStateForComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetCityStateForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Reads the same procedure as GetCityStateForComboBox, then appends one extra row with Id
        /// 0 and a fixed label. The result must have Id and Name columns, otherwise the assignment
        /// throws and the method returns null. Rows.Add appends the new row, so it sits after the
        /// database rows. A database row whose Id is also 0 could not be told apart from it by
        /// value.
        /// </summary>
        public DataTable ShowCityStateForSearchComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetCityStateForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                DataRow dr = Dt.NewRow();
                dr["Id"] = 0;
                dr["Name"] = "همه مناطق";
                Dt.Rows.Add(dr);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the customer group rows unchanged, for an edit combo box. It returns null on
        /// failure.
        /// </summary>
        public DataTable GetCustomerGroupForComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetCustomerGroupForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Like ShowCityStateForSearchComboBox but for customer groups. It appends a last row with
        /// Id 0 and a fixed label, and returns null if the Id or Name column is missing.
        /// </summary>
        public DataTable ShowCustomerGroupForSearchComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetCustomerGroupForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                DataRow dr = Dt.NewRow();
                dr["Id"] = 0;
                dr["Name"] = "همه گروه ها";
                Dt.Rows.Add(dr);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the relationship way rows unchanged, for an edit combo box. It returns null on
        /// failure.
        /// </summary>
        public DataTable GetRelationshipWayForComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetRelationshipWayForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Same pattern as the other search combo readers. It adds an Id 0 row with a fixed label
        /// after the database rows, and returns null on any failure.
        /// </summary>
        public DataTable ShowRelationshipWayForSearchComboBox()
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_GetRelationshipWayForComboBox";
                InitializeCommand();
                FillDataTable(Dt);
                DataRow dr = Dt.NewRow();
                dr["Id"] = 0;
                dr["Name"] = "همه موارد";
                Dt.Rows.Add(dr);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// Maps the first row of SP_OrderBill into an Order using bill fields: Id, OrderDate, the
        /// payment details and the delivery details. Most customer and order fields are left unset.
        /// An empty result or a missing column returns null, and a DBNull cell becomes an empty
        /// string.
        /// </summary>
        public Order OrderBill(string Id)
        {
            try
            {
                DataTable Dt = new DataTable();
                Order OrderVar = new Order();
                this.SQL = "SP_OrderBill";
                InitializeCommand();
                AddParameter("@Id", Id);
                FillDataTable(Dt);
                OrderVar.Id = Dt.Rows[0]["Id"].ToString();
                OrderVar.Name = Dt.Rows[0]["Name"].ToString();
                OrderVar.Address = Dt.Rows[0]["Address"].ToString();
                OrderVar.OrderDate = Dt.Rows[0]["OrderDate"].ToString();
                OrderVar.Price = Dt.Rows[0]["Price"].ToString();
                OrderVar.PayTypeName = Dt.Rows[0]["PayTypeName"].ToString();
                OrderVar.BankComment = Dt.Rows[0]["BankComment"].ToString();
                OrderVar.PayerName = Dt.Rows[0]["PayerName"].ToString();
                OrderVar.PayDate = Dt.Rows[0]["PayDate"].ToString();
                OrderVar.DelivererName = Dt.Rows[0]["DelivererName"].ToString();
                OrderVar.ResultDeliveryName = Dt.Rows[0]["ResultDeliveryName"].ToString();
                Dt.Dispose();
                return OrderVar;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public DataTable OrderStuffBill(string OrderId)
        {
            try
            {
                DataTable Dt = new DataTable();
                this.SQL = "SP_OrderStuffBill";
                InitializeCommand();
                AddParameter("@OrderId", OrderId);
                FillDataTable(Dt);
                return Dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
