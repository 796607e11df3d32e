using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BriveRio.CrystalReport
{
	/// <summary>
	/// Typed wrapper around the embedded report rptOrderCheckBill.rpt. frmPrintBill sets its data source and the parameters Count, OrderId, Date and Name.
	/// </summary>
	public class rptOrderCheckBill : ReportClass
	{
		public rptOrderCheckBill() {}

		public override string ResourceName
		{
			get
			{
				return "rptOrderCheckBill.rpt";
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
				return "BriveRio.CrystalReport.rptOrderCheckBill.rpt";
			}
			set
			{
				// Do nothing...
			}
		}
	}
}
