/*
 * Wraps the crdOrderBill report as a cacheable component: callers read its fixed cache settings
 * and call CreateReport to get a new report that shares this component's Site. Every setter
 * discards its value.
 */
namespace BriveRio.CrystalReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedcrdOrderBill : Component, ICachedReport
    {
        public CachedcrdOrderBill()
        {
        }

        /// <summary>
        /// Always true; writes are ignored.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Taken from the shared CachedReportConstants default rather than stored per instance.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            crdOrderBill bill = new crdOrderBill();
            // Each call builds a separate report, and copying Site gives it this component's
            // container context.
            bill.Site = base.Site;
            return bill;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null for every request, so no request-specific key is supplied.
            string key = null;
            return key;
        }
    }
}
