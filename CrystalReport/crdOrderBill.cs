/*
 * Binds the order bill layout, named as an embedded .rpt resource, to a ReportClass and exposes
 * typed shortcuts to its sections and parameter fields. Every shortcut looks its target up by
 * position, so these properties match the report only while its sections and parameters stay in
 * the order written here.
 */
namespace BriveRio.CrystalReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class crdOrderBill : ReportClass
    {
        public crdOrderBill()
        {
        }

        /// <summary>
        /// Fixed name of the report resource; the setter ignores assignments, so the name cannot be
        /// changed at runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "crdOrderBill.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always true; like every setter in this class, this one discards its value.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Namespace-qualified form of ResourceName, made of BriveRio.CrystalReport plus
        /// crdOrderBill.rpt, so both strings must change together if the file or namespace is
        /// renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "BriveRio.CrystalReport.crdOrderBill.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Browsable(false) and hidden serialization keep these read-only shortcuts out of designer
        /// property lists and out of persisted designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                // Section1 to Section5 read Sections indexes 0 to 4, one below the property
                // number, so adding, removing or reordering sections in the layout shifts which
                // section each property returns.
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_OrderId
        {
            get
            {
                // Parameter_ properties read ParameterFields by index, not by name: 0 for OrderId
                // through 10 for Price. If the report reorders its parameters, a value set through
                // Parameter_Name, for example, lands on whatever field sits at index 1.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Name
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_OrderDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Address
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Index 4, a distinct field from Parameter_Price at index 10 despite the similar name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Price2
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PayerName
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PayTypeName
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_BankComment
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PayDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DelivererName
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Price
        {
            get
            {
                // Last index used, so every property here resolves only when the report declares
                // at least eleven parameters.
                return base.DataDefinition.ParameterFields[10];
            }
        }
    }
}
