/*
 * Defines MapData's private row types for code-mapping tables. Most pair a GIS code and its
 * display text with a NORRITIX display value; the conductor size and conductor source rows pair a
 * GIS code with a NORRITIX code instead. All are classes with plain get/set properties over
 * private string fields and empty parameterless constructors, so a new instance starts with every
 * value null and is filled one property at a time. Nothing here trims, validates or rejects empty
 * or duplicate values. Despite the Struct suffix they are reference types, so copying a variable
 * shares one object and an edit through either reference shows through both.
 */
using System.Windows.Forms;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace IxveFen
{
	public partial class MapData : Form
	{
        /// <summary>
        /// Maps one line configuration: the GIS code and its display text on one side, and the
        /// NORRITIX display value on the other.
        /// </summary>
        private class LineConfigStruct
        {
            private string glcc;
            private string glcd;
            private string elcd;

            /// <summary>
            /// Returns exactly what was last set, including null or an empty string, so any
            /// comparison against it must match case and spacing.
            /// </summary>
            public string GISLineConfigCode
            {
                get
                {
                    return this.glcc;
                }
                set
                {
                    this.glcc = value;
                }
            }

            public string GISLineConfigDisplay
            {
                get
                {
                    return this.glcd;
                }
                set
                {
                    this.glcd = value;
                }
            }

            public string NORRITIXLineConfigDisplay
            {
                get
                {
                    return this.elcd;
                }
                set
                {
                    this.elcd = value;
                }
            }
            /// <summary>
            /// Left empty, so all three properties read null until each is assigned.
            /// </summary>
            public LineConfigStruct()
            {
            }
        }

        /// <summary>
        /// Same three-field shape as LineConfigStruct, for conductor type. Each value is set
        /// independently, so a half-filled row is possible.
        /// </summary>
        private class CondTypeStruct
        {
            private string gctc;
            private string gctd;
            private string ectd;

            public string GISCondTypeCode
            {
                get
                {
                    return this.gctc;
                }
                set
                {
                    this.gctc = value;
                }
            }

            public string GISCondTypeDisplay
            {
                get
                {
                    return this.gctd;
                }
                set
                {
                    this.gctd = value;
                }
            }

            public string NORRITIXCondTypeDisplay
            {
                get
                {
                    return this.ectd;
                }
                set
                {
                    this.ectd = value;
                }
            }
            /// <summary>
            /// No defaults are supplied, so an unset NORRITIXCondTypeDisplay reads null rather than
            /// an empty string.
            /// </summary>
            public CondTypeStruct()
            {
            }
        }

        /// <summary>
        /// Carries only two values, a GIS code and a NORRITIX code, with no display text, so it has
        /// one property fewer than the three-field rows.
        /// </summary>
        private class CondSizeStruct
        {
            private string gcsc;
            private string ecsc;

            public string GISCondSizeCode
            {
                get
                {
                    return this.gcsc;
                }
                set
                {
                    this.gcsc = value;
                }
            }

            /// <summary>
            /// Unlike the three-field rows, the NORRITIX side here is a code, not a display value.
            /// </summary>
            public string NORRITIXCondSizeCode
            {
                get
                {
                    return this.ecsc;
                }
                set
                {
                    this.ecsc = value;
                }
            }
            public CondSizeStruct()
            {
            }
        }

        /// <summary>
        /// Conductor insulation row. Its field names gcic, gcid and ecid also appear in
        /// CondInstallationStruct; each nested class has its own fields, so the two never share
        /// values.
        /// </summary>
        private class CondInsulationStruct
        {
            private string gcic;
            private string gcid;
            private string ecid;

            public string GISCondInsulationCode
            {
                get
                {
                    return this.gcic;
                }
                set
                {
                    this.gcic = value;
                }
            }

            public string GISCondInsulationDisplay
            {
                get
                {
                    return this.gcid;
                }
                set
                {
                    this.gcid = value;
                }
            }

            public string NORRITIXCondInsulationDisplay
            {
                get
                {
                    return this.ecid;
                }
                set
                {
                    this.ecid = value;
                }
            }
            public CondInsulationStruct()
            {
            }
        }

        /// <summary>
        /// Conductor source row with two codes, built like CondSizeStruct and reusing its field
        /// names gcsc and ecsc, but with separate storage per class.
        /// </summary>
        private class CondSourceStruct
        {
            private string gcsc;
            private string ecsc;

            public string GISCondSourceCode
            {
                get
                {
                    return this.gcsc;
                }
                set
                {
                    this.gcsc = value;
                }
            }

            public string NORRITIXCondSourceCode
            {
                get
                {
                    return this.ecsc;
                }
                set
                {
                    this.ecsc = value;
                }
            }
            /// <summary>
            /// Left empty; both codes start null.
            /// </summary>
            public CondSourceStruct()
            {
            }
        }

        /// <summary>
        /// Conductor class row: a GIS code, its GIS display text and the matching NORRITIX display
        /// value.
        /// </summary>
        private class CondClassStruct
        {
            private string gccc;
            private string gccd;
            private string eccd;

            public string GISCondClassCode
            {
                get
                {
                    return this.gccc;
                }
                set
                {
                    this.gccc = value;
                }
            }

            public string GISCondClassDisplay
            {
                get
                {
                    return this.gccd;
                }
                set
                {
                    this.gccd = value;
                }
            }

            /// <summary>
            /// The setter accepts any string, including null, so a row can hold a GIS code that
            /// maps to no NORRITIX value.
            /// </summary>
            public string NORRITIXCondClassDisplay
            {
                get
                {
                    return this.eccd;
                }
                set
                {
                    this.eccd = value;
                }
            }
            public CondClassStruct()
            {
            }
        }

        /// <summary>
        /// Conductor installation row with the same three-field layout and field names as
        /// CondInsulationStruct; the two types are distinct, so one cannot be assigned where the
        /// other is expected.
        /// </summary>
        private class CondInstallationStruct
        {
            private string gcic;
            private string gcid;
            private string ecid;

            public string GISCondInstallationCode
            {
                get
                {
                    return this.gcic;
                }
                set
                {
                    this.gcic = value;
                }
            }

            public string GISCondInstallationDisplay
            {
                get
                {
                    return this.gcid;
                }
                set
                {
                    this.gcid = value;
                }
            }

            public string NORRITIXCondInstallationDisplay
            {
                get
                {
                    return this.ecid;
                }
                set
                {
                    this.ecid = value;
                }
            }
            public CondInstallationStruct()
            {
            }
        }

        /// <summary>
        /// Conductor material row: a GIS code, its display text and the NORRITIX display value.
        /// </summary>
        private class CondMaterialStruct
        {
            private string gcmc;
            private string gcmd;
            private string ecmd;

            public string GISCondMaterialCode
            {
                get
                {
                    return this.gcmc;
                }
                set
                {
                    this.gcmc = value;
                }
            }

            public string GISCondMaterialDisplay
            {
                get
                {
                    return this.gcmd;
                }
                set
                {
                    this.gcmd = value;
                }
            }

            public string NORRITIXCondMaterialDisplay
            {
                get
                {
                    return this.ecmd;
                }
                set
                {
                    this.ecmd = value;
                }
            }
            /// <summary>
            /// Left empty; all three material values start null.
            /// </summary>
            public CondMaterialStruct()
            {
            }
        }

        /// <summary>
        /// Conductor frequency row with the same three string properties as the other three-field
        /// types. The values are text, so any numeric meaning is left to the code that reads them.
        /// </summary>
        private class CondFrequencyStruct
        {
            private string gcfc;
            private string gcfd;
            private string ecfd;

            public string GISCondFrequencyCode
            {
                get
                {
                    return this.gcfc;
                }
                set
                {
                    this.gcfc = value;
                }
            }

            public string GISCondFrequencyDisplay
            {
                get
                {
                    return this.gcfd;
                }
                set
                {
                    this.gcfd = value;
                }
            }

            public string NORRITIXCondFrequencyDisplay
            {
                get
                {
                    return this.ecfd;
                }
                set
                {
                    this.ecfd = value;
                }
            }
            /// <summary>
            /// Left empty, so every property reads null until assigned.
            /// </summary>
            public CondFrequencyStruct()
            {
            }
        }
        /// <summary>
        /// Transformer grounding follows the same three-field shape, but its mapped property
        /// carries the NORRITIX prefix rather than NORRITIX, so bindings by property name must use that
        /// spelling.
        /// </summary>
        private class XFMRGroundConfigStruct
        {
            /// <summary>
            /// These back the three properties below and are touched nowhere else in this class.
            /// </summary>
            private string gxgcc;
            private string gxgcd;
            private string exgcd;

            public string GISXFMRGroundConfigCode
            {
                get
                {
                    return this.gxgcc;
                }
                set
                {
                    this.gxgcc = value;
                }
            }

            public string GISXFMRGroundConfigDisplay
            {
                get
                {
                    return this.gxgcd;
                }
                set
                {
                    this.gxgcd = value;
                }
            }

            /// <summary>
            /// This is the only third property among these types whose name does not begin with
            /// NORRITIX, so code that builds property names from that prefix has to treat this
            /// class separately.
            /// </summary>
            public string ETAPXFMRGroundConfigDisplay
            {
                get
                {
                    return this.exgcd;
                }
                set
                {
                    this.exgcd = value;
                }
            }
            /// <summary>
            /// Left empty; an unset instance returns null from all three properties.
            /// </summary>
            public XFMRGroundConfigStruct()
            {
            }
        }
    }
}
