using System;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
namespace TELTERIX
{
    /// <summary>
    /// this class is used by the ET Importer to automatically
    /// place devices at a location, where every time we QI it
    /// gives a location , after adding spacing between two
    /// consecutive locations
    /// </summary>
    public class ETDevLocator
    {
        // H And VSpacing are used to calculate the next 
        // location where a device would be placed
        private long m_HSpacing;
        private long m_VSpacing;

        //Current Location
        private Location m_Loc;
        private Location m_MainCNetLoc;

        //pdeInputXML
        XmlDocument m_XmlFromPS;

        bool m_IncrementedY;

        #region Constructor

        /// <summary>
        /// Constructor to initialize member variable to default values
        /// </summary>
        public ETDevLocator()
        {
            m_XmlFromPS = null;
            // Both spacings default to 15 units, and every position offset in this class is a
            // multiple of these values.
            m_HSpacing = 15;    //location units
            m_VSpacing = 15;    //location units

            m_Loc.X = 0;
            m_Loc.Y = 0;

            m_IncrementedY = false;
        }

        #endregion


        #region Public properties

        public long LocX
        {
            get
            {
                // Reading LocX has a side effect: every get advances X by HSpacing before
                // returning it, so with the default spacing of 15 the first read from 0 gives 15
                // and the next gives 30. Reading it only for logging or debugging still moves the
                // locator.
                m_Loc.X = m_Loc.X + m_HSpacing;
                return m_Loc.X;
            }
            set { m_Loc.X = value; }
        }
        public long LocY
        {
            get { return m_Loc.Y; }
            set { m_Loc.Y = value; }
        }
        public long HSpacing
        {
            get { return m_HSpacing; }
            set { m_HSpacing = value; }
        }
        public long VSpacing
        {
            get { return m_VSpacing; }
            set { m_VSpacing = value; }
        }
        public XmlDocument XmlFromPS
        {
            set { m_XmlFromPS = value; }
        }

        public Location MainCNetLoc
        {
            get
            {
                FindCNetLoc();
                return m_MainCNetLoc;
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// This method will reset the Device locators to values where the next two locations asked
        /// would be place on the net line
        /// </summary>
        public void ResetDevLocators()
        {
            // Set the x location to end point of the net to start adding
            // devices and changes
            m_Loc.X = 0;
            // Starting a new row puts X back at 0 and Y down by one VSpacing, for example Y from
            // 30 to 45. The flag records this step so that RestoreY can undo it.
            m_Loc.Y = m_Loc.Y + m_VSpacing;
            m_IncrementedY = true;
        }

        /// <summary>
        /// This method will restore the Y to it's old value if it is incremented
        /// by Reset Dev locator, so that later on we don't have to check again 
        /// for the existence of the COMPONENT
        /// </summary>
        public void RestoreY()
        {
            //check if Y is incremented and X is reset
            if ((m_Loc.Y > 0) && (m_Loc.X == 0) && m_IncrementedY)
            {
                // Y is moved back only while X is still 0, which means no LocX read has taken
                // place since the reset. Once a device has been placed on the new row, the row is
                // kept.
                m_Loc.Y = m_Loc.Y - m_VSpacing;
            }
            // The flag is always cleared, so a second RestoreY call never subtracts VSpacing a
            // second time.
            m_IncrementedY = false;
        }

        // This will find location of CNet from XML from PS
        private void FindCNetLoc()
        {
            
            //We are doing null check because a COMPONENT would should only be added
            //if there exists a component section in XmlFromPS
            if (m_XmlFromPS == null)
            {
                //just write what values would be 
                m_MainCNetLoc.X = m_HSpacing;
                // With no layout document, the result is the position one step away from the
                // origin, which is (HSpacing, VSpacing).
                m_MainCNetLoc.Y = m_VSpacing;
                return;
            }
            
            // Both coordinates start at 0, so an empty LAYOUT or one with only negative
            // coordinates yields (HSpacing, VSpacing).
            m_MainCNetLoc.X = m_MainCNetLoc.Y = 0;
            // Added a search for '@locX' to eliminate items that do not have a LocX attribute.
            // This will eliminate the issue where a LayerLogo needs to be added to a CNet.
            XmlNodeList l_xmlNodeList = m_XmlFromPS.SelectNodes("/PDE/LAYOUT/*[@LocX]");
            long templong;
            foreach (XmlNode xNode in l_xmlNodeList)
            {
                // Only LocX is guaranteed by the XPath filter, so a matched node with no LocY
                // attribute throws on the second read. Values that are not integers make
                // Convert.ToInt64 throw.
                templong = Convert.ToInt64(xNode.Attributes["LocX"].Value);
                if (templong > m_MainCNetLoc.X)
                {
                    m_MainCNetLoc.X = templong;
                }
                templong = Convert.ToInt64(xNode.Attributes["LocY"].Value);
                if (templong > m_MainCNetLoc.Y)
                {
                    m_MainCNetLoc.Y = templong;
                }
            }
            // X and Y are maxima taken separately and may come from different nodes. For example,
            // nodes at (10,50) and (40,20) give (40,50), and with the default spacing this becomes
            // (55,65).
            m_MainCNetLoc.X = m_MainCNetLoc.X + m_HSpacing;
            m_MainCNetLoc.Y = m_MainCNetLoc.Y + m_VSpacing;
        }


        public string SetLocationInDirectedSection(string ID, string pdeRow, string conNodeID)
        {
            // conNodeID is put straight into the XPath, so an ID containing a quote changes the
            // query. If nothing matches, ConNode is null and the next line throws.
            XmlNode ConNode = m_XmlFromPS.SelectSingleNode(string.Format("//*[@ID='{0}']", conNodeID));
            if (ConNode.Name == "BUS")
            {
                //Do various calculation and set the Loc
                string str1 = string.Format("LocX=\"{0}\" LocY=\"{1}\"",
                    ConNode.Attributes["LocX"].Value, (Convert.ToSingle(ConNode.Attributes["LocY"].Value) - 5));
                // This assumes pdeRow ends with the two characters "/>". They are cut off and the
                // attributes are added before a new "/>".
                str1 = string.Format("{0} {1}/>", pdeRow.Substring(0, pdeRow.Length - 2), str1);
                return str1;
            }
            else
            {
                return string.Empty;
            }
        }



        private bool DevIsConnectedToExistingElement(string XmlTag, string ID, string FromID, string To1ID, string To2ID)
        {
            return (true);
        }
        #endregion
    }
}
