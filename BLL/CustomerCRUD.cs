/*
 * Runs a set of stored procedures that search customers, report order and reserve statistics, and
 * load combo-box lists, and returns each result as a DataTable. Every method follows the same
 * sequence on members it inherits from DA: it assigns the procedure name to SQL, calls
 * InitializeCommand, adds named parameters, then calls FillDataTable on a new table. SQL is
 * assigned before InitializeCommand in each method, and that order should be kept. Any exception
 * inside a method is caught and returned as null, so callers must tell a failure (null) apart from
 * an empty table (no matches).
 */
using System;
using System.Data;
using BriveRio.DAL;
namespace BriveRio.BLL
{
    /// <summary>
    /// Declares no fields of its own. The procedure name and parameters are held in inherited DA
    /// members and set again on every call.
    /// </summary>
    class CustomerCRUD : DA
    {
        /// <summary>
        /// Searches with every filter, including both the birth-date and marriage-date ranges. The
        /// three methods below send the same text and lookup filters but drop one or both ranges,
        /// so the caller picks the method that matches which ranges apply.
        /// </summary>
        public DataTable SearchCustomer(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                // The name is assigned before InitializeCommand is called. The parameters added
                // after it use the names this procedure expects, from @Name through
                // @EndMarriageDate.
                SQL = "SP_SearchCustomer";
                InitializeCommand();
                AddParameter("@Name", CustomerVar.Name);
                AddParameter("@Address", CustomerVar.Address);
                AddParameter("@Tel", CustomerVar.Tel);
                AddParameter("@Cell", CustomerVar.Cell);
                AddParameter("@CustomerGroupName", CustomerVar.CustomerGroupName);
                AddParameter("@CityStateName", CustomerVar.CityStateName);
                AddParameter("@RelationshipWayName", CustomerVar.RelationshipWayName);
                AddParameter("@StartBirthDate", CustomerVar.StartBirthDate);
                AddParameter("@EndBirthDate", CustomerVar.EndBirthDate);
                AddParameter("@StartMarriageDate", CustomerVar.StartMarriageDate);
                AddParameter("@EndMarriageDate", CustomerVar.EndMarriageDate);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                // A failure in adding parameters, running the procedure or filling the table ends
                // here, so the caller gets null and no exception details.
                return null;
            }
        }

