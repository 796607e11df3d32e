/*
 * Builds a printable column report inside a Crystal Reports viewer, using one of several fixed
 * table layouts picked by Mode. On load, the chosen mode fills four parallel arrays (SQL
 * expression, header text, width, default check) and copies them into the dgvColumns grid, where
 * the user can tick columns and edit widths. The form then renders once through btnShow_Click.
 * Each render reads the grid through CreateQueryAndParameters, which builds the SELECT text into
 * QueryReport and records the checked widths and count. It then lays the matching report objects
 * out from right to left, loads rows with FillDataSet and swaps the new document into the viewer.
 * Mode and ConditionQuery must be set before the form loads.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BriveRio.BLL.Entity;
using BriveRio.CrystalReport;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace BriveRio.UIL
{
    public partial class frmPrintReport : Form
    {

        /// <summary>
        /// Key that selects the table layout in frmPrintReport_Load. A value matching no case
        /// leaves the grid with no rows, so the first render only shows the no-column message.
        /// </summary>
        private string _Mode = string.Empty;
        /// <summary>
        /// SQL text appended as-is after the FROM table expression, so it must be empty or a clause
        /// that may follow it, such as a WHERE filter on the joined tables.
        /// </summary>
        private string _ConditionQuery = string.Empty;
        /// <summary>
        /// Number of ColN parameters that always get a value; CreateQueryAndParameters pads the
        /// unchecked slots up to this count with empty strings. It is set to 20 in the Load handler
        /// just before the first render.
        /// </summary>
        private int ColQuantity = 0;
        /// <summary>
        /// FROM expression for the mode: either one table or an INNER JOIN chain whose table names
        /// the column expressions refer to.
        /// </summary>
        private string TableName = string.Empty;
        /// <summary>
        /// SELECT text from the latest CreateQueryAndParameters call. FillDataSet reads it, so it
        /// must be assigned before data is loaded.
        /// </summary>
        private string QueryReport = string.Empty;
        /// <summary>
        /// SQL expressions, one per selectable column. Index i here matches index i in
        /// PersianColumnName, ColumnsWidth and CheckBoxValue, and FillDataGridView relies on all
        /// four having the same length.
        /// </summary>
        private string[] QueryColumnName;
        private string[] PersianColumnName;
        /// <summary>
        /// Default widths as numeric strings in report layout units; the user can later edit them
        /// in the grid's width column.
        /// </summary>
        private string[] ColumnsWidth;
        /// <summary>
        /// Widths of the checked rows only, in grid order, rebuilt by each CreateQueryAndParameters
        /// call. Entry k-1 belongs to the report objects Colk and Columnk.
        /// </summary>
        private ArrayList CheckedColumnsWidth=new ArrayList();
        /// <summary>
        /// A value of 1 pre-checks the column in the grid; any other value leaves it unchecked.
        /// </summary>
        private int[] CheckBoxValue;
        /// <summary>
        /// How many rows were checked in the last CreateQueryAndParameters call. It numbers the
        /// ColumnN aliases and bounds the layout loop in btnShow_Click.
        /// </summary>
        private int CheckedColQuantity;

        /// <summary>
        /// Only builds the designer controls; the grid columns and their contents are added later
        /// in frmPrintReport_Load.
        /// </summary>
        public frmPrintReport()
        {
            InitializeComponent();
        }

        public string ConditionQuery
        {
            get { return this._ConditionQuery; }
            set { this._ConditionQuery = value; }

        }

        public string Mode
        {
            set { this._Mode = value; }
            get { return this._Mode; }
        }

        /// <summary>
        /// Adds the grid's four columns, seeds the date pickers from StaticVariable.SystemDate,
        /// loads the mode's layout and renders once. The column order matters: elsewhere, cell
        /// indexes 0 to 3 mean check, header, SQL expression and width.
        /// </summary>
        private void frmPrintReport_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // Index 0: the check box whose bool value decides whether a column is printed.
            DataGridViewColumn col = new DataGridViewColumn();
            col.HeaderText = "";
            col.Name = "ColCheckBox";
            col.CellTemplate = new DataGridViewCheckBoxCell();
            this.dgvColumns.Columns.Add(col);

            DataGridViewColumn col2 = new DataGridViewColumn();
            col2.HeaderText = "نام ستون";
            col2.Name = "ColPersianName";
            col2.CellTemplate = new DataGridViewTextBoxCell();
            this.dgvColumns.Columns.Add(col2);

            // Index 2 holds the SQL expression. It is hidden because it is only read back when the
            // query is built.
            DataGridViewColumn col3 = new DataGridViewColumn();
            col3.Name = "ColEnglishName";
            col3.Visible = false;
            col3.CellTemplate = new DataGridViewTextBoxCell();
            this.dgvColumns.Columns.Add(col3);

            // Index 3 is the only column whose editing control gets NumericCell_KeyDown, through
            // dgvColumns_EditingControlShowing.
            DataGridViewColumn col4 = new DataGridViewColumn();
            col4.HeaderText = "اندازه ستون";
            col4.Name = "ColWidth";
            col4.CellTemplate = new DataGridViewTextBoxCell();
            this.dgvColumns.Columns.Add(col4);

            this.dgvColumns.Columns[0].Width = 25;
            this.dgvColumns.Columns[1].Width = 150;
            // SystemDate is split on '/' into year, month and day. Each part must parse as a
            // decimal and fall inside its picker range (year 1300 to 2000, month 1 to 12, day 1 to
            // 31), otherwise setting Value throws.
            string[] DateArrays = StaticVariable.SystemDate.Split('/');
            nudDay.Value = decimal.Parse(DateArrays[2]);
            nudMonth.Value = decimal.Parse(DateArrays[1]);
            nudYear.Value = decimal.Parse(DateArrays[0]);

            // Each case fills the four parallel arrays and TableName, sets the default orientation
            // and title, and adds the grid rows. The arrays must be assigned before
            // FillDataGridView reads them.
            switch (Mode)
            {
                #region UserMode

                case "User":
                    // The highest Id gets row number 1, and the number is cast to nvarchar(30).
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblUser.Id Desc) AS nvarchar(30))",
                                              "dbo.tblUser.Name","dbo.tblUser.Username","dbo.tblUserStatus.Name","dbo.tblUser.Comment" };
                    PersianColumnName = new[] { "ردیف", "نام کاربر", "کلمه کاربری", "وضعیت", "توضیحات" };
                    ColumnsWidth = new[] { "900", "2000", "1500", "1000", "4000" };
                    // All five User columns start checked. In portrait, widths 900, 2000, 1500,
                    // 1000 and 4000 each also take a 160-unit gap, which leaves the layout loop
                    // 345 units to spare from 10545.
                    CheckBoxValue = new[] { 1, 1, 1, 1, 1 };
                    TableName = "dbo.tblUser INNER JOIN dbo.tblUserStatus ON dbo.tblUser.UserStatusId = dbo.tblUserStatus.Id";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست کاربران";
                    break;

                #endregion

                #region CityStateMode

                case "CityState":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblCityState.Id Desc) AS nvarchar(30))", "dbo.tblCityState.Name" };
                    PersianColumnName = new[] { "ردیف", "نام منطقه" };
                    ColumnsWidth = new[] { "900", "2000" };
                    CheckBoxValue = new[] { 1, 1 };
                    TableName = "dbo.tblCityState";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست مناطق شهری";
                    break;

                #endregion

                #region CrTypeMode

                case "CrType":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblCrType.Id Desc) AS nvarchar(30))", "dbo.tblCrType.Name", 
                                              "dbo.tblCrType.Comment" };
                    PersianColumnName = new[] { "ردیف", "نحوه ارتباط", "توضیحات" };
                    ColumnsWidth = new[] { "900", "3000", "4000" };
                    CheckBoxValue = new[] { 1, 1, 1 };
                    TableName = "dbo.tblCrType";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست نحوه ارتباط با مشتری";
                    break;
                #endregion

                #region RelationshipWayMode 

                case "RelationshipWay":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblRelationshipWay.Id Desc) AS nvarchar(30))", "dbo.tblRelationshipWay.Name", 
                                              "dbo.tblRelationshipWay.StartDate", "dbo.tblRelationshipWay.EndDate","dbo.tblRelationshipWay.Address","dbo.tblRelationshipWay.Comment" };
                    PersianColumnName = new[] { "ردیف", "نام", "تاریخ شروع", "تاریخ پایان","آدرس","توضیحات" };
                    ColumnsWidth = new[] { "900", "2000", "1200", "1200","4000","3000" };
                    // The Comment column starts unchecked.
                    CheckBoxValue = new[] { 1, 1, 1, 1,1,0 };
                    TableName = "dbo.tblRelationshipWay";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست نحوه آشنایی مشتریان";
                    break;
                #endregion

                #region CustomerGroupMode

                case "CustomerGroup":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblCustomerGroup.Id Desc) AS nvarchar(30))", "dbo.tblCustomerGroup.Name", 
                                              "dbo.tblCustomerGroup.Comment" };
                    PersianColumnName = new[] { "ردیف", "نام گروه", "توضیحات" };
                    ColumnsWidth = new[] { "900", "3000", "5000" };
                    CheckBoxValue = new[] { 1, 1, 1 };
                    TableName = "dbo.tblCustomerGroup";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست گروه مشتریان";
                    break;
                #endregion

                #region StuffGroupMode

                case "StuffGroup":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblStuffGroup.Id Desc) AS nvarchar(30))", "dbo.tblStuffGroup.Name", 
                                              "dbo.tblStuffGroup.Comment" };
                    PersianColumnName = new[] { "ردیف", "نام گروه کالا", "توضیحات" };
                    ColumnsWidth = new[] { "900", "3000", "5000" };
                    CheckBoxValue = new[] { 1, 1, 1 };
                    TableName = "dbo.tblStuffGroup";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست گروه کالا";
                    break;
                #endregion

                #region StuffMode

                case "Stuff":
                    // Each '$' in Feature is replaced by ', ' in SQL, so the stored value prints
                    // as comma-separated text.
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblStuff.Id Desc) AS nvarchar(30))", "dbo.tblStuff.Name", 
                                              "dbo.tblStuffGroup.Name", "REPLACE(dbo.tblStuff.Feature,'$',', ')", 
                                              "dbo.tblStuff.Comment" };
                    PersianColumnName = new[] { "ردیف", "نام کالا", "گروه کالا", "ویژگی ها", "توضیحات" };
                    ColumnsWidth = new[] { "900", "3000", "2000", "4000", "3000" };
                    CheckBoxValue = new[] { 1, 1, 1, 1, 0 };
                    TableName =
                        "dbo.tblStuff INNER JOIN dbo.tblStuffGroup ON dbo.tblStuff.StuffGroupId = dbo.tblStuffGroup.Id";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست کالا";
                    break;
                #endregion

                #region ReminderMode

                case "Reminder":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblReminder.Id Desc) AS nvarchar(30))", "dbo.tblReminder.Name", 
                                              "dbo.tblReminder.Date", "dbo.tblReminder.Comment" };
                    PersianColumnName = new[] { "ردیف", "موضوع", "تاریخ", "توضیحات" };
                    ColumnsWidth = new[] { "900", "4000", "1200", "3000" };
                    CheckBoxValue = new[] { 1, 1, 1, 1 };
                    TableName = "dbo.tblReminder";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست یادآوری ها";
                    break;
                #endregion

                #region ReminderForAdminMode

                case "ReminderForAdmin":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblReminder.Id Desc) AS nvarchar(30))", 
                                              "dbo.tblReminder.Name", "dbo.tblReminder.Date",
                                              "dbo.tblUser.Name", "dbo.tblReminder.Comment" };
                    PersianColumnName = new[] { "ردیف", "موضوع", "تاریخ", "ایجاد کننده", "توضیحات" };
                    ColumnsWidth = new[] { "900", "4000", "1200", "2000", "3000" };
                    CheckBoxValue = new[] { 1, 1, 1, 1, 0 };
                    TableName =
                        "dbo.tblReminder INNER JOIN dbo.tblUser ON dbo.tblReminder.UserId = dbo.tblUser.Id";
                    rdoPortrait.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست یادآوری ها";
                    break;
                #endregion

                #region ReserveMode

                case "Reserve":
                    // The second expression prints the reserve Id itself as text, separate from
                    // the row number.
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblReserve.Id Desc) AS nvarchar(30))", 
                                              "CAST(dbo.tblReserve.Id AS nvarchar(50))", "dbo.tblCustomer.Name", 
                                              "dbo.tblReserve.Date", "dbo.tblCustomerGroup.Name", 
                                              "dbo.tblCityState.Name",
                                              "dbo.tblPayType.Name", "dbo.tblResultReserve.Name", 
                                              "dbo.tblReserve.PayerName", "dbo.tblReserve.ReceptionName" };
                    PersianColumnName = new[] { "ردیف", "کد رزرو", "نام و نام خانوادگی", "تاریخ", "گروه مشتریان", 
                                                "منطقه شهری", "نحوه پرداخت", 
                                                "نتیجه رزرو", "پرداخت کننده", "دریافت کننده" };
                    ColumnsWidth = new[] { "900", "700", "2500", "1200", "2500", "2000", "2000", "2000", "2500", "2500" };
                    // PayerName and ReceptionName start unchecked. The eight checked widths plus
                    // their gaps use 15080 of the 15495 landscape units, so ticking either
                    // 2500-wide column drives the edge below zero and gives a size error.
                    CheckBoxValue = new[] { 1, 1, 1, 1, 1, 1, 1, 1, 0, 0 };
                    TableName =
                        "dbo.tblReserve INNER JOIN dbo.tblCustomer ON dbo.tblReserve.CustomerId = dbo.tblCustomer.Id " +
                        "INNER JOIN dbo.tblResultReserve ON dbo.tblReserve.ResultReserveId = dbo.tblResultReserve.Id " +
                        "INNER JOIN dbo.tblPayType ON dbo.tblReserve.PayTypeId = dbo.tblPayType.Id " +
                        "INNER JOIN dbo.tblCustomerGroup ON dbo.tblCustomer.CustomerGroupId = dbo.tblCustomerGroup.Id " +
                        "INNER JOIN dbo.tblCityState ON dbo.tblCustomer.CityStateId = dbo.tblCityState.Id";
                    // The wider layouts default to landscape; the user can switch orientation
                    // before pressing show.
                    rdoLandscape.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست رزرو سفارش";
                    break;
                #endregion

                #region OrderMode

                case "Order":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblOrder.Id Desc) AS nvarchar(30))", 
                                              "CAST(dbo.tblOrder.Id AS nvarchar(50))", "dbo.tblCustomer.Name", 
                                              "dbo.tblOrder.Date", "dbo.tblCustomerGroup.Name", 
                                              "dbo.tblCityState.Name",
                                              "dbo.tblPayType.Name" };
                    PersianColumnName = new[] { "ردیف", "کد سفارش", "نام و نام خانوادگی", "تاریخ", "گروه مشتریان", "منطقه شهری", "نحوه پرداخت" };
                    ColumnsWidth = new[] { "900", "1200", "2500", "1200", "2000", "1500", "1500" };
                    CheckBoxValue = new[] { 1, 1, 1, 1, 1, 1, 1 };
                    TableName =
                        "dbo.tblOrder INNER JOIN dbo.tblCustomer ON dbo.tblOrder.CustomerId = dbo.tblCustomer.Id " +
                        "INNER JOIN dbo.tblPayType ON dbo.tblOrder.PayTypeId = dbo.tblPayType.Id " +
                        "INNER JOIN dbo.tblCustomerGroup ON dbo.tblCustomer.CustomerGroupId = dbo.tblCustomerGroup.Id " +
                        "INNER JOIN dbo.tblCityState ON dbo.tblCustomer.CityStateId = dbo.tblCityState.Id";
                    rdoLandscape.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست سفارش";
                    break;
                #endregion

                #region CrMode

                case "Cr":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblCr.Id DESC) AS nvarchar(30))", 
                                              "dbo.tblCr.Subject", "dbo.tblCustomer.Name", 
                                              "dbo.tblCustomer.Tel", "dbo.tblCustomer.Address", "dbo.tblCustomerGroup.Name", 
                                              "dbo.tblCr.Date",
                                              "dbo.tblCrType.Name", "dbo.tblResultCr.Name", "dbo.tblCr.Comment" };
                    PersianColumnName = new[] { "ردیف", "موضوع", "نام و نام خانوادگی", "تلفن", "آدرس", "گروه مشتریان", 
                                                "تاریخ", 
                                                "نحوه ارتباط", "نتیجه ارتباط", "توضیحات" };
                    ColumnsWidth = new[] { "900", "2500", "2500", "1500", "3000", "2000", "1200", "2000", "2000", "3000" };
                    // Tel, Address and Comment start unchecked.
                    CheckBoxValue = new[] { 1, 1, 1, 0, 0, 1, 1, 1, 1, 0 };
                    TableName = "dbo.tblCr INNER JOIN dbo.tblCustomer ON dbo.tblCr.CustomerId = dbo.tblCustomer.Id " +
                                "INNER JOIN dbo.tblCustomerGroup ON dbo.tblCustomer.CustomerGroupId = dbo.tblCustomerGroup.Id " +
                                "INNER JOIN dbo.tblResultCr ON dbo.tblCr.ResultCrId = dbo.tblResultCr.Id " +
                                "INNER JOIN dbo.tblCrType ON dbo.tblCr.CrTypeId = dbo.tblCrType.Id";
                    rdoLandscape.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست ارتباط با مشتریان";
                    break;
                #endregion

                #region CustomerMode

                case "Customer":
                    QueryColumnName = new[] { "CAST(ROW_NUMBER() OVER(ORDER BY dbo.tblCustomer.Id DESC) AS nvarchar(30))", 
                                              "dbo.tblCustomer.Name", "dbo.tblCustomer.Tel", 
                                              "dbo.tblCustomer.Cell", "dbo.tblCustomer.BirthDate", 
                                              "dbo.tblCustomer.MarriageDate",
                                              "dbo.tblCustomer.Address", "dbo.tblCustomerGroup.Name", 
                                              "dbo.tblCityState.Name", "dbo.tblRelationshipWay.Name" };
                    PersianColumnName = new[] { "ردیف", "نام و نام خانوادگی", "تلفن", "موبایل", "تاریخ تولد", "تاریخ ازدواج", 
                                                "آدرس", 
                                                "گروه مشتریان", "منطقه شهری", "نحوه آشنایی" };
                    ColumnsWidth = new[] { "900", "2500", "1500", "1500", "1200", "1200", "5500", "2500", "2500", "2500" };
                    // The customer group, city state and relationship way names start unchecked.
                    CheckBoxValue = new[] { 1, 1, 1, 1, 1, 1, 1, 0, 0, 0 };
                    TableName = "dbo.tblCustomer INNER JOIN dbo.tblCityState ON dbo.tblCustomer.CityStateId = dbo.tblCityState.Id " +
                                "INNER JOIN dbo.tblCustomerGroup ON dbo.tblCustomer.CustomerGroupId = dbo.tblCustomerGroup.Id " +
                                "INNER JOIN dbo.tblRelationshipWay ON dbo.tblCustomer.RelationshipWayId = dbo.tblRelationshipWay.Id";
                    rdoLandscape.Checked = true;
                    FillDataGridView();
                    txtPrintTitle.Text = "لیست مشتریان";
                    break;
                #endregion
            };

            // Set after the switch and before the first render, because CreateQueryAndParameters
            // pads parameters up to this count.
            ColQuantity = 20;
            // Renders once with the defaults. The Load sender and arguments are passed on, and
            // btnShow_Click does not read them.
            btnShow_Click(sender, e);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends one grid row per array index. Rows are only ever added, so each call adds a
        /// further full set.
        /// </summary>
        private void FillDataGridView()
        {

            for (int i = 0; i < PersianColumnName.Length; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                this.dgvColumns.Rows.Add(row);
                // Each value goes into the row just added. The check cell receives a bool, which
                // CreateQueryAndParameters later reads back as the text True.
                dgvColumns.Rows[dgvColumns.Rows.Count - 1].Cells[0].Value = CheckBoxValue[i] == 1;
                dgvColumns.Rows[dgvColumns.Rows.Count - 1].Cells[1].Value = PersianColumnName[i];
                dgvColumns.Rows[dgvColumns.Rows.Count - 1].Cells[2].Value = QueryColumnName[i];
                dgvColumns.Rows[dgvColumns.Rows.Count - 1].Cells[3].Value = ColumnsWidth[i];
            }
        }

        /// <summary>
        /// Walks the grid in row order. Each checked row becomes a SELECT item aliased ColumnN and
        /// a report parameter ColN holding its header text, and its width is collected. For
        /// CityState with both rows checked, it returns Select &lt;row-number expression&gt; AS
        /// Column1, dbo.tblCityState.Name AS Column2 FROM dbo.tblCityState followed by
        /// ConditionQuery.
        /// </summary>
        private string CreateQueryAndParameters()
        {
            ReportDocument ReportCrystal = new ReportDocument();
            ParameterFields Parameter = new ParameterFields();
            // Cleared so that widths from an earlier render cannot shift the index-to-column
            // mapping.
            CheckedColumnsWidth.Clear();
            ParameterField ColParameter;
            ParameterDiscreteValue ColDiscrete;
            string Column = "Select ";
            CheckedColQuantity = 0;
            for (int i = 0; i < dgvColumns.Rows.Count; i++)
            {
                // A checked cell holds the bool true, whose text is True; the text 1 is also
                // accepted. The cell value must not be null here.
                if (dgvColumns.Rows[i].Cells[0].Value.ToString() == "1" || dgvColumns.Rows[i].Cells[0].Value.ToString() == "True")
                {
                    CheckedColQuantity = CheckedColQuantity + 1;
                    // Before the first item the text holds no alias yet, so no comma is added.
                    // From the second item on, the earlier ColumnN alias makes this check true.
                    if (Column.Contains("Column")) Column = Column.Insert(Column.Length, ", ");
                    // The alias number equals the count of checked rows so far, so aliases have no
                    // gaps: checking rows 0 and 2 yields Column1 and Column2.
                    Column = Column.Insert(Column.Length, dgvColumns.Rows[i].Cells[2].Value.ToString() + " AS Column" + CheckedColQuantity.ToString());
                    ColParameter = new ParameterField();
                    // Parameter ColN carries the header text shown above report field ColumnN.
                    ColParameter.Name = "Col" + CheckedColQuantity.ToString();
                    ColDiscrete = new ParameterDiscreteValue();
                    ColDiscrete.Value = dgvColumns.Rows[i].Cells[1].Value.ToString();
                    ColParameter.CurrentValues.Add(ColDiscrete);
                    Parameter.Add(ColParameter);
                    // An emptied width cell counts as 0 and is written back to the grid. Non-digit
                    // text would make int.Parse throw.
                    if (dgvColumns.Rows[i].Cells[3].Value == null)
                    {
                        dgvColumns.Rows[i].Cells[3].Value = "0";
                    }
                    CheckedColumnsWidth.Add(int.Parse(dgvColumns.Rows[i].Cells[3].Value.ToString()));
                }
            }

            // Gives every slot from CheckedColQuantity+1 up to ColQuantity an empty string. For
            // example, 3 checked columns with ColQuantity 20 pad Col4 to Col20. When more than
            // ColQuantity rows are checked, nothing is padded.
            for (int i = CheckedColQuantity; i < ColQuantity; i++)
            {
                ColParameter = new ParameterField();
                ColParameter.Name = "Col" + (i + 1).ToString();
                ColDiscrete = new ParameterDiscreteValue();
                ColDiscrete.Value = "";
                ColParameter.CurrentValues.Add(ColDiscrete);
                Parameter.Add(ColParameter);
            }
            // The parameter set goes to the viewer, not to the report document built in
            // btnShow_Click.
            crvPrint.ParameterFieldInfo = Parameter;
            // ConditionQuery follows the table expression after a single space.
            Column = Column + " FROM " + TableName + " " + ConditionQuery;
            ReportCrystal.Dispose();
            return Column;
        }
        
        /// <summary>
        /// Renders the report. It zero-pads day and month, builds the query and widths, picks the
        /// orientation and places columns right to left. It then binds data and parameters and
        /// replaces the viewer's document. It returns early with a message when nothing is checked
        /// or the columns do not fit.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            frmMessage frmMessage = new frmMessage();
            string Day;
            // Values 1 to 9 get a leading zero; for example, month 3 and day 7 make the date
            // parameter end in /03/07.
            if (nudDay.Value >= 1 && nudDay.Value <= 9) Day = "0" + nudDay.Value.ToString(); else Day = nudDay.Value.ToString();
            string Month;
            if (nudMonth.Value >= 1 && nudMonth.Value <= 9) Month = "0" + nudMonth.Value.ToString(); else Month = nudMonth.Value.ToString();
            // Must run before the layout loop, which reads the CheckedColQuantity and
            // CheckedColumnsWidth set here. It must also run before FillDataSet, which reads
            // QueryReport.
            QueryReport = CreateQueryAndParameters();
            int locationPortrait;
            BriveRio.CrystalReport.rptPrint Report;
            int CoulmnLocation;

            if (CheckedColQuantity == 0)
            {
                frmMessage.ErrorNoSelectColumn();
                Cursor = Cursors.Default;
            }
            else
            {
                Report = new rptPrint();
                // The starting right edge is 10545 units for portrait and 15495 for landscape. The
                // header box and line of the other orientation are suppressed, and the Date object
                // is moved to suit the page width.
                if (rdoPortrait.Checked)
                {
                    Report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    locationPortrait = 10545;
                    Report.Section2.ReportObjects["BoxLandscape"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["LineLandscape"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["Date"].Left = 8280;
                }
                else
                {
                    Report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                    locationPortrait = 15495;
                    Report.Section2.ReportObjects["BoxPortrait"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["LinePortrait"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["Date"].Left = 13320;
                    Report.Section2.ReportObjects["Title"].Width = 12000;
                }
                // Places Col1 (header) and Column1 (field) at the right edge and each later pair
                // further left, reserving the width plus 160 units per column. For example,
                // portrait widths 900 then 2000 put Col1 at 9485 and Col2 at 7325.
                for (CoulmnLocation = 1; CoulmnLocation <= CheckedColQuantity; CoulmnLocation++)
                {
                    Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Width = int.Parse(CheckedColumnsWidth[CoulmnLocation - 1].ToString());
                    Report.ReportDefinition.ReportObjects["Column" + CoulmnLocation.ToString()].Width = int.Parse(CheckedColumnsWidth[CoulmnLocation - 1].ToString());
                    locationPortrait = locationPortrait - (160 + Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Width);
                    // A negative edge means the checked widths exceed the page. A message is shown
                    // and the previous report stays in the viewer.
                    if (locationPortrait < 0)
                    {
                        frmMessage.ErrorSizeColumn();
                        Cursor = Cursors.Default;
                        return;
                    }
                    Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Left = locationPortrait;
                    Report.ReportDefinition.ReportObjects["Column" + CoulmnLocation.ToString()].Left = locationPortrait;
                }
                // Data is bound under the table name dtPrint; FillDataSet returns null when the
                // query fails.
                Report.SetDataSource(FillDataSet("dtPrint"));
                Report.SetParameterValue("Title", txtPrintTitle.Text.Trim());
                // The date text is year/month/day, with month and day padded to two digits.
                Report.SetParameterValue("Date", nudYear.Value.ToString() + "/" + Month + "/" + Day);
                // The old document is kept until the new one is assigned and only then disposed,
                // so the viewer never points at a disposed report.
                ReportDocument Previous = crvPrint.ReportSource as ReportDocument;
                crvPrint.ReportSource = Report;
                if (Previous != null) Previous.Dispose();
                crvPrint.ShowExportButton = false;
                crvPrint.ShowRefreshButton = false;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs QueryReport against StaticVariable.DataSource and returns the table named
        /// DataTableName. The adapter opens and closes the connection itself during Fill.
        /// </summary>
        private DataTable FillDataSet(string DataTableName)
        {
            frmMessage frm = new frmMessage();
            try
            {
                SqlConnection Cn = new SqlConnection(StaticVariable.DataSource);
                SqlDataAdapter Da = new SqlDataAdapter(QueryReport, Cn);
                DataSet Ds = new DataSet();
                Da.Fill(Ds, DataTableName);
                return Ds.Tables[DataTableName];
            }
            catch (Exception ex)
            {
                // A syntax error near FROM is what the server reports for a SELECT with no items,
                // so it is shown as the no-column message. Any other error shows its own text, and
                // the method returns null.
                if (ex.Message.Contains("Incorrect syntax near the keyword 'FROM'")) frm.ErrorNoSelectColumn(); else MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The grid can reuse an editing control across cells, so the handler is removed first.
        /// This stops it stacking up and keeps it off other columns; it is added back only for the
        /// width column at index 3.
        /// </summary>
        private void dgvColumns_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyDown -= NumericCell_KeyDown;
            if (dgvColumns.CurrentCell.ColumnIndex == 3)
            {
                e.Control.KeyDown += NumericCell_KeyDown;
            }
        }

        /// <summary>
        /// Suppresses every key except the top-row digits 0 to 9, Backspace, Delete and the left
        /// and right arrows, so typed width text holds only digits. Numeric keypad digits are
        /// suppressed as well.
        /// </summary>
        private void NumericCell_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Performs the same render as btnShow_Click step for step. The only difference is that it
        /// sets the viewer's button flags before the document swap rather than after it.
        /// </summary>
        void ShowReport()
        {
            Cursor = Cursors.WaitCursor;
            frmMessage frmMessage = new frmMessage();
            string Day;
            if (nudDay.Value >= 1 && nudDay.Value <= 9) Day = "0" + nudDay.Value.ToString(); else Day = nudDay.Value.ToString();
            string Month;
            if (nudMonth.Value >= 1 && nudMonth.Value <= 9) Month = "0" + nudMonth.Value.ToString(); else Month = nudMonth.Value.ToString();
            QueryReport = CreateQueryAndParameters();
            int locationPortrait;
            BriveRio.CrystalReport.rptPrint Report;
            int CoulmnLocation;

            if (CheckedColQuantity == 0)
            {
                frmMessage.ErrorNoSelectColumn();
                Cursor = Cursors.Default;
            }
            else
            {
                Report = new rptPrint();
                if (rdoPortrait.Checked)
                {
                    Report.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    locationPortrait = 10545;
                    Report.Section2.ReportObjects["BoxLandscape"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["LineLandscape"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["Date"].Left = 8280;
                }
                else
                {
                    Report.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                    locationPortrait = 15495;
                    Report.Section2.ReportObjects["BoxPortrait"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["LinePortrait"].ObjectFormat.EnableSuppress = true;
                    Report.Section2.ReportObjects["Date"].Left = 13320;
                    Report.Section2.ReportObjects["Title"].Width = 12000;
                }
                for (CoulmnLocation = 1; CoulmnLocation <= CheckedColQuantity; CoulmnLocation++)
                {
                    Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Width = int.Parse(CheckedColumnsWidth[CoulmnLocation - 1].ToString());
                    Report.ReportDefinition.ReportObjects["Column" + CoulmnLocation.ToString()].Width = int.Parse(CheckedColumnsWidth[CoulmnLocation - 1].ToString());
                    locationPortrait = locationPortrait - (160 + Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Width);
                    if (locationPortrait < 0)
                    {
                        frmMessage.ErrorSizeColumn();
                        Cursor = Cursors.Default;
                        return;
                    }
                    Report.ReportDefinition.ReportObjects["Col" + CoulmnLocation.ToString()].Left = locationPortrait;
                    Report.ReportDefinition.ReportObjects["Column" + CoulmnLocation.ToString()].Left = locationPortrait;
                }
                Report.SetDataSource(FillDataSet("dtPrint"));
                Report.SetParameterValue("Title", txtPrintTitle.Text.Trim());
                Report.SetParameterValue("Date", nudYear.Value.ToString() + "/" + Month + "/" + Day);
                crvPrint.ShowRefreshButton = false;
                crvPrint.ShowExportButton = false;
                ReportDocument Previous = crvPrint.ReportSource as ReportDocument;
                crvPrint.ReportSource = Report;
                if (Previous != null) Previous.Dispose();
                Cursor = Cursors.Default;
            }
        }
    }
}
