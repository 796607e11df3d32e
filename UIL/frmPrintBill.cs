/*
 * Shows a print preview of one of four bills in a CrystalReportViewer, picked by the Mode string
 * the caller sets together with Id, Date and PayerName before the form loads. The Load handler
 * calls PrintBill, which for the chosen mode fetches DataTables through ReserveCRUD or OrderCRUD,
 * binds one table as the report data source, sums numeric columns into totals and pushes every
 * value into the report as a named parameter. PrintBill is called only from Load, so changing the
 * properties after the form has loaded does not change the shown report. Errors inside each mode's
 * block are caught and their message shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using BriveRio.BLL;

namespace BriveRio.UIL
{
    public partial class frmPrintBill : Form
    {
        public frmPrintBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used only by the two check bill modes, which print this value as the Name parameter
        /// instead of reading a name from the database.
        /// </summary>
        private string _PayerName = string.Empty;
        public string PayerName
        {
            get { return _PayerName; }
            set { _PayerName = value; }
        }



        /// <summary>
        /// Passed unchanged into the Date parameter of the check bills; the other two modes read
        /// the date from the fetched header row.
        /// </summary>
        private string _Date = string.Empty;
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }


        /// <summary>
        /// Key of the reserve or order; every mode passes it to its data calls, and the check bill
        /// modes also print it as given.
        /// </summary>
        private string _Id = string.Empty;
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }


        /// <summary>
        /// Selects the branch in PrintBill and must be exactly ReserveBill, OrderBill,
        /// ReserveCheckBill or OrderCheckBill; any other value, including the empty default,
        /// matches no case and leaves the viewer without a report.
        /// </summary>
        private string _Mode = string.Empty;
        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        #region Function
        private void PrintBill()
        {
            // Shared formatter for the price parameters of the first two modes; it is created
            // before the switch, outside the try blocks.
            Utility obj = new Utility();

            switch (Mode)
            {
                case "ReserveBill":
                    try
                    {
                        // WaitCursor is set before the data calls and reset both at the end of the
                        // try block and in the catch, so a failure does not leave the busy cursor
                        // showing.
                        Cursor = Cursors.WaitCursor;

                        ConvertDigit CD = new ConvertDigit();
                        ReserveCRUD obj1 = new ReserveCRUD();
                        CrystalReport.rptReserveBill oRpt = new CrystalReport.rptReserveBill();
                        DataTable dt_ReportReserve = new DataTable();
                        DataTable dt_ReportReserveStuff = new DataTable();
                        DataTable dt_ReportReserveCheck = new DataTable();

                        long TPrice1 = 0, TPrice2 = 0, Cash = 0, Check = 0, Remain = 0, Discount = 0;

                        // Header data comes from ReportReserveBill and line items from
                        // ReportReserveStuffBill; only row 0 of the header is read, and an empty
                        // line item table makes the Rows[0] access below throw, which lands in the
                        // catch.
                        dt_ReportReserve = obj1.ReportReserveBill(Id);
                        dt_ReportReserveStuff = obj1.ReportReserveStuffBill(Id);

                        // Only the line item table is bound as data; every header value reaches
                        // the layout through parameters.
                        oRpt.SetDataSource(dt_ReportReserveStuff);

                        // Column 8 of the first line item decides whether both picture objects are
                        // hidden: an empty string from ToString, as a DBNull gives, or a
                        // zero-length byte array suppresses them, and any other bytes leave them
                        // shown.
                        if (dt_ReportReserveStuff.Rows[0][8].ToString() == "")
                        {
                            oRpt.Section1.ReportObjects["PicBill1"].ObjectFormat.EnableSuppress = true;
                            oRpt.Section1.ReportObjects["PicBill2"].ObjectFormat.EnableSuppress = true;
                        }
                        else
                        {
                            if (((Byte[])dt_ReportReserveStuff.Rows[0][8]).Length == 0)
                            {
                                oRpt.Section1.ReportObjects["PicBill1"].ObjectFormat.EnableSuppress = true;
                                oRpt.Section1.ReportObjects["PicBill2"].ObjectFormat.EnableSuppress = true;
                            }
                        }

                        // ReserveId, ReserveDate, PayerName and ReceptionName are each set to the
                        // same value under two numbered parameter names.
                        oRpt.SetParameterValue("ReserveId", dt_ReportReserve.Rows[0]["Id"].ToString());
                        oRpt.SetParameterValue("ReserveId2", dt_ReportReserve.Rows[0]["Id"].ToString());
                        oRpt.SetParameterValue("Name", dt_ReportReserve.Rows[0]["Name"].ToString());
                        oRpt.SetParameterValue("ReserveDate", dt_ReportReserve.Rows[0]["Date"].ToString());
                        oRpt.SetParameterValue("ReserveDate2", dt_ReportReserve.Rows[0]["Date"].ToString());
                        oRpt.SetParameterValue("CustomerGroup", dt_ReportReserve.Rows[0]["CustomerGroupName"].ToString());
                        oRpt.SetParameterValue("CityState", dt_ReportReserve.Rows[0]["CityState"].ToString());
                        oRpt.SetParameterValue("Tel", dt_ReportReserve.Rows[0]["Tel"].ToString());
                        oRpt.SetParameterValue("Address", dt_ReportReserve.Rows[0]["Address"].ToString());
                        oRpt.SetParameterValue("PayerName1", dt_ReportReserve.Rows[0]["PayerName"].ToString());
                        oRpt.SetParameterValue("PayerName2", dt_ReportReserve.Rows[0]["PayerName"].ToString());
                        oRpt.SetParameterValue("ReceptionName1", dt_ReportReserve.Rows[0]["ReceptionName"].ToString());
                        oRpt.SetParameterValue("ReceptionName2", dt_ReportReserve.Rows[0]["ReceptionName"].ToString());
                        oRpt.SetParameterValue("PayTypeName", dt_ReportReserve.Rows[0]["PayTypeName"].ToString());

                        // Column 6 holds each line total and column 5 its discount, as text with
                        // comma separators; commas are stripped before long.Parse, so "1,250,000"
                        // adds 1250000. A blank or non-numeric cell throws a FormatException.
                        for (int i = 0; i < dt_ReportReserveStuff.Rows.Count; i++)
                        {
                            TPrice1 = TPrice1 + long.Parse(dt_ReportReserveStuff.Rows[i][6].ToString().Replace(",", ""));
                            Discount = Discount + long.Parse(dt_ReportReserveStuff.Rows[i][5].ToString().Replace(",", ""));
                        }

                        // TotalPrice1 gets the figure from ThousandSeparator, TotalPrice2 the same
                        // sum passed through ConvertRaghamToHorof followed by the fixed suffix.
                        oRpt.SetParameterValue("TotalPrice1", obj.ThousandSeparator(TPrice1.ToString()));
                        oRpt.SetParameterValue("TotalPrice2", CD.ConvertRaghamToHorof(TPrice1) + " ریال");

                        // Price is parsed without stripping commas, unlike the line columns, so it
                        // must already be plain digits; it sets both the printed cash figure and
                        // the starting value of the paid total TPrice2.
                        Cash = long.Parse(dt_ReportReserve.Rows[0]["Price"].ToString());
                        oRpt.SetParameterValue("CashPrice", obj.ThousandSeparator(Cash.ToString()) + " ریال");
                        TPrice2 = long.Parse(dt_ReportReserve.Rows[0]["Price"].ToString());

                        // Pay types 2 and 3 add the check rows: column 6 of each check is added to
                        // both TPrice2 and Check. For any other pay type Check stays 0 and TPrice2
                        // equals the cash price.
                        if (dt_ReportReserve.Rows[0]["PayTypeId"].ToString() == "2" || dt_ReportReserve.Rows[0]["PayTypeId"].ToString() == "3")
                        {
                            dt_ReportReserveCheck = obj1.ReadReserveCheck(Id);
                            // A null result from ReadReserveCheck is treated as no checks.
                            if (dt_ReportReserveCheck != null)
                            {
                                for (int i = 0; i < dt_ReportReserveCheck.Rows.Count; i++)
                                {
                                    TPrice2 = TPrice2 + long.Parse(dt_ReportReserveCheck.Rows[i][6].ToString().Replace(",", ""));
                                    Check = Check + long.Parse(dt_ReportReserveCheck.Rows[i][6].ToString().Replace(",", ""));
                                }
                            }
                        }
                        oRpt.SetParameterValue("CheckPrice", obj.ThousandSeparator(Check.ToString()) + " ریال");

                        // The paid total is formatted once and reused for the three PrePrice
                        // parameters.
                        string Price = obj.ThousandSeparator(TPrice2.ToString());
                        oRpt.SetParameterValue("PrePrice1", Price + " ریال");
                        oRpt.SetParameterValue("PrePrice2", Price + " ریال");
                        oRpt.SetParameterValue("PrePrice3", Price + " ریال");

                        // Remain is the line total minus everything paid. Example: lines totalling
                        // 5000000 against 6000000 paid give -1000000, which is negated to 1000000
                        // and printed with the longer suffix that marks the negative case; zero or
                        // a positive remainder gets the plain suffix.
                        Remain = TPrice1 - TPrice2;

                        if (Remain < 0)
                        {
                            Remain = -1 * Remain;
                            oRpt.SetParameterValue("RemainPrice", obj.ThousandSeparator(Remain.ToString()) + " -  ریال می باشد .");
                        }
                        else
                        {
                            oRpt.SetParameterValue("RemainPrice", obj.ThousandSeparator(Remain.ToString()) + " ریال");
                        }

                        oRpt.SetParameterValue("PrePriceChar1", CD.ConvertRaghamToHorof(TPrice2) + " ریال");
                        oRpt.SetParameterValue("PrePriceChar2", CD.ConvertRaghamToHorof(TPrice2) + " ریال");
                        // The report is handed to the viewer only after all its parameters are
                        // set.
                        crvPrint.ReportSource = oRpt;

                        this.Text = "  پیش نمایش";

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(ex.Message);
                    }
                    break;

                // Follows the ReserveBill steps with the order tables, but the paid amount and
                // checks are treated differently, as noted below.
                case "OrderBill":
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        ConvertDigit CD = new ConvertDigit();
                        OrderCRUD obj1 = new OrderCRUD();
                        CrystalReport.rptOrderBill oRpt = new CrystalReport.rptOrderBill();
                        DataTable dt_ReportOrder = new DataTable();
                        DataTable dt_ReportOrderStuff = new DataTable();
                        DataTable dt_ReportOrderCheck = new DataTable();

                        long TPrice1 = 0, TPrice2 = 0, Cash = 0, Check = 0, Remain = 0, Discount = 0;

                        dt_ReportOrder = obj1.ReportOrderBill(Id);
                        dt_ReportOrderStuff = obj1.ReportOrderStuffBill(Id);

                        oRpt.SetDataSource(dt_ReportOrderStuff);

                        // Only PicBill1 is hidden here, using the same empty-or-zero-length rule
                        // on column 8 of the first line item.
                        if (dt_ReportOrderStuff.Rows[0][8].ToString() == "")
                        {
                            oRpt.Section1.ReportObjects["PicBill1"].ObjectFormat.EnableSuppress = true;
                        }
                        else
                        {
                            if (((Byte[])dt_ReportOrderStuff.Rows[0][8]).Length == 0) oRpt.Section1.ReportObjects["PicBill1"].ObjectFormat.EnableSuppress = true;
                        }

                        oRpt.SetParameterValue("OrderId", dt_ReportOrder.Rows[0]["Id"].ToString());
                        oRpt.SetParameterValue("Date", dt_ReportOrder.Rows[0]["Date"].ToString());
                        oRpt.SetParameterValue("Name", dt_ReportOrder.Rows[0]["Name"].ToString());
                        oRpt.SetParameterValue("CustomerGroup", dt_ReportOrder.Rows[0]["CustomerGroup"].ToString());
                        oRpt.SetParameterValue("Tel", dt_ReportOrder.Rows[0]["Tel"].ToString());
                        oRpt.SetParameterValue("Cell", dt_ReportOrder.Rows[0]["Cell"].ToString());
                        oRpt.SetParameterValue("Address", dt_ReportOrder.Rows[0]["Address"].ToString());
                        oRpt.SetParameterValue("CityState", dt_ReportOrder.Rows[0]["CityState"].ToString());

                        for (int i = 0; i < dt_ReportOrderStuff.Rows.Count; i++)
                        {
                            TPrice1 = TPrice1 + long.Parse(dt_ReportOrderStuff.Rows[i][6].ToString().Replace(",", ""));
                            Discount = Discount + long.Parse(dt_ReportOrderStuff.Rows[i][5].ToString().Replace(",", ""));
                        }

                        oRpt.SetParameterValue("TotalPrice1", obj.ThousandSeparator(TPrice1.ToString()));
                        oRpt.SetParameterValue("TotalPrice2", CD.ConvertRaghamToHorof(TPrice1) + " ریال");
                        // The summed discount is printed with the fixed suffix.
                        oRpt.SetParameterValue("Discount", obj.ThousandSeparator(Discount.ToString()) + " ریال");

                        // Cash is printed, but unlike the reserve branch it is not added to
                        // TPrice2.
                        Cash = long.Parse(dt_ReportOrder.Rows[0]["Price"].ToString());
                        oRpt.SetParameterValue("CashPrice", obj.ThousandSeparator(Cash.ToString()) + " ریال");

                        // TPrice2 stays 0 unless the order carries a ReserveId, in which case it
                        // becomes that reserve's ReservePrice, parsed as plain digits.
                        if (dt_ReportOrder.Rows[0]["ReserveId"].ToString() != "")
                            TPrice2 = long.Parse(dt_ReportOrder.Rows[0]["ReservePrice"].ToString());

                        // For pay types 2 and 3 the check amounts are summed into Check only; they
                        // do not reduce the remainder.
                        if (dt_ReportOrder.Rows[0]["PayTypeId"].ToString() == "2" || dt_ReportOrder.Rows[0]["PayTypeId"].ToString() == "3")
                        {
                            dt_ReportOrderCheck = obj1.ReadOrderCheck(Id);
                            if (dt_ReportOrderCheck != null)
                            {
                                for (int i = 0; i < dt_ReportOrderCheck.Rows.Count; i++)
                                {
                                    Check = Check + long.Parse(dt_ReportOrderCheck.Rows[i][6].ToString().Replace(",", ""));
                                }
                            }
                        }
                        oRpt.SetParameterValue("CheckPrice", obj.ThousandSeparator(Check.ToString()) + " ریال");

                        oRpt.SetParameterValue("PrePrice", obj.ThousandSeparator(TPrice2.ToString()) + " ریال");

                        // The remainder subtracts only the reserve price; in this branch the
                        // non-negative case also ends with the longer suffix.
                        Remain = TPrice1 - TPrice2;

                        if (Remain < 0)
                        {
                            Remain = -1 * Remain;
                            oRpt.SetParameterValue("RemainPrice", obj.ThousandSeparator(Remain.ToString()) + " -  ریال می باشد .");
                        }
                        else
                        {
                            oRpt.SetParameterValue("RemainPrice", obj.ThousandSeparator(Remain.ToString()) + " ریال می باشد .");
                        }
                        crvPrint.ReportSource = oRpt;

                        this.Text = "  پیش نمایش";

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(ex.Message);
                    }
                    break;

                // The check bill modes compute no totals: the check rows are the data source,
                // Count is their row count, and Id, Date and PayerName come from the form's
                // properties rather than the database.
                case "ReserveCheckBill":
                    try
                    {
                        ReserveCRUD obj1 = new ReserveCRUD();
                        CrystalReport.rptReserveCheckBill oRpt = new CrystalReport.rptReserveCheckBill();
                        DataTable dt_ReportReserveCheck = new DataTable();

                        dt_ReportReserveCheck = obj1.ReportReserveCheckBill(Id);

                        oRpt.SetDataSource(dt_ReportReserveCheck);

                        oRpt.SetParameterValue("Count", dt_ReportReserveCheck.Rows.Count);
                        oRpt.SetParameterValue("ReserveId", Id);
                        oRpt.SetParameterValue("Date", Date);
                        oRpt.SetParameterValue("Name", PayerName);
                        crvPrint.ReportSource = oRpt;

                        this.Text = "  پیش نمایش";

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;

                // Mirrors ReserveCheckBill with OrderCRUD and rptOrderCheckBill, setting OrderId
                // in place of ReserveId.
                case "OrderCheckBill":
                    try
                    {
                        OrderCRUD obj1 = new OrderCRUD();
                        CrystalReport.rptOrderCheckBill oRpt = new CrystalReport.rptOrderCheckBill();
                        DataTable dt_ReportOrderCheck = new DataTable();

                        dt_ReportOrderCheck = obj1.ReportOrderCheckBill(Id);

                        oRpt.SetDataSource(dt_ReportOrderCheck);

                        oRpt.SetParameterValue("Count", dt_ReportOrderCheck.Rows.Count);
                        oRpt.SetParameterValue("OrderId", Id);
                        oRpt.SetParameterValue("Date", Date);
                        oRpt.SetParameterValue("Name", PayerName);
                        crvPrint.ReportSource = oRpt;

                        this.Text = "  پیش نمایش";

                        Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    break;



            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Because the report is built on Load, Mode, Id, Date and PayerName have to be set between
        /// constructing the form and showing it.
        /// </summary>
        private void frmPrintBill_Load(object sender, EventArgs e)
        {
            PrintBill();
        }


        #endregion

    }
}
