/*
 * Label for RX cable elements. It keeps the owning CRXCable and fills in its strings at
 * construction only in standard calculation mode. Its default format lines are the phase conductor
 * template, the temperature label and a resource-based length line.
 */
using FenbeRex;

namespace LorraTix
{
	public class CRXCableLabel : ForcedTextLabel
	{
        #region 'Memeber variable
        private CRXCable m_ParentCable;
        #endregion

        public CRXCableLabel(CLabelProperties Properties, CRXCable Owner)
			: base(Properties)
		{
            #region Setup

            m_ParentCable = Owner;
            // In any other calculation mode the strings are not filled in here.
            if (IsStandardCalculationMode())
                UpdateStrings();

            #endregion
        }

        #region Methods
        internal static string[] GetDefaultFormatStrings()
        {
            return new string[]{	// Default label formats
								   FormatStringTable.PhaseConductorTemplate,
                                   FormatStringTable.TemperatureLabel,
                                    Length
							   };
        }


        public static string Length = ResourceText.GetText("LordelinGr_Length_Length");

        #endregion
    }		
}
