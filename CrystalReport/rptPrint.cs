using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BriveRio.CrystalReport
{
	/// <summary>
	/// Typed wrapper around the embedded report rptPrint.rpt. frmPrintReport lays out its Col and Column objects and sets the parameters Title, Date and Col1 to Col20.
	/// </summary>
	public class rptPrint : ReportClass
	{
		public rptPrint() {}

		public override string ResourceName
		{
			get
			{
				return "rptPrint.rpt";
			}
			set
			{
				// Do nothing...
			}
		}

		public override bool NewGenerator
		{
			get
			{
				return true;
			}
			set
			{
				// Do nothing...
			}
		}

		public override string FullResourceName
		{
			get
			{
				return "BriveRio.CrystalReport.rptPrint.rpt";
			}
			set
			{
				// Do nothing...
			}
		}

		/// <summary>
		/// Access the Section Fields of the Section Section2 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
	}
}
