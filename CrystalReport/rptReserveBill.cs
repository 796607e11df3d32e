using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BriveRio.CrystalReport
{
	/// <summary>
	/// Typed wrapper around the embedded report rptReserveBill.rpt. frmPrintBill hides its pictures in Section1 and sets its parameters by name.
	/// </summary>
	public class rptReserveBill : ReportClass
	{
		public rptReserveBill() {}

		public override string ResourceName
		{
			get
			{
				return "rptReserveBill.rpt";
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
				return "BriveRio.CrystalReport.rptReserveBill.rpt";
			}
			set
			{
				// Do nothing...
			}
		}

		/// <summary>
		/// Access the Section Fields of the Section Section1 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
	}
}
