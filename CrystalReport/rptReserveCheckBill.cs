/*
 * Wraps two embedded Crystal Reports layouts, a reserve check bill and an order bill, as typed
 * ReportClass subclasses, plus a cacheable component that builds the reserve check bill for a
 * ReportSource. Each report class names its embedded .rpt resource and exposes its sections and
 * parameter fields purely by position, so every accessor depends on the order those items have in
 * the report definition. The bill preview form creates the two report classes directly, binds a
 * DataTable with SetDataSource and then fills parameters by name rather than through these
 * accessors. The cached component keeps no state of its own and builds a new report each time it
 * is asked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BriveRio.CrystalReport
{
	/// <summary>
	/// Typed wrapper for the reserve check bill layout; frmPrintBill binds the check rows to it and
	/// sets its Count, ReserveId, Date and Name parameters by name.
	/// </summary>
	public class rptReserveCheckBill : ReportClass
	{
		/// <summary>
		/// Takes no arguments; everything the class configures comes from the overridden properties
		/// below.
		/// </summary>
		public rptReserveCheckBill() {}

		/// <summary>
		/// Short resource name of the embedded layout; the setter discards any assigned value, so
		/// the name is fixed for this class.
		/// </summary>
		public override string ResourceName
		{
			get	
			{
				return "rptReserveCheckBill.rpt";
			}
			set
			{
				// Do nothing...
			}
		}

		/// <summary>
		/// Fixed at true; as with the other overridden properties, assignments are ignored.
		/// </summary>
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

		/// <summary>
		/// Namespace-qualified name of the embedded .rpt; it has to stay in step with where the
		/// layout is embedded, so renaming the namespace, folder or file without updating this
		/// string leaves the class pointing at a resource that does not exist.
		/// </summary>
		public override string FullResourceName
		{
			get	
			{
				return "BriveRio.CrystalReport.rptReserveCheckBill.rpt";
			}
			set
			{
				// Do nothing...
			}
		}
				
				
		#region Section





		#region "Sections"
		/// <summary>
		/// Access the Section Fields of the Section Section1 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Sections are looked up by index, 0 for Section1 through 4 for Section5, so adding,
			// removing or reordering sections in the layout changes what each of these properties
			// returns.
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		#endregion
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
		
		
		#region "Sections"
		/// <summary>
		/// Access the Section Fields of the Section Section3 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		#endregion
		/// <summary>
		/// Access the Section Fields of the Section Section4 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		/// <summary>
		/// Access the Section Fields of the Section Section5 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		#endregion


		#region "ParameterFields"
		/// <summary>
		/// Parameter accessors index ParameterFields by position: ReserveId is 0, Date 1, Count 2
		/// and Name 3. The form sets these same four parameters by name, so callers that use the
		/// names depend only on the names matching the layout, while these getters also rely on the
		/// order.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_ReserveId
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		#endregion
		
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Date
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Count
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		#endregion
		
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Name
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		#endregion
		
	}

	///<summary>
	///This is a cachable version of the report class that can be used by the ReportSource object.
	///</summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedrptReserveCheckBill : Component, CrystalDecisions.ReportSource.ICachedReport
	{
		/// <summary>
		/// Needs no setup; each report is built later in CreateReport.
		/// </summary>
		public CachedrptReserveCheckBill()
		{
		}

		/// <summary>
		/// Declares the report as cacheable; the value is fixed at true and any assignment is
		/// dropped.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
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

		/// <summary>
		/// Fixed at false; assignments are ignored.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// Do nothing...
			}
		}

		/// <summary>
		/// Returns the library's default timeout constant; an assigned value is dropped, so the
		/// timeout cannot be changed through this property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// Do nothing...
			}
		}

		/// <summary>
		/// Each call builds a new rptReserveCheckBill and copies this component's Site onto it
		/// before returning it.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{    
			rptReserveCheckBill rpt = new rptReserveCheckBill();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null; the request is not inspected, so no request-specific key is
		/// produced.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}
	}



	/// <summary>
	/// Typed wrapper for the order bill layout, built the same way as rptReserveCheckBill but with
	/// fifteen positional parameter accessors.
	/// </summary>
	public class rptOrderBill : ReportClass
	{
		public rptOrderBill() {}

		/// <summary>
		/// Short resource name of the order bill layout; assignments are ignored.
		/// </summary>
		public override string ResourceName
		{
			get	
			{
				return "rptOrderBill.rpt";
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

		/// <summary>
		/// Must match the embedded location of rptOrderBill.rpt for the same reason as in
		/// rptReserveCheckBill.
		/// </summary>
		public override string FullResourceName
		{
			get	
			{
				return "BriveRio.CrystalReport.rptOrderBill.rpt";
			}
			set
			{
				// Do nothing...
			}
		}
				
				
		#region Section





		#region "Sections"
		/// <summary>
		/// Access the Section Fields of the Section Section1 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Same positional section lookup as the reserve check bill, indexes 0 to 4.
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		#endregion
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
		/// <summary>
		/// Access the Section Fields of the Section Section3 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		#region "Sections"
		/// <summary>
		/// Access the Section Fields of the Section Section4 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		#endregion
		/// <summary>
		/// Access the Section Fields of the Section Section5 of the report directly.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		#endregion


		#region "ParameterFields"
		/// <summary>
		/// Positions 0 to 14 map to Date, OrderId, Name, CustomerGroup, Tel, Cell, Address,
		/// TotalPrice1, TotalPrice2, PrePrice, RemainPrice, CashPrice, CheckPrice, CityState and
		/// Discount, in that order, so inserting a parameter in the layout shifts every later
		/// accessor.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Date
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		#endregion
		
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_OrderId
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Name
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_CustomerGroup
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		#endregion
		
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Tel
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Cell
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Address
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
		#endregion
		
		#region "ParameterFields"
		/// <summary>
		/// frmPrintBill fills TotalPrice1 with the summed line prices passed through
		/// ThousandSeparator, and TotalPrice2 with the same sum passed through
		/// ConvertRaghamToHorof.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_TotalPrice1
		{
			get
			{
				return DataDefinition.ParameterFields[7];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_TotalPrice2
		{
			get
			{
				return DataDefinition.ParameterFields[8];
			}
		}
		#endregion
		#region "ParameterFields"
		/// <summary>
		/// The form puts the price of the linked reserve here when the order has a ReserveId,
		/// otherwise 0.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_PrePrice
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
		#endregion
		#region "ParameterFields"
		/// <summary>
		/// Receives the absolute value of the line total minus PrePrice, with a different fixed
		/// suffix when that difference is negative.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_RemainPrice
		{
			get
			{
				return DataDefinition.ParameterFields[10];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_CashPrice
		{
			get
			{
				return DataDefinition.ParameterFields[11];
			}
		}
		#endregion
		
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_CheckPrice
		{
			get
			{
				return DataDefinition.ParameterFields[12];
			}
		}
		#endregion
		#region "ParameterFields"
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_CityState
		{
			get
			{
				return DataDefinition.ParameterFields[13];
			}
		}
		#endregion
		
		#region "ParameterFields"
		/// <summary>
		/// Discount sits at the last index, 14; the form sums column 5 of the order line rows into
		/// it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public CrystalDecisions.Shared.IParameterField Parameter_Discount
		{
			get
			{
				return DataDefinition.ParameterFields[14];
			}
		}
		#endregion
		
	}



}
