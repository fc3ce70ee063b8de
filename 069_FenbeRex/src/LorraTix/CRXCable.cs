using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Branch element for a cable. Its label values are read from the parent cable's phase damage
    /// curve.
    /// </summary>
    public class CRXCable : CRXBranch

	{
        #region 'Memeber variable
        private CCable m_ParentCable;
        #endregion


        public static string s_DeviceName = "RXCable";

        public static string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Cable");
		public CRXCable(CGraphElementProperties Properties, CCable Parent)
			: base(Properties, Parent)
		{
            // Kept before InitializeComponent and the label constructor, which may read cable
            // values through this field.
            m_ParentCable = Parent;
			InitializeComponent();
			Label = new CRXCableLabel(Properties.m_LabelProperties, this);

       }

        #region Properties

        /// <summary>
        /// Gets the number of conductors per phase for this Cable
        /// </summary>
        [Editable]
        public int ConductorsPerPhase
        {
            get
            {
                return m_ParentCable.ConductorsPerPhase;
            }
        }

        /// <summary>
        /// Gets the number of conductors per cable for this Cable
        /// </summary>
        [Editable]
        public int ConductorsPerCable
        {
            get
            {
                // When the phase curve is not a CCableDamageCurvePhase, this returns -1 instead of
                // throwing.
                CCableDamageCurvePhase p = m_ParentCable.PhaseCurve as CCableDamageCurvePhase;
                if (p != null)
                    return p.ConductorsPerCable;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Gets the Unit Display text for this cable, depending on either Imperial or Metric setting
        /// </summary>
        [Editable]
        public string Units
        {
            get
            {
                CCableDamageCurvePhase p = m_ParentCable.PhaseCurve as CCableDamageCurvePhase;
                if (p != null)
                    return p.Units;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the conductor temperature for this Cable graph element
        /// </summary>
        [Editable]
        public float ConductorTemp
        {
            get
            {
                // Returns UnknownValue when there is no phase damage curve, so callers can tell
                // the value is missing.
                CCableDamageCurvePhase p = m_ParentCable.PhaseCurve as CCableDamageCurvePhase;
                if (p != null)
                    return p.ConductorTemp;
                else
                    return CGraphElement.UnknownValue;
            }
        }

        /// <summary>
        /// Gets the cable length; not available, always -1.
        /// </summary>
        [Editable]
        public int Length
        {
            get
            {
                return -1;
            }
        }
        #endregion
    }
}
