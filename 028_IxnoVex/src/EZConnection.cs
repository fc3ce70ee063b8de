/*
 * A plain data holder for one connection record, with two matching groups of six properties
 * prefixed S and T: ID, ExtRef, IID, Tag, an integer Pin and RefEntry. The getters and setters do
 * no conversion or checks, so values come back exactly as assigned.
 */
namespace IxnoVex
{
    /// <summary>
    /// Establish ET object Id for each connection
    /// </summary>
    public class EZConnection
    {
        public EZConnection()
        {
        }

        private string m_SID;
        public string SID
        {
            get { return m_SID; }
            set { m_SID = value; }
        }

        private string m_SExtRef;

        public string SExtRef
        {
            get { return m_SExtRef; }
            set { m_SExtRef = value; }
        }

        private string m_SIID;

        public string SIID
        {
            get { return m_SIID; }
            set { m_SIID = value; }
        }

        private string m_STag;

        public string STag
        {
            get { return m_STag; }
            set { m_STag = value; }
        }

        /// <summary>
        /// SPin and TPin are ints and default to 0 when never assigned, while the string properties
        /// default to null.
        /// </summary>
        private int m_SPin;

        public int SPin
        {
            get { return m_SPin; }
            set { m_SPin = value; }
        }

        private string m_SRefEntry;

        public string SRefEntry
        {
            get { return m_SRefEntry; }
            set { m_SRefEntry = value; }
        }
        private string m_TID;
        public string TID
        {
            get { return m_TID; }
            set { m_TID = value; }
        }
        private string m_TExtRef;
        public string TExtRef
        {
            get { return m_TExtRef; }
            set { m_TExtRef = value; }
        }
        private string m_TIID;
        public string TIID
        {
            get { return m_TIID; }
            set { m_TIID = value; }
        }
        private string m_TTag;
        public string TTag
        {
            get { return m_TTag; }
            set { m_TTag = value; }
        }
        private int m_TPin;
        public int TPin
        {
            get { return m_TPin; }
            set { m_TPin = value; }
        }
        private string m_TRefEntry;
        public string TRefEntry
        {
            get { return m_TRefEntry; }
            set { m_TRefEntry = value; }
        }
    }
}
