/*
 * Wraps a TormeLia ETBUS record and fills it from incoming property strings. Each public setter
 * stores the raw text in its backing field and then calls a private Set method that translates it
 * into the matching etBus field, so assigning a property is what updates the exported record.
 * R_Rating and Bracing_Ka also overwrite their backing fields with the converted number, so their
 * getters afterwards return the converted form. Position, connection strings and the row text from
 * GetETXml go through the IDevice members. The constructor creates etBus, and every setter writes
 * into it.
 */
using TormeLia;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// Establish ET Bus connection
    /// Added all the properties translation for EZPower
    /// </summary>
    public class EZBus : EZFunctions, IDevice
    {
        

        /// <summary>
        /// The numeric values of this enum are written to etBus.ConductorType as text, so COPPER is
        /// exported as "0" and ALUMIN as "1".
        /// </summary>
        public enum CConductorType : short
        {
            COPPER = 0,
            ALUMIN = 1
        }
        /// <summary>
        /// A bus reports -1 from GetPins, while the other device classes in these files use fixed
        /// counts of 2 or 3.
        /// </summary>
        private int Pins = -1;
        public EZBus()
        {
            etBus = new ETBUS();
            etConnections = new List<EZConnection>();
            connectionXML = new List<string>();
            nParent = false;
        }
        public TormeLia.ETBUS etBus;
        public bool IsDummyBus;
        private List<EZConnection> etConnections; //can be empty.
        /// <summary>
        /// Receives strings from AddXMlConnStr and starts empty.
        /// </summary>
        public List<string> connectionXML;
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etBus.PDERowExchange;
        }
        /// <summary>
        /// Establish ET Bus specific properties from EZPpower
        /// </summary>
        private string m_C_Afh_Type;
        public string C_Afh_Type
        {
            get { return m_C_Afh_Type; }
            set
            {
                m_C_Afh_Type = value;
                // Translation runs on every assignment, so a later assignment replaces the
                // RatingType written by an earlier one.
                SetAfhType();
            }
        }
        private string m_Bracing_Ka;
        public string Bracing_Ka
        {
            get { return m_Bracing_Ka; }
            set { 
                m_Bracing_Ka = value; 
                // SetAsymmRMS rewrites m_Bracing_Ka with the converted number, so reading
                // Bracing_Ka after a set returns that converted text, not what was assigned.
                SetAsymmRMS();
            }
        }
        private string m_R_Rating;
        public string R_Rating
        {
            get { return m_R_Rating; }
            set {
                m_R_Rating = value; 
                SetRRating();
            }
        }
        private string m_CStatus;
        public string CStatus
        {
            get { return m_CStatus; }
            set
            {
                m_CStatus = value;
                SetService();
            }
        }
        private string m_IZoneNum;
        public string IZoneNum
        {
            get { return m_IZoneNum; }
            set
            {
                m_IZoneNum = value;
                SetZoneNum();
            }
        }
        private void SetZoneNum()
        {
            etBus.Zone = m_IZoneNum;
        }
        private string m_IAreaNum;
        public string IAreaNum
        {
            get { return m_IAreaNum; }
            set
            {
                m_IAreaNum = value;
                SetAreaNum();
            }
        }
        private void SetAreaNum()
        {
            etBus.Area = m_IAreaNum;
        }

        private string m_CMaterial;
        public string CMaterial
        {
            get { return m_CMaterial; }
            set
            {
                m_CMaterial = value;
                SetCMaterial();
            }
        }
        private void SetCMaterial()
        {
            int nMat = -1;
            // Unparseable text, including null, leaves etBus.ConductorType untouched. Any
            // parseable integer other than 65 or 66 falls through to copper. For example, "66"
            // gives "1" and "12" gives "0".
            if(int.TryParse(m_CMaterial, out nMat))
            {
                if(nMat == 65)
                {
                    etBus.ConductorType = ((int)CConductorType.COPPER).ToString();
                    return;
                }
                if (nMat == 66)
                {
                    etBus.ConductorType = ((int)CConductorType.ALUMIN).ToString();
                    return;
                }
                etBus.ConductorType = ((int)CConductorType.COPPER).ToString();
            }
        }

        private void SetAfhType()
        {
            short nVal = 0;
            // TryParse leaves nVal at 0 when the text is null or not a short. Such input is
            // therefore treated like code 0 and yields RatingType "2".
            short.TryParse(m_C_Afh_Type, out nVal);
            short nVal2 = 0;

           // Each code from 0 to 12 maps to a fixed RatingType. Codes 1 and 5 both give 5, and
           // codes 7 to 12 all give 0. Any short outside 0 to 12 keeps nVal2 at 0. For example,
           // "3" yields "6" and "6" yields "3".
           switch(nVal)
            {
                case 0:
                    nVal2 = 2;
                    break;
                case 1:
                    nVal2 = 5;
                    break;
                case 2:
                    nVal2 = 7;
                    break;
                case 3:
                    nVal2 = 6;
                    break;
                case 4:
                    nVal2 = 1;
                    break;
                case 5:
                    nVal2 = 5;
                    break;
                case 6:
                    nVal2 = 3;
                    break;
                case 7:
                    nVal2 = 0;
                    break;
                case 8:
                    nVal2 = 0;
                    break;
                case 9:
                    nVal2 = 0;
                    break;
                case 10:
                    nVal2 = 0;
                    break;
                case 11:
                    nVal2 = 0;
                    break;
                case 12:
                    nVal2 = 0;
                    break;
            }
           etBus.RatingType = nVal2.ToString();
        }
        private void SetRRating() //RRating
        {
            // The converted float replaces the stored string, so R_Rating's getter then returns
            // this decimal text instead of the assigned value.
            m_R_Rating = ConvertHexToFloat(m_R_Rating).ToString();
            if(string.IsNullOrEmpty(m_R_Rating))
            {
                etBus.ContinuousAmp = "0";
            }
            else
            {
                etBus.ContinuousAmp = m_R_Rating;
            }

        }

        private void SetService()
        {
            // GetInService, inherited from EZFunctions, turns the status code into the InService
            // text.
            string bInSer = GetInService(m_CStatus);
            etBus.InService = bInSer;
        }

        private void SetAsymmRMS()
        {
            m_Bracing_Ka = ConvertHexToFloat(m_Bracing_Ka).ToString();
            if (string.IsNullOrEmpty(m_Bracing_Ka))
            {
                etBus.AsymmRMS = "0";
            }
            else
            {
                etBus.AsymmRMS = m_Bracing_Ka;
            }
        }

        public int nTable { get; set; }
        public bool nParent { get; set; }
        public string nAddress { get; set; }
        public string nName { get; set; }

        public List<string> GetXMLConnStr()
        {
            return null;
        }

        public void RemoveXMLConnStr(int devTo)
        {

            foreach (var item in connectionXML)
            {
            }
        }

        public void UpdateXY(int x, int y)
        {
            // Coordinates are kept as strings on etBus, where GetXY reads them back. The bus and
            // transformer store them this way, while the two-pin classes leave UpdateXY empty.
            etBus.LocX = x.ToString();
            etBus.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etBus.LocX;
            y = etBus.LocY;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
            // Null or empty strings are dropped. Duplicates are not checked, so adding the same
            // string twice stores it twice.
            if (string.IsNullOrEmpty(xmlConnString))
                return;

            connectionXML.Add(xmlConnString);
        }
        
    }
}
