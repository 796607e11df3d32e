// Stand-in for Crystal Reports' engine (CrystalDecisions.CrystalReports.Engine), which no package
// registry serves: only the members this program calls, and no layout is drawn. A report reads its
// definition, a plain text .rpt embedded under its FullResourceName, made of lines
//   section <name> <object> <object> ...
//   parameters <name> <name> ...
// and a section, object or parameter name that the definition lacks throws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;
        private readonly PrintOptions printOptions = new PrintOptions();

        /// <summary>
        /// The base getter gives null and the setter drops its value, so only a subclass that
        /// overrides this getter can read a definition. A plain ReportDocument fails on its first
        /// Load, through ReportDefinition, DataDefinition, SetDataSource or SetParameterValue.
        /// Unlike the real class, it has no public Load(path).
        /// </summary>
        public virtual string FullResourceName
        {
            get { return null; }
            set { }
        }

        public ReportDefinition ReportDefinition
        {
            get { Load(); return reportDefinition; }
        }

        public DataDefinition DataDefinition
        {
            get { Load(); return dataDefinition; }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>
        /// The rows given by SetDataSource, which the viewer lists.
        /// </summary>
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable table)
        {
            Load();
            DataSource = table;
        }

        public void SetParameterValue(string name, object value)
        {
            ParameterField field = DataDefinition.ParameterFields[name];
            field.CurrentValues.Clear();
            field.CurrentValues.Add(new ParameterDiscreteValue { Value = value });
        }

        private void Load()
        {
            if (reportDefinition != null) return;
            reportDefinition = new ReportDefinition();
            dataDefinition = new DataDefinition();
            Stream stream = GetType().Assembly.GetManifestResourceStream(FullResourceName ?? string.Empty);
            if (stream == null) throw new InvalidOperationException("Report definition '" + FullResourceName + "' was not found.");
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 1 && words[0] == "section")
                    {
                        Section section = new Section { Name = words[1] };
                        for (int i = 2; i < words.Length; i++)
                        {
                            ReportObject reportObject = new ReportObject { Name = words[i] };
                            section.ReportObjects.Add(reportObject);
                            reportDefinition.ReportObjects.Add(reportObject);
                        }
                        reportDefinition.Sections.Add(section);
                    }
                    else if (words.Length > 0 && words[0] == "parameters")
                    {
                        for (int i = 1; i < words.Length; i++)
                            dataDefinition.ParameterFields.Add(new ParameterField { Name = words[i] });
                    }
                }
            }
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName
        {
            get { return null; }
            set { }
        }

        public virtual bool NewGenerator
        {
            get { return true; }
            set { }
        }
    }

    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; set; }
    }

    public class DataDefinition
    {
        private readonly ParameterFields parameterFields = new ParameterFields();
        public ParameterFields ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        private readonly ReportObjects reportObjects = new ReportObjects();
        public Sections Sections
        {
            get { return sections; }
        }
        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class Sections : List<Section>
    {
    }

    public class Section
    {
        private readonly ReportObjects reportObjects = new ReportObjects();
        public string Name { get; set; }
        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class ReportObjects : List<ReportObject>
    {
        public ReportObject this[string name]
        {
            get
            {
                ReportObject reportObject = Find(o => o.Name == name);
                if (reportObject == null) throw new ArgumentException("The report has no object named '" + name + "'.");
                return reportObject;
            }
        }
    }

    public class ReportObject
    {
        private readonly ObjectFormat objectFormat = new ObjectFormat();
        public string Name { get; set; }
        /// <summary>
        /// Left, Width and EnableSuppress are only stored here. In the real engine they move,
        /// resize or hide the object in the rendered report, but this stub renders nothing.
        /// </summary>
        public int Left { get; set; }
        public int Width { get; set; }
        public ObjectFormat ObjectFormat
        {
            get { return objectFormat; }
        }
    }

    public class ObjectFormat
    {
        public bool EnableSuppress { get; set; }
    }
}
