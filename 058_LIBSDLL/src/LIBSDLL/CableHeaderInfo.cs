/*
 * Holds header settings for a cable table as text values, plus one numeric base frequency. Each
 * property reads or writes its backing field directly, with no validation, parsing or change
 * notification, so callers convert the strings themselves. Copy fills this instance from another
 * one field by field.
 */
namespace LIBSDLL
{
    public class CableHeaderInfo
    {
        /// <summary>
        /// All string fields start as null until set, and no getter substitutes a default for them.
        /// </summary>
        private string m_source;
        private string m_insulation;
        private string m_kv;
        private string m_voltageClass;
        private string m_conductionType;
        private string m_numCable;
        private string m_installation;
        private string m_freq;
        private string m_baseTemp;
        private string m_ohmLength;
        private string m_unitLength;
        private string m_Rho;
        private string m_uTa;
        private string m_uTc;
        private string m_aTa;
        private string m_aTc;
        private string m_unitSystem;

        /// <summary>
        /// Stored apart from the string m_freq: neither is derived from the other, and setting one
        /// leaves the other unchanged. Starts at 0.
        /// </summary>
        private float m_baseFreq;

        public string UnitSystem
        {
            get { return m_unitSystem; }
            set { m_unitSystem = value; }
        }

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }
        public string Insulation
        {
            get { return m_insulation; }
            set { m_insulation = value; }
        }
        public string Kv
        {
            get { return m_kv; }
            set { m_kv = value; }
        }
        public string VoltageClass
        {
            get { return m_voltageClass; }
            set { m_voltageClass = value; }
        }
        public string ConductionType
        {
            get { return m_conductionType; }
            set { m_conductionType = value; }
        }
        public string NumbCable
        {
            get { return m_numCable; }
            set { m_numCable = value; }
        }
        public string Installation
        {
            get { return m_installation; }
            set { m_installation = value; }
        }
        public string Frequency
        {
            get { return m_freq; }
            set { m_freq = value; }
        }
        public string BaseTemp
        {
            get { return m_baseTemp; }
            set { m_baseTemp = value; }
        }
        public string OhmLength
        {
            get { return m_ohmLength; }
            set { m_ohmLength = value; }
        }
        public string UnitLength
        {
            get { return m_unitLength; }
            set { m_unitLength = value; }
        }
        public string RHO
        {
            get { return m_Rho; }
            set { m_Rho = value; }
        }
        public string BuriedTa
        {
            get { return m_uTa; }
            set { m_uTa = value; }
        }
        public string BuriedTc
        {
            get { return m_uTc; }
            set { m_uTc = value; }
        }
        public string AirTa
        {
            get { return m_aTa; }
            set { m_aTa = value; }
        }
        public string AirTc
        {
            get { return m_aTc; }
            set { m_aTc = value; }
        }
        public float BaseFrequency
        {
            get { return m_baseFreq; }
            set { m_baseFreq = value; }
        }

        /// <summary>
        /// Assigns each of the seventeen string fields from src, overwriting this instance's values
        /// with src's, nulls included. m_baseFreq is not among them, so BaseFrequency keeps
        /// whatever this instance already held. Strings are immutable, so sharing the references
        /// means a later change to src does not show here. A null src throws NullReferenceException
        /// on the first field read.
        /// </summary>
        public void Copy(CableHeaderInfo src)
        {
            m_aTa = src.m_aTa;
            m_aTc = src.m_aTc;
            m_baseTemp = src.m_baseTemp;
            m_uTa = src.m_uTa;
            m_uTc = src.m_uTc;
            m_conductionType = src.m_conductionType;
            m_freq = src.m_freq;
            m_installation = src.m_installation;
            m_insulation = src.m_insulation;
            m_kv = src.m_kv;
            m_numCable = src.m_numCable;
            m_ohmLength = src.m_ohmLength;
            m_Rho = src.m_Rho;
            m_source = src.m_source;
            m_unitLength = src.m_unitLength;
            m_voltageClass = src.m_voltageClass;
            m_unitSystem = src.m_unitSystem;
        }
    }
}
