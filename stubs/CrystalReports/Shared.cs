// Stand-in for Crystal Reports (CrystalDecisions.Shared), which no package registry serves: only
// the members this program calls. Written for this program, not taken from the real product.
using System;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum PaperOrientation
    {
        DefaultPaperOrientation,
        Portrait,
        Landscape
    }

    public interface IParameterField
    {
        string Name { get; }
        ParameterValues CurrentValues { get; }
    }

    public class ParameterField : IParameterField
    {
        private readonly ParameterValues currentValues = new ParameterValues();
        public string Name { get; set; }
        public ParameterValues CurrentValues { get { return currentValues; } }
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    /// <summary>
    /// Parameters by position or by name; a name that is not there throws.
    /// </summary>
    public class ParameterFields : List<ParameterField>
    {
        public ParameterField this[string name]
        {
            get
            {
                ParameterField field = Find(f => f.Name == name);
                if (field == null) throw new ArgumentException("The report has no parameter named '" + name + "'.");
                return field;
            }
        }
    }

    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
