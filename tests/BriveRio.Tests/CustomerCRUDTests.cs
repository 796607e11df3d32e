/*
 * Seeds two reservations on a fresh database and checks CustomerCRUD's customer searches and its
 * per-customer reservation and order statistics. The search object is changed step by step, so
 * each assertion depends on the fields left set by the steps before it. For example, the birth
 * range is still set when the marriage-date searches run.
 */
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using Xunit;

namespace BriveRio.Tests
{
    public class CustomerCRUDTests
    {
        [Fact]
        public void CustomersAreSearchedByDatesAndTheirStatisticsRead()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            // NewReserve creates a customer with a reservation. Only the first one is kept,
            // because it feeds the statistics below.
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            ReserveCRUDTests.NewReserve(ids, "رضا محمدی", "1402/08/01");
            CustomerCRUD data = new CustomerCRUD();

            // The group, city and relationship-way fields hold the "all" labels, and both
            // customers match, so these labels do not filter.
            Customer search = new Customer { CustomerGroupName = "همه گروه ها", CityStateName = "همه مناطق", RelationshipWayName = "همه موارد" };
            Assert.Equal(2, data.SearchCustomerWithoutDate(search).Rows.Count);
            search.Name = "احمدی";
            Assert.Equal(1, data.SearchCustomerWithoutDate(search).Rows.Count);
            search.Name = "";
            search.CityStateName = "جنوب";
            Assert.Equal(0, data.SearchCustomerWithoutDate(search).Rows.Count);
            // With the city cleared to empty, the birth search still finds both customers, so an
            // empty city does not filter either.
            search.CityStateName = "";
            search.StartBirthDate = "1360/01/01";
            search.EndBirthDate = "1360/12/29";
            Assert.Equal(2, data.SearchCustomerWithBirth(search).Rows.Count);
            // A marriage start of 1386/01/01 drops both customers and 1385/01/01 brings them back.
            // SearchCustomer therefore applies the birth and marriage ranges together.
            search.StartMarriageDate = "1386/01/01";
            Assert.Equal(0, data.SearchCustomerWithMarriage(search).Rows.Count);
            Assert.Equal(0, data.SearchCustomer(search).Rows.Count);
            search.StartMarriageDate = "1385/01/01";
            Assert.Equal(2, data.SearchCustomer(search).Rows.Count);

            Customer statistic = new Customer { Id = reserve.CustomerId, Stuff = "مبل", StartDate = "1402/01/01", EndDate = "1402/12/29" };
            Assert.Equal(1, data.SearchReserveStatistic(statistic).Rows.Count);
            // The id statistic depends on both the reservation and the customer. The right pair
            // gives two rows, matching the reservation's two stuff rows, while customer id "2"
            // gives none.
            Assert.Equal(2, data.SearchReserveIdStatistic(reserve.ReserveId, reserve.CustomerId).Rows.Count);
            Assert.Equal(0, data.SearchReserveIdStatistic(reserve.ReserveId, "2").Rows.Count);
            OrderCRUD orders = new OrderCRUD();
            Order order = orders.ReadReserveForOrder(reserve.ReserveId);
            // The order made from the reservation holds only the second stuff. It gives this
            // customer one order row, but none under the statistic object, whose stuff filter
            // names the first stuff.
            string orderId = orders.InsertOrderFromReserve(order);
            orders.InsertOrderStuff(orderId, ids[4], "2");
            Assert.Equal(1, data.SearchOrderStatistic(new Customer { Id = reserve.CustomerId }).Rows.Count);
            Assert.Equal(0, data.SearchOrderStatistic(statistic).Rows.Count);
            Assert.Equal(1, data.SearchOrderIdStatistic(orderId, reserve.CustomerId).Rows.Count);

            // The combo source holds the seeded way plus an "all" row, and the "all" row is
            // second.
            var ways = data.ShowRelationshipWayForSearchComboBox();
            Assert.Equal(2, ways.Rows.Count);
            Assert.Equal("همه موارد", ways.Rows[1]["Name"]);
        }
    }
}
