/*
 * Wraps an ETSINGLESWITCH record for a two-pin switch, implementing ITwoPinDev instead of
 * IProtDev, so it carries no ratings. Its only status inputs, CStatus and C_Normal_Stat, write
 * InService and PdeStatus on etSwitch at once through the inherited helpers. Coordinates and
 * orientation are kept as text on etSwitch. Endpoints are held as AToBusRec and AFromBusRec,
 * parsed by GetToPinDev and GetFromPinDev. RemoveXMLConnStr filters the strings in connectionXML
 * by quoted target and nAddress.
 */
namespace IxnoVex
{
    using TormeLia;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public class EZSingleSwitch : EZFunctions, IDevice, ITwoPinDev
    {
        #region Constructor
        public ETSINGLESWITCH etSwitch;

            /// <summary>
            /// Orientation starts empty, so GetOrientation returns 0 until SetRotation stores a
            /// value.
            /// </summary>
            public EZSingleSwitch()
            {
                nParent = false;
                etSwitch = new ETSINGLESWITCH();

                etConnections = new List<EZConnection>();
                connectionXML = new List<string>();

                etConnect1 = new EZConnection();
                etConnect2 = new EZConnection();

                etSwitch.Orientation = string.Empty;
            }      
            #endregion       
            
            #region "Read XML"
            public string GetETXml()
            {
                return etSwitch.PDERowExchange;
            }

            #endregion 

            #region "Connections"
            public string AToBusRec;
            public string AFromBusRec;
            List<EZConnection> etConnections;
            public EZConnection etConnect1;
            public EZConnection etConnect2;

            private int Pins = 2;
            public int GetPins()
            {
                return Pins;
            }

            /// <summary>
            /// int.TryParse sets retVal to 0 for null, empty or non-numeric AToBusRec, so callers
            /// see 0, not -1; "42" gives 42. GetFromPinDev does the same with AFromBusRec.
            /// </summary>
            public int GetToPinDev()
            {
                int retVal = -1;
                int.TryParse(AToBusRec, out retVal);
                return retVal;
            }
            public int GetFromPinDev()
            {
                int retVal = -1;
                int.TryParse(AFromBusRec, out retVal);
                return retVal;
            }
            
             public bool nParent
            {
                get;
                set;
            }

            public int nTable
            {
                get;
                set;
            }

            public string nAddress
            {
                get;
                set;
            }

            public string nName
            {
                get;
                set;
            }

            public List<string> connectionXML;
            public List<string> GetXMLConnStr()
            {
                return connectionXML;
            }

            /// <summary>
            /// Iterates a ToList snapshot so removal from connectionXML is allowed mid-loop. An
            /// entry is removed when the quoted devTo text starts at index 2 or later and nAddress
            /// occurs after index 0. nAddress must be set first, since IndexOf throws on null.
            /// </summary>
            public void RemoveXMLConnStr(int devTo)
            {
                foreach (string p in connectionXML.ToList())
                {
                    var strTo = "\"" + devTo.ToString() + "\"";
                    var toIndex = p.IndexOf(strTo);
                    var fromindex = p.IndexOf(nAddress);
                    if (toIndex > 1 && fromindex > 0)
                    {
                        connectionXML.Remove(p);
                    }
                }
            }
            #endregion

            #region Position
            public void UpdateXY(int x, int y)
            {
                etSwitch.LocX = x.ToString();
                etSwitch.LocY = y.ToString(); 
            }

            public void GetXY(out string x, out string y)
            {
                x = etSwitch.LocX;
                y = etSwitch.LocY;
            }
            public void SetRotation(string val)
            {
                etSwitch.Orientation = val;
            }

            /// <summary>
            /// Empty text means 0; anything else must parse as an integer, or Convert.ToInt32
            /// throws FormatException.
            /// </summary>
            public int GetOrientation()
            {
                if (etSwitch.Orientation == string.Empty)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(etSwitch.Orientation);
                }
            }
            #endregion

            #region "OneLine API"

            private string m_CStatus;
            public string CStatus
            {
                get
                {
                    return m_CStatus;
                }

                set
                {
                    // InService is recomputed from the new status on every assignment.
                    m_CStatus = value;
                    SetService();
                }
            }

            private string m_C_Normal_Stat;
            public string C_Normal_Stat
            {
                get
                {
                    return m_C_Normal_Stat;
                }

                set
                {
                    m_C_Normal_Stat = value;
                    SetLVCBPDEStatus();
                }
            }

            private void SetService()
            {
                etSwitch.InService = GetInService(m_CStatus);
            }

            /// <summary>
            /// Writes etSwitch.PdeStatus from the inherited SetPDEStatus each time C_Normal_Stat is
            /// set.
            /// </summary>
            private void SetLVCBPDEStatus()
            {
                etSwitch.PdeStatus = SetPDEStatus(m_C_Normal_Stat);
            }
            #endregion            
            public void AddXMlConnStr(string xmlConnString)
            {
                
            }
    }
}
