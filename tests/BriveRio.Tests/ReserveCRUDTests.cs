/*
 * Runs the reservation data layer end to end. NewReserve enters a customer, then a reservation,
 * then its items and cheques, and each step uses the id returned by the step before it. The single
 * test then reads, searches, updates and deletes that reservation. Its expected ids, row counts
 * and combo box sizes depend on the state left by Db.Fresh and Db.Definitions, so those calls must
 * stay first.
 */
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using Xunit;

namespace BriveRio.Tests
{
    public class ReserveCRUDTests
    {
        /// <summary>
        /// A customer and a reservation paid by cheque, with two items (the first discounted) and
        /// two cheques, entered as the reservation screen enters them; returns the reservation.
        /// </summary>
        internal static Reserve NewReserve(string[] ids, string name, string date)
        {
            ReserveCRUD data = new ReserveCRUD();
            Reserve reserve = new Reserve
            {
                Name = name, Tel = "02188776655", Cell = "09121234567", BirthDate = "1360/02/03", MarriageDate = "1385/06/07",
                CustomerGroupId = ids[1], RelationshipWayId = ids[2], CityStateId = ids[0], Address = "تهران، ونک",
                Date = date, PayTypeId = "3", PayerName = "پدر", ReceptionName = "منشی", Price = "500000",
                ResultReserveId = "1", Marketer = "کریمی"
            };
            // CustomerId is set on the object before InsertReserve is called. ReserveId is needed
            // in turn to build the item and cheque statements below.
            reserve.CustomerId = data.InsertCustomer(reserve);
            reserve.ReserveId = data.InsertReserve(reserve);
            // A single string of SQL statements, separated by semicolons, with the ids spliced in
            // as text. The first item is 2 at 1,250,000 with a 100,000 discount; the second is 1
            // at 300,000 with none.
            data.InsertReserveStuffAndCheck(
                "INSERT INTO tblReserveStuff (ReserveId, StuffId, Quantity, Price, Discount) VALUES (" + reserve.ReserveId + ", " + ids[3] + ", 2, 1250000, 100000);" +
                "INSERT INTO tblReserveStuff (ReserveId, StuffId, Quantity, Price, Discount) VALUES (" + reserve.ReserveId + ", " + ids[4] + ", 1, 300000, 0);" +
                "INSERT INTO tblCheck (CheckNum, Bank, AccountNum, Date, Price, ReserveId) VALUES ('1001', 'ملت', '55', '1402/06/01', 200000, " + reserve.ReserveId + ");" +
                "INSERT INTO tblCheck (CheckNum, Bank, AccountNum, Date, Price, ReserveId) VALUES ('1002', 'ملت', '55', '1402/07/01', 150000, " + reserve.ReserveId + ")");
            return reserve;
        }

        [Fact]
        public void ReservationIsEnteredReadSearchedUpdatedAndDeleted()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            ReserveCRUD data = new ReserveCRUD();
            Reserve reserve = NewReserve(ids, "سارا احمدی", "1402/05/09");
            Assert.Equal("1", reserve.CustomerId);
            Assert.Equal("1", reserve.ReserveId);
            // Entering the same customer again is expected to return "-1" instead of a new id.
            Assert.Equal("-1", data.InsertCustomer(reserve));

            Reserve read = data.ReadReserve(reserve.ReserveId);
            Assert.Equal("سارا احمدی", read.Name);
            Assert.Equal("500000", read.Price);
            Assert.Equal(ids[1], read.CustomerGroupId);
            var items = data.ReadReserveStuff(reserve.ReserveId);
            Assert.Equal(2, items.Rows.Count);
            // Column 5 is the discount and column 6 the line total, both with thousand separators:
            // 2 × 1,250,000 − 100,000 = 2,400,000.
            Assert.Equal("100,000", items.Rows[0][5].ToString());
            Assert.Equal("2,400,000", items.Rows[0][6].ToString());
            Assert.Equal("150,000", data.ReadReserveCheck(reserve.ReserveId).Rows[1][6].ToString());

            Reserve search = new Reserve { Name = "احمدی", CustomerGroupName = "همه گروه ها", CityStateName = "همه مناطق", StartDate = "1402/05/01", EndDate = "1402/05/31" };
            Assert.Equal(1, data.SearchReserve(search).Rows.Count);
            // An end date one day before the reservation date is expected to exclude it.
            search.EndDate = "1402/05/08";
            Assert.Equal(0, data.SearchReserve(search).Rows.Count);
            search.EndDate = "";
            // With EndDate cleared, the stuff search expects one match on the first name and none
            // on the second.
            search.Stuff = "میز";
            Assert.Equal(1, data.SearchReserveWithStuff(search).Rows.Count);
            search.Stuff = "کمد";
            Assert.Equal(0, data.SearchReserveWithStuff(search).Rows.Count);
            Assert.Equal(1, data.SearchReserveById(reserve.ReserveId).Rows.Count);
            Assert.Equal(2, data.ShowCityStateForSearchComboBox().Rows.Count);
            Assert.Equal(1, data.GetRelationshipWayForComboBox().Rows.Count);

            read.Tel = "02111111111";
            read.Price = "700000";
            // UpdateReserve is expected to return 2; both changed fields are then read back.
            Assert.Equal(2, data.UpdateReserve(read));
            Assert.Equal("02111111111", data.ReadReserve(reserve.ReserveId).Tel);
            Assert.Equal("700000", data.ReadReserve(reserve.ReserveId).Price);

            Assert.Equal(1, data.DeleteReserve(reserve.ReserveId));
            // After deletion ReadReserve returns null, and the reservation's item rows are gone as
            // well.
            Assert.Null(data.ReadReserve(reserve.ReserveId));
            Assert.Equal(0, data.ReadReserveStuff(reserve.ReserveId).Rows.Count);
        }
    }
}
