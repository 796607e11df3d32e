// Stand-in for Crystal Reports' viewer control (CrystalDecisions.Windows.Forms), which no package
// registry serves. It draws no layout: it lists the report's parameter values (its own, and those
// given through ParameterFieldInfo) and its data rows in two grids.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView dgvParameters = new DataGridView();
        private readonly DataGridView dgvRows = new DataGridView();
        private object reportSource;
        private ParameterFields parameterFieldInfo;

        public CrystalReportViewer()
        {
            foreach (DataGridView grid in new[] { dgvParameters, dgvRows })
            {
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            dgvParameters.Name = "dgvParameters";
            dgvParameters.Dock = DockStyle.Top;
            dgvParameters.Height = 150;
            dgvParameters.Columns.Add("Parameter", "Parameter");
            dgvParameters.Columns.Add("Value", "Value");
            dgvRows.Name = "dgvRows";
            dgvRows.Dock = DockStyle.Fill;
            Controls.Add(dgvRows);
            Controls.Add(dgvParameters);
        }

        /// <summary>
        /// These settings are only stored. The real viewer uses them to show or hide its toolbar
        /// buttons, group tree and status bar, and to filter records by formula; this stub does
        /// nothing with them.
        /// </summary>
        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayStatusBar { get; set; }
        public string SelectionFormula { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; ShowReport(); }
        }

        public ParameterFields ParameterFieldInfo
        {
            get { return parameterFieldInfo; }
            set { parameterFieldInfo = value; ShowReport(); }
        }

        private void ShowReport()
        {
            dgvParameters.Rows.Clear();
            ReportDocument report = reportSource as ReportDocument;
            dgvRows.DataSource = report == null ? null : report.DataSource;
            if (report == null) return;
            foreach (ParameterField field in report.DataDefinition.ParameterFields)
            {
                ParameterField given = parameterFieldInfo == null ? null : parameterFieldInfo.Find(f => f.Name == field.Name);
                ParameterValues values = given != null && given.CurrentValues.Count > 0 ? given.CurrentValues : field.CurrentValues;
                object value = values.Count > 0 ? ((ParameterDiscreteValue)values[0]).Value : null;
                dgvParameters.Rows.Add(field.Name, value);
            }
        }
    }
}
