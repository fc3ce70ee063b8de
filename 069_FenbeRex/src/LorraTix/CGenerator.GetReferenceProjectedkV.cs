using FenbeRex;

namespace LorraTix
{
    public partial class CGenerator
    {
        /// <summary>
        /// kV the generator's curves are referred to: its bus base kV from the project, else the
        /// host's base kV for its id; UnknownValue when neither is known (UpdateVoltage then takes
        /// the rated kV).
        /// </summary>
        internal float GetReferenceProjectedkV()
        {
            return GetDeviceReferencekV(DBID, m_BasekV, UnknownValue);
        }

        /// <summary>Hands the reference voltage (volts) on to every curve segment and marker.</summary>
        protected void SetReferenceVoltage(float v)
        {
            CGraphElement[] parts = { m_genACDecrementCurveElement, m_genTotalDecrementCurveElement, m_genSlopeLineElement,
                                      m_FlaMarkerElement, m_genStatorDamageCurve, m_genExcitationPoint };
            foreach (CGraphElement part in parts)
            {
                if (null != part)
                {
                    part.RawVoltage = v;
                }
            }
        }
    }
}
