/*
 * Presents a contactor record as named string properties, each reading or writing the Val of one
 * fixed entry in the inherited m_Props collection. The constructor has InitProps set that
 * collection up under "CONTACTOR", and the properties then use slots 0 to 26 by number, declared
 * here in slot order. The properties store text exactly as given and do no parsing or checking of
 * their own. The slot number, not the name, ties a property to its stored value.
 */
namespace TormeLia
{
    public class ETCONTACTOR : ETCommonProps
    {
        /// <summary>
        /// InitProps has to leave at least 27 entries (slots 0 to 26) in m_Props, because every
        /// property below indexes it directly.
        /// </summary>
        public ETCONTACTOR()
        {
            InitProps("CONTACTOR");
        }

        /// <summary>
        /// The setter replaces only the Val text of slot 0 and leaves the entry itself in place.
        /// The same holds for every property in this class.
        /// </summary>
        public string CheckerInfo
        {
            get { return (m_Props[0].Val); }
            set { m_Props[0].Val = value; }
        }

        public string CheckerReliablePage
        {
            get { return (m_Props[1].Val); }
            set { m_Props[1].Val = value; }
        }

        public string CheckerRemarksPage
        {
            get { return (m_Props[2].Val); }
            set { m_Props[2].Val = value; }
        }

        public string ContinCurrent
        {
            get { return (m_Props[3].Val); }
            set { m_Props[3].Val = value; }
        }

        /// <summary>
        /// FromElement and ToElement are separate slots, 4 and 5. Nothing here checks that they
        /// differ or that both are set.
        /// </summary>
        public string FromElement
        {
            get { return (m_Props[4].Val); }
            set { m_Props[4].Val = value; }
        }

        public string ToElement
        {
            get { return (m_Props[5].Val); }
            set { m_Props[5].Val = value; }
        }

        public string Voltage
        {
            get { return (m_Props[6].Val); }
            set { m_Props[6].Val = value; }
        }

        public string Description
        {
            get { return (m_Props[7].Val); }
            set { m_Props[7].Val = value; }
        }

        public string EquipmentName
        {
            get { return (m_Props[8].Val); }
            set { m_Props[8].Val = value; }
        }

        public string FDRTag
        {
            get { return (m_Props[9].Val); }
            set { m_Props[9].Val = value; }
        }

        /// <summary>
        /// FailureRate through UnitLength (slots 10 to 23) appear in the same order in
        /// ETCSDCONTROLCABLE at slots 153 to 166. Code that indexes m_Props by number must
        /// therefore add 143 there: MTTR is 15 here and 158 there.
        /// </summary>
        public string FailureRate
        {
            get { return (m_Props[10].Val); }
            set { m_Props[10].Val = value; }
        }

        public string LibRating
        {
            get { return (m_Props[11].Val); }
            set { m_Props[11].Val = value; }
        }

        public string LibSource
        {
            get { return (m_Props[12].Val); }
            set { m_Props[12].Val = value; }
        }

        public string LibType
        {
            get { return (m_Props[13].Val); }
            set { m_Props[13].Val = value; }
        }

        public string LoadSector
        {
            get { return (m_Props[14].Val); }
            set { m_Props[14].Val = value; }
        }

        public string MTTR
        {
            get { return (m_Props[15].Val); }
            set { m_Props[15].Val = value; }
        }

        public string NoOfLoads
        {
            get { return (m_Props[16].Val); }
            set { m_Props[16].Val = value; }
        }

        public string OutageRate
        {
            get { return (m_Props[17].Val); }
            set { m_Props[17].Val = value; }
        }

        public string OutageTime
        {
            get { return (m_Props[18].Val); }
            set { m_Props[18].Val = value; }
        }

        public string PermFailureRate
        {
            get { return (m_Props[19].Val); }
            set { m_Props[19].Val = value; }
        }

        public string ReplaceTime
        {
            get { return (m_Props[20].Val); }
            set { m_Props[20].Val = value; }
        }

        public string SpareAvail
        {
            get { return (m_Props[21].Val); }
            set { m_Props[21].Val = value; }
        }

        public string SwitchTime
        {
            get { return (m_Props[22].Val); }
            set { m_Props[22].Val = value; }
        }

        public string UnitLength
        {
            get { return (m_Props[23].Val); }
            set { m_Props[23].Val = value; }
        }

        /// <summary>
        /// The last three slots, 24 to 26, come after the block shared with the cable class.
        /// Another property would take slot 27, and InitProps would have to supply an entry for it.
        /// </summary>
        public string DropoutTime
        {
            get { return (m_Props[24].Val); }
            set { m_Props[24].Val = value; }
        }

        public string Interrupting
        {
            get { return (m_Props[25].Val); }
            set { m_Props[25].Val = value; }
        }

        public string ContactorType
        {
            get { return (m_Props[26].Val); }
            set { m_Props[26].Val = value; }
        }



        ~ETCONTACTOR()
        {

        }
    }
}
