/*
 * Supplies the label text for a cable damage curve: a label class bound to the curve's own label
 * properties, plus static functions that each return an ordered list of format templates. Each
 * list begins with a count-and-size line, then conductor and insulator, shift factor and
 * temperature, and most lists end with a "plotted as" line. Placeholders in braces mostly match
 * editable property names on CableElement, such as ConductorsPerCable, SizeID, Units,
 * ConductorString and InsulatorString.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// Parameterless constructor leaves Owner unset and builds no strings.
    /// </summary>
    public class FormatStringTable : ForcedTextLabel
    {
        // Initialization
        public FormatStringTable()
        {
        } // FormatStringTable

        // Constructor
        public FormatStringTable( LorraTix.CCableDamageCurve Owner )
            : base( Owner.Properties.m_LabelProperties )
        {
            // Owner must be set before UpdateStrings, since the strings are built for this curve.
            base.Owner = Owner;
            // Outside standard calculation mode the strings are not built here.
            if ( IsStandardCalculationMode() )
            {
                UpdateStrings();
            }
        } // FormatStringTable

        // Some format strings
        static public string[] LayoutMode()
        {
            // Four entries only; unlike the other layouts, no plotted line is appended.
            return new string[ ] {
                CableCountTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
            };
        } // LayoutMode

        /// <summary>
        /// Every call returns a new array, so a caller can edit its copy without changing what
        /// other callers get. The templates are read at call time, so reassigning a static template
        /// field changes later results.
        /// </summary>
        static public string[] PhaseConductorFormats()
        {
            // Count line is per phase: for 2 per phase and 3 per cable with size "500" and units
            // kcmil, the template gives "2 - 3/C 500 kcmil".
            return new string[ ] {
                PhaseConductorTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedPhaseLabel
            };
        } // PhaseConductorFormats

        /// <summary>
        /// Uses the cable-count line, like LayoutMode, and ends with the plotted-size line.
        /// </summary>
        static public string[] SizeLabelFormats()
        {
            return new string[ ] {
                CableCountTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedSizeLabel
            };
        } // SizeLabelFormats

        /// <summary>
        /// Count line omits the conductors-per-cable part and ends with the single-size plotted
        /// line.
        /// </summary>
        static public string[] ConductorCountFormats()
        {
            return new string[ ] {
                ConductorCountTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedSingleSizeLabel
            };
        } // ConductorCountFormats

        /// <summary>
        /// Same line set as CableConductorFormats except for the leading count template.
        /// </summary>
        static public string[] ConductorPerCableFormats()
        {
            return new string[ ] {
                ConductorPerCableTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedCableLabel
            };
        } // ConductorPerCableFormats

        static public string[] CableConductorFormats()
        {
            return new string[ ] {
                CableConductorTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedCableLabel
            };
        } // CableConductorFormats
                
        /// <summary>
        /// Returns the same entries, in the same order, as ConductorCountFormats.
        /// </summary>
        static public string[] ConductorCountFormatsCopy()
        {
            return new string[ ] {
                ConductorCountTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedSingleSizeLabel
            };
        } // ConductorCountFormatsCopy

        /// <summary>
        /// Returns the same entries, in the same order, as ConductorPerCableFormats.
        /// </summary>
        static public string[] ConductorPerCableFormatsCopy()
        {
            return new string[ ] {
                ConductorPerCableTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedCableLabel
            };
        }

        /// <summary>
        /// Returns the same entries, in the same order, as CableConductorFormats.
        /// </summary>
        static public string[] CableConductorFormatsCopy()
        {
            return new string[ ] {
                CableConductorTemplate
                ,ConductorInsulatorTemplate
                ,LabelElement.ShiftFactorLabel
                ,TemperatureLabel
                ,PlottedCableLabel
            };
        }


        /// <summary>
        /// Single-entry list that suffixes the element ID with "P"; the ground and neutral lists
        /// below use "G" and "N".
        /// </summary>
        static public string[] PhaseLabelFormat()
        {
            return new string[ ] {
                "{ID} - P"
            };
        }

        static public string[] GroundLabelFormat()
        {
            return new string[ ] {
                "{ID} - G"
            };
        }

        static public string[] NeutralLabelFormat()
        {
            return new string[ ] {
                "{ID} - N"
            };
        }

        // Get the names of the strings which can be added to a Protective Device's label
        static internal string[] AmpacityLabelFormat()
        {
            // CCableAmpacityTickMark passes this list as the label format of its default
            // properties.
            return new string[ ] {
                "{Ampacity} Amps"
            };
        }

        // Get the user friendly names of the stringsv which can be added to a Cable's label
        static internal string[] LabelFieldNames()
        {
            // Resource text is looked up on each call, not cached.
            return new string[] {
                FenbeRex.ResourceText.GetText("LordelinGr_ID"),
                FenbeRex.ResourceText.GetText("LordelinGr_Ampacity"),
            };
        }

        // The names of the format strings
        // selection of id { N for insulation = Flexible, P for insuation = three conductor in duct, G for insulation = single conductor}
        static public string PhaseConductorTemplate = "{ConductorsPerPhase} - {ConductorsPerCable}/C {SizeID} {Units}";
        /// <summary>
        /// Same text as CableConductorTemplate below.
        /// </summary>
        static public string CableCountTemplate = "{NumberOfCables} - {ConductorsPerCable}/C {SizeID} {Units}";
        static public string ConductorCountTemplate = "{NumberOfConductors} - {SizeID} {Units}";
        static public string ConductorPerCableTemplate = "{NumberOfConductors} - {ConductorsPerCable}/C {SizeID} {Units}";
        static public string CableConductorTemplate = "{NumberOfCables} - {ConductorsPerCable}/C {SizeID} {Units}";
        /// <summary>
        /// Two spaces separate the conductor and insulator names.
        /// </summary>
        static public string ConductorInsulatorTemplate = "{ConductorString}  {InsulatorString}";
        /// <summary>
        /// This and the plotted labels come from resource text once, when the type's static fields
        /// are initialized; later resource changes do not reach them unless the fields are
        /// reassigned.
        /// </summary>
        static public string TemperatureLabel = FenbeRex.ResourceText.GetText("Tc_ConductorTemp_C");
        static public string PlottedPhaseLabel = FenbeRex.ResourceText.GetText("LordelinGr_Plotted_PlotConductorsPerPhase_x_ConductorsPerCabl");
        static public string PlottedSizeLabel = FenbeRex.ResourceText.GetText("LordelinGr_Plotted_PlotConductorsPerPhase_x_SizeID");
        static public string PlottedSingleSizeLabel = FenbeRex.ResourceText.GetText("LordelinGr_Plotted_1_x_SizeID");
        static public string PlottedCableLabel = FenbeRex.ResourceText.GetText("LordelinGr_Plotted_1_x_ConductorsPerCable_C");

    }
}
