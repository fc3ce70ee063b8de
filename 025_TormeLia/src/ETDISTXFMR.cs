
/*
 * Exposes a distribution transformer record, keyed "DISTXFMR", as named string properties over the
 * inherited m_Props slots. The constructor calls InitProps with that key, and each property then
 * reads or writes the Val of one fixed slot. No value is parsed or checked here, so every field
 * stays a string.
 */
namespace TormeLia
{
    public class ETDISTXFMR : ETCommonProps
    {
        /// <summary>
        /// InitProps must run before any property is used, since every accessor indexes m_Props
        /// directly: a null array throws NullReferenceException, and one with fewer than 19 slots
        /// (indices 0 to 18) throws IndexOutOfRangeException.
        /// </summary>
        public ETDISTXFMR()
        {
            this.InitProps("DISTXFMR");
        }

        public string Class
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }

        /// <summary>
        /// Manufacturer, Model and InService use slots 16 to 18, after all the electrical fields in
        /// slot order, even though they are declared near the top.
        /// </summary>
        public string Manufacturer
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string Model
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string InService
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string TD_Phase
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string PrimKV
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string SecKV
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string KVA
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string MaxKVA
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string ZPercent
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string XOverR
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string PrimTap
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string SecTap
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string HVGrd
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string LVGrd
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string PrimGrdR
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        /// <summary>
        /// Slots alternate resistance and reactance for each side (PrimGrdR 12, PrimGrdX 13,
        /// SecGrdR 14, SecGrdX 15), which differs from the declaration order here.
        /// </summary>
        public string SecGrdR
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string PrimGrdX
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string SecGrdX
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }

        /// <summary>
        /// Clears the inherited m_RM and m_Props references when the object is finalized.
        /// </summary>
        ~ETDISTXFMR()
        {
            m_RM = null;
            m_Props = null;
        }
    }
}
