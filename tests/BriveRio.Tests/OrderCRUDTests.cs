/*
 * Takes OrderCRUD through an order's whole life on a fresh database with the shared definitions.
 * This covers entering the customer, order and items, reading items with their line totals,
 * updates, searches, combo sources and deletion. The second test builds an order from a
 * reservation and checks that this link keeps the reservation from being deleted. The ids from
 * Db.Definitions are indexed as city, group, way, then the two stuffs.
 */
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using Xunit;

namespace BriveRio.Tests
{
    public class OrderCRUDTests
    {
        [Fact]
        public void OrderIsEnteredWithItemsReadSearchedUpdatedAndDeleted()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            OrderCRUD data = new OrderCRUD();
            Order order = new Order
            {
                Name = "مینا کریمی", Tel = "02177665544", Cell = "09351112233", BirthDate = "1365/01/01", MarriageDate = "",
                CustomerGroupId = ids[1], RelationshipWayId = ids[2], CityStateId = ids[0], Address = "کرج",
                Date = "1402/06/10", PayTypeId = "1", Price = "900000", Marketer = "نادری"
            };
            // The customer is inserted first so its id can go into the order, and the order id
            // must exist before any item is added. GetOrderIdInserted then finds the same order
            // again from its fields.
            order.CustomerId = data.InsertCustomer(order);
            order.OrderId = data.InsertOrder(order);
            data.InsertOrderStuff(order.OrderId, ids[3], "1");
            data.InsertOrderStuff(order.OrderId, ids[4], "3");
            Assert.Equal(order.OrderId, data.GetOrderIdInserted(order));

            var items = data.ReadOrderStuff(order.OrderId);
            // Column 6 is the line total with thousands separators: 1,250,000 × 1 for the first
            // item and 300,000 × 3 = 900,000 for the second.
            Assert.Equal("1,250,000", items.Rows[0][6].ToString());
            Assert.Equal("900,000", items.Rows[1][6].ToString());
            // Changing the second line to the first stuff with count 2 gives 1,250,000 × 2 =
            // 2,500,000.
            data.UpdateOrderStuff(items.Rows[1]["Id"].ToString(), ids[3], "2");
            Assert.Equal("2,500,000", data.ReadOrderStuff(order.OrderId).Rows[1][6].ToString());
            data.DeleteOrderStuff(items.Rows[0]["Id"].ToString());
            Assert.Equal(1, data.ReadOrderStuff(order.OrderId).Rows.Count);

            Order read = data.ReadOrder(order.OrderId);
            Assert.Equal("مینا کریمی", read.Name);
            // An order entered directly reads back with an empty ReserveId, not null.
            Assert.Equal("", read.ReserveId);
            read.Price = "950000";
            read.Address = "کرج، گوهردشت";
            // UpdateOrder returns 2 when both the price and the customer's address change, and the
            // bill then shows both new values.
            Assert.Equal(2, data.UpdateOrder(read));
            Assert.Equal("950000", data.OrderBill(order.OrderId).Price);
            Assert.Equal("کرج، گوهردشت", data.OrderBill(order.OrderId).Address);

            // The name matches on part of the customer's name, and the "all" group label does not
            // filter. The pay type is filtered by its name, so a different name finds nothing.
            Order search = new Order { Name = "کریمی", CustomerGroupName = "همه گروه ها", PayTypeName = "نقدی", StartDate = "1402/06/01" };
            Assert.Equal(1, data.SearchOrder(search).Rows.Count);
            search.PayTypeName = "چک";
            Assert.Equal(0, data.SearchOrder(search).Rows.Count);
            search.PayTypeName = "";
            // After the delete and the update, the order's only item is the first stuff, so
            // searching by that stuff's name still finds the order.
            search.Stuff = "مبل";
            Assert.Equal(1, data.SearchOrderWithStuff(search).Rows.Count);
            Assert.Equal(1, data.ReportOrder(new Order { ResultDeliveryName = "همه موارد" }).Rows.Count);
            Assert.Equal(1, data.SearchOrderById(order.OrderId).Rows.Count);
            Assert.Equal(1, data.SearchOrderId(order.OrderId).Rows.Count);

            // In the group combo the "all" row comes last. The city and way combos each hold the
            // seeded row plus one added row.
            var groups = data.ShowCustomerGroupForSearchComboBox();
            Assert.Equal("همه گروه ها", groups.Rows[groups.Rows.Count - 1]["Name"]);
            Assert.Equal(2, data.ShowCityStateForSearchComboBox().Rows.Count);
            Assert.Equal(2, data.ShowRelationshipWayForSearchComboBox().Rows.Count);

            // DeleteOrder returns 1, and afterwards ReadOrder gives null for that id.
            Assert.Equal(1, data.DeleteOrder(order.OrderId));
            Assert.Null(data.ReadOrder(order.OrderId));
        }

        [Fact]
        public void OrderFromReservationKeepsItAndTheReservationCannotBeDeleted()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            OrderCRUD data = new OrderCRUD();
            // ReadReserveForOrder fills an Order from the reservation's customer. ReservePrice is
            // copied from its price by hand before the insert.
            Order order = data.ReadReserveForOrder(reserve.ReserveId);
            Assert.Equal("سارا احمدی", order.Name);
            order.ReservePrice = order.Price;
            order.Date = "1402/05/20";
            string orderId = data.InsertOrderFromReserve(order);
            Assert.Equal(reserve.ReserveId, data.ReadOrder(orderId).ReserveId);
            // The order keeps both the reservation link and its 500000 price.
            Assert.Equal("500000", data.ReadOrder(orderId).ReservePrice);

            // DeleteReserve still returns 1, yet the reservation and its two items remain, because
            // an order points to it.
            Assert.Equal(1, new ReserveCRUD().DeleteReserve(reserve.ReserveId));
            Assert.NotNull(new ReserveCRUD().ReadReserve(reserve.ReserveId));
            Assert.Equal(2, new ReserveCRUD().ReadReserveStuff(reserve.ReserveId).Rows.Count);
        }
    }
}
