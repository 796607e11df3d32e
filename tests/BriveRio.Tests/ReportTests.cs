/*
 * Opens the bill and list report forms on seeded data and checks what their Crystal Reports viewer
 * receives. Parameter values are read from the viewer's dgvParameters grid and data rows from its
 * dgvRows grid, and report objects are checked for suppression, orientation and position. Bill and
 * Report show a form inside UI.Dialogs and require that no message box appears, so every report in
 * these tests must open without one. The list report tests also drive the column grid through the
 * form's private handlers, including its width check and its key filtering.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveRio.BLL;
using BriveRio.BLL.Entity;
using BriveRio.Properties;
using BriveRio.UIL;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace BriveRio.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// The parameter values the viewer lists, by name.
        /// </summary>
        static Dictionary<string, string> Shown(CrystalReportViewer viewer)
        {
            // Cell 0 holds the parameter name and cell 1 its value. A null value reads as an empty
            // string, and a repeated name would make ToDictionary throw.
            return ((DataGridView)viewer.Controls["dgvParameters"]).Rows.Cast<DataGridViewRow>()
                .ToDictionary(r => r.Cells[0].Value.ToString(), r => (r.Cells[1].Value ?? "").ToString());
        }

        static DataTable Rows(CrystalReportViewer viewer)
        {
            // The rows come back through the grid's DataSource, which must be a DataTable for the
            // cast to succeed.
            return (DataTable)((DataGridView)viewer.Controls["dgvRows"]).DataSource;
        }

        static frmPrintBill Bill(string mode, string id)
        {
            // Date and PayerName are fixed so that header parameters can be compared, as the
            // cheque-list test does with the date and payer.
            frmPrintBill bill = new frmPrintBill { Mode = mode, Id = id, Date = "1402/06/01", PayerName = "پدر" };
            Assert.Empty(UI.Dialogs(() => bill.Show()));
            return bill;
        }

        static bool Suppressed(frmPrintBill bill)
        {
            // Reads whether the bill picture object PicBill1 is hidden in the document the viewer
            // shows.
            return ((ReportDocument)bill.crvPrint.ReportSource).ReportDefinition.ReportObjects["PicBill1"].ObjectFormat.EnableSuppress;
        }

        [Fact]
        public void ReservationBillCountsCashAndChequesAsPrepaid()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            frmPrintBill bill = Bill("ReserveBill", reserve.ReserveId);
            Dictionary<string, string> shown = Shown(bill.crvPrint);
            // Prepaid is cash plus cheques: 500,000 + 350,000 = 850,000. The remainder is total
            // minus prepaid: 2,700,000 − 850,000 = 1,850,000.
            Assert.Equal("2,700,000", shown["TotalPrice1"]);
            // TotalPrice2 and PrePriceChar2 give the same amounts spelled out in words.
            Assert.Equal("دو میلیون و هفتصد هزار ریال", shown["TotalPrice2"]);
            Assert.Equal("500,000 ریال", shown["CashPrice"]);
            Assert.Equal("350,000 ریال", shown["CheckPrice"]);
            Assert.Equal("850,000 ریال", shown["PrePrice1"]);
            Assert.Equal("هشتصد و پنجاه هزار ریال", shown["PrePriceChar2"]);
            Assert.Equal("1,850,000 ریال", shown["RemainPrice"]);
            Assert.Equal("شمال", shown["CityState"]);
            // The data rows are the reservation's two stuff lines.
            Assert.Equal(2, Rows(bill.crvPrint).Rows.Count);
            Assert.False(Suppressed(bill));

            ReserveCRUD data = new ReserveCRUD();
            Reserve read = data.ReadReserve(reserve.ReserveId);
            // The price rises to 3000000 and pay type 1 is set. Then the first stuff's line is
            // deleted straight from tblReserveStuff before the bill is rebuilt.
            read.Price = "3000000";
            read.PayTypeId = "1";
            data.UpdateReserve(read);
            data.UpdateReserveStuffAndCheck("DELETE FROM tblReserveStuff WHERE StuffId = " + ids[3]);
            bill = Bill("ReserveBill", reserve.ReserveId);
            shown = Shown(bill.crvPrint);
            // With these changes no cheque amount is counted any more.
            Assert.Equal("0 ریال", shown["CheckPrice"]);
            Assert.Equal("2,700,000 - " + " ریال می باشد .", shown["RemainPrice"]);
            // With these changes the bill picture is hidden.
            Assert.True(Suppressed(bill));
        }

        [Fact]
        public void OrderBillTakesOnlyTheReservationPriceAsPrepaid()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            OrderCRUD data = new OrderCRUD();
            Order order = data.ReadReserveForOrder(reserve.ReserveId);
            // ReservePrice takes the reservation's 500,000. The order then gets its own cash price
            // of 900,000 and pay type 2.
            order.ReservePrice = order.Price;
            order.Price = "900000";
            order.PayTypeId = "2";
            string orderId = data.InsertOrderFromReserve(order);
            data.InsertOrderStuff(orderId, ids[4], "3");
            data.InsertOrderStuff(orderId, ids[3], "1");
            // The cheque is added with an explicit statement and is tied to the order through
            // OrderId.
            data.InsertReserveStuffAndCheck("INSERT INTO tblCheck (CheckNum, Bank, AccountNum, Date, Price, OrderId) VALUES ('2001', 'ملی', '77', '1402/07/01', 400000, " + orderId + ")");

            frmPrintBill bill = Bill("OrderBill", orderId);
            Dictionary<string, string> shown = Shown(bill.crvPrint);
            // The items come to 300,000 × 3 + 1,250,000 × 1 = 2,150,000.
            Assert.Equal("2,150,000", shown["TotalPrice1"]);
            Assert.Equal("900,000 ریال", shown["CashPrice"]);
            Assert.Equal("400,000 ریال", shown["CheckPrice"]);
            Assert.Equal("0 ریال", shown["Discount"]);
            // Only the reservation price counts as prepaid here, not the cash or the cheque. So
            // the remainder is 2,150,000 − 500,000 = 1,650,000, even though cash 900,000 and
            // cheque 400,000 are shown.
            Assert.Equal("500,000 ریال", shown["PrePrice"]);
            Assert.Equal("1,650,000 ریال می باشد .", shown["RemainPrice"]);
            Assert.Equal("09351112233".Length, shown["Cell"].Length);
            Assert.True(Suppressed(bill));

            // The same order data goes in again through plain InsertOrder under pay type 1, with
            // one item and a 400,000 cheque.
            order.PayTypeId = "1";
            string plainId = data.InsertOrder(order);
            data.InsertOrderStuff(plainId, ids[3], "1");
            data.InsertReserveStuffAndCheck("INSERT INTO tblCheck (CheckNum, Bank, AccountNum, Date, Price, OrderId) VALUES ('2002', 'ملی', '77', '1402/07/01', 400000, " + plainId + ")");
            shown = Shown(Bill("OrderBill", plainId).crvPrint);
            // Prepaid and cheque totals are both 0 here, so the remainder equals the whole
            // 1,250,000 of the single item.
            Assert.Equal("0 ریال", shown["PrePrice"]);
            Assert.Equal("0 ریال", shown["CheckPrice"]);
            Assert.Equal("1,250,000 ریال می باشد .", shown["RemainPrice"]);
        }

        [Fact]
        public void ChequeListsShowTheChequesAndTheirHeader()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            frmPrintBill bill = Bill("ReserveCheckBill", reserve.ReserveId);
            Dictionary<string, string> shown = Shown(bill.crvPrint);
            // Count is the number of cheques, which is two for the reservation from NewReserve.
            // The header joins the reservation id, the fixed bill date and the payer name.
            Assert.Equal("2", shown["Count"]);
            Assert.Equal(reserve.ReserveId + " 1402/06/01 پدر", shown["ReserveId"] + " " + shown["Date"] + " " + shown["Name"]);
            // Column 6 of a cheque row holds its formatted amount.
            Assert.Equal("200,000", Rows(bill.crvPrint).Rows[0][6]);

            OrderCRUD orders = new OrderCRUD();
            string orderId = orders.InsertOrderFromReserve(orders.ReadReserveForOrder(reserve.ReserveId));
            // The order cheque list counts only the cheques tied to the order, one here. Its
            // column 2 holds the cheque number.
            orders.InsertReserveStuffAndCheck("INSERT INTO tblCheck (CheckNum, Bank, AccountNum, Date, Price, OrderId) VALUES ('2001', 'ملی', '77', '1402/07/01', 400000, " + orderId + ")");
            bill = Bill("OrderCheckBill", orderId);
            Assert.Equal("1", Shown(bill.crvPrint)["Count"]);
            Assert.Equal(orderId, Shown(bill.crvPrint)["OrderId"]);
            Assert.Equal("2001", Rows(bill.crvPrint).Rows[0][2]);
        }

        static frmPrintReport Report(string mode)
        {
            frmPrintReport report = new frmPrintReport { Mode = mode };
            Assert.Empty(UI.Dialogs(() => report.Show()));
            return report;
        }

        [Fact]
        public void EveryListReportShowsItsRows()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            Reserve reserve = ReserveCRUDTests.NewReserve(ids, "سارا احمدی", "1402/05/09");
            OrderCRUD orders = new OrderCRUD();
            orders.InsertOrderFromReserve(orders.ReadReserveForOrder(reserve.ReserveId));
            string crType = Db.Run("INSERT INTO tblCrType (Name, Comment) VALUES ('تلفنی', '')");
            Db.Run("INSERT INTO tblCr (Subject, CustomerId, Date, CrTypeId, ResultCrId, Comment) VALUES ('پیگیری', @p0, '1402/06/02', @p1, 1, '')", reserve.CustomerId, crType);
            Db.Run("INSERT INTO tblReminder (Name, Date, Comment, UserId) VALUES ('تماس', '1402/05/09', '', 1)");
            // Every list report must show this date in its Date parameter, so it is set before any
            // form opens.
            StaticVariable.SystemDate = "1402/06/15";
            // Stuff lists both seeded stuffs and User lists only admin. Each other mode lists the
            // single row seeded above for it.
            var expected = new Dictionary<string, int>
            {
                { "User", 1 }, { "CityState", 1 }, { "CrType", 1 }, { "RelationshipWay", 1 }, { "CustomerGroup", 1 }, { "StuffGroup", 1 },
                { "Stuff", 2 }, { "Reminder", 1 }, { "ReminderForAdmin", 1 }, { "Reserve", 1 }, { "Order", 1 }, { "Cr", 1 }, { "Customer", 1 }
            };
            foreach (var mode in expected)
            {
                CrystalReportViewer viewer = UI.Field<CrystalReportViewer>(Report(mode.Key), "crvPrint");
                Assert.Equal(mode.Value, Rows(viewer).Rows.Count);
                Assert.Equal("1402/06/15", Shown(viewer)["Date"]);
            }
            // In ReminderForAdmin the second column's selection box starts checked and the fifth's
            // starts unchecked.
            DataGridView columns = UI.Field<DataGridView>(Report("ReminderForAdmin"), "dgvColumns");
            Assert.Equal(true, columns.Rows[1].Cells[0].FormattedValue);
            Assert.Equal(false, columns.Rows[4].Cells[0].FormattedValue);
        }

        [Fact]
        public void ListReportLaysOutTheChosenColumns()
        {
            Db.Fresh();
            string[] ids = Db.Definitions();
            StaticVariable.SystemDate = "1402/06/15";
            frmPrintReport report = Report("Stuff");
            CrystalReportViewer viewer = UI.Field<CrystalReportViewer>(report, "crvPrint");
            Dictionary<string, string> shown = Shown(viewer);
            Assert.Equal("لیست کالا", shown["Title"]);
            // The Stuff list titles four columns and leaves the fifth title empty.
            Assert.Equal(new[] { "ردیف", "نام کالا", "گروه کالا", "ویژگی ها", "" }, new[] { "Col1", "Col2", "Col3", "Col4", "Col5" }.Select(c => shown[c]));
            DataRow first = Rows(viewer).Rows[0];
            // The first row is numbered "1" and is the stuff with no features, so its fourth
            // column is empty.
            Assert.Equal(new object[] { "1", "میز", "مبلمان", "" }, first.ItemArray);
            // Features stored with a '$' separator are shown joined by a comma and a space.
            Assert.Equal("چرم, قهوه ای", Rows(viewer).Rows[1]["Column4"]);
            ReportDocument document = (ReportDocument)viewer.ReportSource;
            Assert.Equal(PaperOrientation.Portrait, document.PrintOptions.PaperOrientation);
            // The first column's left edge is 10545 − 160 − 900 = 9485 in portrait, and the
            // landscape box stays hidden.
            Assert.Equal(10545 - 160 - 900, document.ReportDefinition.ReportObjects["Column1"].Left);
            Assert.True(document.ReportDefinition.ReportObjects["BoxLandscape"].ObjectFormat.EnableSuppress);

            DataGridView columns = UI.Field<DataGridView>(report, "dgvColumns");
            // Landscape is chosen, the fifth column is selected and the second column gets a width
            // of 12000 in cell 3. That width is refused with ErrorSizeColumn, while 3000 rebuilds
            // the report in landscape with five data columns.
            UI.Field<RadioButton>(report, "rdoLandscape").Checked = true;
            columns.Rows[4].Cells[0].Value = 1;
            columns.Rows[1].Cells[3].Value = "12000";
            Assert.Contains(Resources.ErrorSizeColumn, UI.Dialogs(() => UI.Click(report, "btnShow")).Single());
            columns.Rows[1].Cells[3].Value = "3000";
            Assert.Empty(UI.Dialogs(() => UI.Click(report, "btnShow")));
            document = (ReportDocument)viewer.ReportSource;
            Assert.Equal(PaperOrientation.Landscape, document.PrintOptions.PaperOrientation);
            Assert.Equal(5, Rows(viewer).Columns.Count);

            // .NET hands the same editing control to each text cell: a width takes no letters,
            // and a name edited after it still does.
            DataGridViewTextBoxEditingControl editor = new DataGridViewTextBoxEditingControl();
            foreach (int column in new[] { 3, 1 })
            {
                // Each pass makes another cell current, then hands the shared editor to the form's
                // handler before a key is pressed.
                columns.CurrentCell = columns.Rows[1].Cells[column];
                UI.Call(report, "dgvColumns_EditingControlShowing", columns, new DataGridViewEditingControlShowingEventArgs(editor, columns.DefaultCellStyle));
                KeyEventArgs letter = new KeyEventArgs(Keys.A);
                // OnKeyDown is called directly, so only the KeyDown handlers attached to the
                // editor decide SuppressKeyPress.
                UI.Call(editor, "OnKeyDown", letter);
                Assert.Equal(column == 3, letter.SuppressKeyPress);
            }

            // With every column cleared, showing the report fails with ErrNoSelectColumn.
            foreach (DataGridViewRow row in columns.Rows) row.Cells[0].Value = 0;
            Assert.Contains(Resources.ErrNoSelectColumn, UI.Dialogs(() => UI.Click(report, "btnShow")).Single());
        }
    }
}
