/*
 * Exposes a continuation record as five string properties over m_Props slots 0 to 4, after the
 * constructor has InitProps prepare entries under "CONTINUATION". Each property reads or writes
 * one entry's Val.
 */
namespace TormeLia
{
    public class ETCONTINUATION : ETCommonProps
    {
        public ETCONTINUATION()
        {
            InitProps("CONTINUATION");
        }

        public string CheckerPageInfo
        {
            get { return (m_Props[0].Val); }
            set { m_Props[0].Val = value; }
        }

        /// <summary>
        /// Connect1 and Connect2 are separate slots, 1 and 2, and each is set on its own.
        /// </summary>
        public string Connect1
        {
            get { return (m_Props[1].Val); }
            set { m_Props[1].Val = value; }
        }

        public string Connect2
        {
            get { return (m_Props[2].Val); }
            set { m_Props[2].Val = value; }
        }

        public string Identity
        {
            get { return (m_Props[3].Val); }
            set { m_Props[3].Val = value; }
        }

        public string showPDorBranch
        {
            get { return (m_Props[4].Val); }
            set { m_Props[4].Val = value; }
        }
        ~ETCONTINUATION()
        {
        }
    }
}