        /// <summary>
        /// Sends only the seven text and lookup filters, with no date range at all.
        /// </summary>
        public DataTable SearchCustomerWithoutDate(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchCustomerWithoutDate";
                InitializeCommand();
                AddParameter("@Name", CustomerVar.Name);
                AddParameter("@Address", CustomerVar.Address);
                AddParameter("@Tel", CustomerVar.Tel);
                AddParameter("@Cell", CustomerVar.Cell);
                AddParameter("@CustomerGroupName", CustomerVar.CustomerGroupName);
                AddParameter("@CityStateName", CustomerVar.CityStateName);
                AddParameter("@RelationshipWayName", CustomerVar.RelationshipWayName);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like SearchCustomer, but passes only the marriage-date range and never sends birth
        /// dates.
        /// </summary>
        public DataTable SearchCustomerWithMarriage(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchCustomerWithMarriage";
                InitializeCommand();
                AddParameter("@Name", CustomerVar.Name);
                AddParameter("@Address", CustomerVar.Address);
                AddParameter("@Tel", CustomerVar.Tel);
                AddParameter("@Cell", CustomerVar.Cell);
                AddParameter("@CustomerGroupName", CustomerVar.CustomerGroupName);
                AddParameter("@CityStateName", CustomerVar.CityStateName);
                AddParameter("@RelationshipWayName", CustomerVar.RelationshipWayName);
                AddParameter("@StartMarriageDate", CustomerVar.StartMarriageDate);
                AddParameter("@EndMarriageDate", CustomerVar.EndMarriageDate);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like SearchCustomer, but passes only the birth-date range.
        /// </summary>
        public DataTable SearchCustomerWithBirth(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchCustomerWithBirth";
                InitializeCommand();
                AddParameter("@Name", CustomerVar.Name);
                AddParameter("@Address", CustomerVar.Address);
                AddParameter("@Tel", CustomerVar.Tel);
                AddParameter("@Cell", CustomerVar.Cell);
                AddParameter("@CustomerGroupName", CustomerVar.CustomerGroupName);
                AddParameter("@CityStateName", CustomerVar.CityStateName);
                AddParameter("@RelationshipWayName", CustomerVar.RelationshipWayName);
                AddParameter("@StartBirthDate", CustomerVar.StartBirthDate);
                AddParameter("@EndBirthDate", CustomerVar.EndBirthDate);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Filters by the customer's Id, Stuff and the StartDate to EndDate window. Only these four
        /// properties of the Customer are read here, so its other fields are not used.
        /// </summary>
        public DataTable SearchOrderStatistic(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchOrderStatistic";
                InitializeCommand();
                AddParameter("@CustomerId", CustomerVar.Id);
                AddParameter("@Stuff", CustomerVar.Stuff);
                AddParameter("@StartDate", CustomerVar.StartDate);
                AddParameter("@EndDate", CustomerVar.EndDate);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the same four inputs as SearchOrderStatistic and sends them to the reserve
        /// procedure instead.
        /// </summary>
        public DataTable SearchReserveStatistic(Entity.Customer CustomerVar)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchReserveStatistic";
                InitializeCommand();
                AddParameter("@CustomerId", CustomerVar.Id);
                AddParameter("@Stuff", CustomerVar.Stuff);
                AddParameter("@StartDate", CustomerVar.StartDate);
                AddParameter("@EndDate", CustomerVar.EndDate);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes both ids as strings and passes them unchanged, so any conversion happens in the
        /// procedure.
        /// </summary>
        public DataTable SearchOrderIdStatistic(string OrderId, string CustomerId)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchOrderIdStatistic";
                InitializeCommand();
                AddParameter("@OrderId", OrderId);
                AddParameter("@CustomerId", CustomerId);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Mirrors SearchOrderIdStatistic for reserves, with the same two string inputs.
        /// </summary>
        public DataTable SearchReserveIdStatistic(string ReserveId, string CustomerId)
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_SearchReserveIdStatistic";
                InitializeCommand();
                AddParameter("@ReserveId", ReserveId);
                AddParameter("@CustomerId", CustomerId);
                FillDataTable(DT);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Loads customer groups and appends one extra row with Id 0, whose Persian label means
        /// "all groups". This gives the combo box a choice that applies no filter.
        /// </summary>
        public DataTable ShowCustomerGroupForSearchComboBox()
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_GetCustomerGroupForComboBox";
                InitializeCommand();
                FillDataTable(DT);
                // NewRow builds the row from the columns that FillDataTable produced, so the
                // result must contain Id and Name columns. If either is missing, the assignment
                // throws and the method returns null. The row is added after the fetched rows, so
                // it sits last in the table.
                DataRow row = DT.NewRow();
                row["Id"] = 0;
                row["Name"] = "همه گروه ها";
                DT.Rows.Add(row);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same pattern for city/state entries, adding an Id 0 row whose label means "all
        /// regions".
        /// </summary>
        public DataTable ShowCityStateForSearchComboBox()
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_GetCityStateForComboBox";
                InitializeCommand();
                FillDataTable(DT);
                DataRow row = DT.NewRow();
                row["Id"] = 0;
                row["Name"] = "همه مناطق";
                DT.Rows.Add(row);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same pattern for relationship ways, adding an Id 0 row whose label means "all
        /// items".
        /// </summary>
        public DataTable ShowRelationshipWayForSearchComboBox()
        {
            try
            {
                DataTable DT = new DataTable();
                SQL = "SP_GetRelationshipWayForComboBox";
                InitializeCommand();
                FillDataTable(DT);
                DataRow row = DT.NewRow();
                row["Id"] = 0;
                row["Name"] = "همه موارد";
                DT.Rows.Add(row);
                return DT;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
