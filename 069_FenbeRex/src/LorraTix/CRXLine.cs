/*
 * Places a transmission line on the resistance-reactance chart and keeps its owning
 * CTransmissionLine. Its editable read-only properties fetch the conductor cable's cable count,
 * conductor text and units from that owner on every access.
 */
using LorraTix;
using FenbeRex;

namespace LorraTix
{
    /// <summary> Chart Resistance Reactance diagram element for Line </summary>
    public class CRXLine : CRXBranch
    {
        /// <summary>
        /// Internal device key, also used by CTransmissionLine to name the RX child in its default
        /// property tree.
        /// </summary>
        public static string s_DeviceName = "RXLine";
        public static string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Line");
        private CTransmissionLine m_ParentLine;

        public CRXLine(CGraphElementProperties Properties, CTransmissionLine Parent) : base(Properties, Parent) 
        {
            m_ParentLine = Parent;
        }

        #region Properties

        /// <summary> Provides xml read access to the number of cables </summary>
        [Editable]
        public int NumberOfCables
        {
            get { return m_ParentLine.ConductorCable.NumberOfCables; }
        }

        [Editable]
        public string ConductorString
        {
            get { return m_ParentLine.ConductorCable.ConductorString; }
        }

        [Editable]
        public string Units
        {
            get { return m_ParentLine.ConductorCable.Units; }
        }
	
        #endregion Properties
    }
}
