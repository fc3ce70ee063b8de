using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// Label text for a cable section: a function line, a cable line and the shift factor.
    /// </summary>
    public class PropertyFactory : ForcedTextLabel
    {
        public PropertyFactory()
        {
        }

        /// <summary>
        /// Uses the owner's own label properties; a null Owner throws NullReferenceException while
        /// the arguments are built.
        /// </summary>
        public PropertyFactory( LorraTix.CTLineCable Owner )
            : this( Owner, Owner.Properties.m_LabelProperties )
        {
        }

        // Constructor
        public PropertyFactory( LorraTix.CTLineCable Owner, LorraTix.CLabelProperties Properties )
            : base( Properties )
        {
            base.Owner = Owner;
            // Strings are built here only in standard calculation mode.
            if ( IsStandardCalculationMode() )
            {
                UpdateStrings();
            }
        }

        // Get the function label formats
        static public string[] GetFunctionLabelFormats()
        {
            return new string[ ] {
                FunctionTemplate
                ,CableLabelTemplate
                ,LabelElement.ShiftFactorLabel
            };
        }

        static public string FunctionTemplate = "{Function}";
        static public string CableLabelTemplate = "{NumberOfCables} - {ConductorString} {SizeID} {Units}";


        // Get the names of the strings which can be added to a Protective Device's label
        static internal string[] GetAmpacityFormats()
        {
            return new string[ ] {
                "{Ampacity} Amps"
            };
        }

        // Get the user friendly names of the stringsv which can be added to a Cable's label
        static internal string[] GetIdAmpacityHeaders()
        {
            return new string[] {
                FenbeRex.ResourceText.GetText("LordelinGr_ID"),
                FenbeRex.ResourceText.GetText("LordelinGr_Ampacity"),
            };
        }
    }
}
