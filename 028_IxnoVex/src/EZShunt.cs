/*
 * Adapts a one-pin shunt element to one of two records: a static load (etSTLoad) or a capacitor
 * (etCapacitor). The caller assigns whichever applies after construction, and every record-facing
 * method checks etSTLoad first. Setting RR converts R and then derives values from RR together
 * with the RJX and KV set before it. For a load these are PF, kVA, kW and kvar; for a capacitor it
 * is kvar per bank. Connection pruning and bus lookup follow the same rules as the other one-pin
 * devices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    public class EZShunt : EZFunctions, IDevice, IOnePinDev
    {
        public ETSTLOAD etSTLoad = null;
        public ETCAPACITOR etCapacitor = null;
        public string AToBusRec;
        public string AToBrkr;
        public List<string> connectionXML;
        private int Pins = 1;

        public EZShunt() 
        {
            connectionXML = new List<string>();
        } // EZShunt constructor 

        private string m_C_Status;
        public string C_Status
        {
            get { return m_C_Status; }
            set
            {
                m_C_Status = value;
                SetService();
            }
        }
        private void SetService()
        {
            // One of the two records must be assigned before C_Status or SComment is set, because
            // the else branch dereferences etCapacitor without a null check.
            if (etSTLoad != null)
            {
                etSTLoad.InService = this.GetInService(m_C_Status);
            } // end-if
            else 
            {
                etCapacitor.InService = this.GetInService(m_C_Status);
            } // end-else
        }

        private String m_SComment;
        /// <summary>
        /// It must be used like property 
        /// </summary>
        public String SComment
        {
            get { return m_SComment; }
            set
            {
                m_SComment = value;
                SetSComment();
            }
        }
        private void SetSComment()
        {
            if (etSTLoad != null)
            {
                etSTLoad.CommentText = m_SComment;
            } // end-if
            else
            {
                etCapacitor.CommentText = m_SComment;
            } // end-else
        }
        private string m_RJX;
        public string RJX
        {
            get { return m_RJX; }
            set
            {
                m_RJX = value;
                // RJX and KV must both be assigned before RR, since SetPFKVA reads them when RR is
                // set. KV is used as given, with no conversion.
                m_RJX = ConvertHexToFloat(m_RJX).ToString();
            }
        }


        private string m_KV;
        public string KV
        {
            get { return m_KV; }
            set
            {
                m_KV = value;
            }
        }

        private string m_RR;
        public string RR
        {
            get { return m_RR; }
            set
            {
                m_RR = value;
                SetPFKVA();
            }
        }

        public void SetPFKVA()
        {
            float results = ConvertHexToFloat(m_RR);
            this.m_RR = results.ToString();
            float tempResult = -1;
            if (float.TryParse(RJX, out tempResult))
            {
                if (etSTLoad != null)
                {
                    Double potf = Double.NaN, vofa = Double.NaN;
                    // PF is cos(atan(X/R)) in percent: R 3 and X 4 give cos(53.13°) = 0.6, so PF
                    // is "60". With R of 0, potf stays NaN and neither KW nor Kvar is written.
                    if (results != 0)
                    {
                        double tempY = tempResult / results;
                        double Temp = Math.Atan(tempY);
                        double degrees = Math.Cos(Temp);
                        potf = degrees * 100;
                        etSTLoad.PF = potf.ToString();
                    }// end if
                    if (float.TryParse(this.m_RJX, out tempResult))
                    {
                        float tempFloat = 0;
                        if (float.TryParse(this.KV, out tempFloat))
                        {
                            // kVA is kV² × 1000 / X, so 0.48 kV and X of 4 give 230.4 / 4 = 57.6.
                            // A zero X skips this step and leaves vofa NaN.
                            double j = tempFloat * tempFloat * 1000;
                            if (tempResult != 0)
                            {
                                vofa = j / tempResult;
                                etSTLoad.KVA = vofa.ToString();
                            }// end if
                        }// end if
                    } // end if
                    if (!Double.IsNaN(potf) && !Double.IsNaN(vofa))
                    {
                        // Continuing the example, kW is 57.6 × 60 / 100 = 34.56, and kvar is
                        // √(57.6² − 34.56²) = 46.08.
                        double kw = (vofa * potf) / 100;
                        etSTLoad.KW = kw.ToString();
                        double Y = Math.Sqrt(vofa * vofa - kw * kw);
                        etSTLoad.Kvar = Y.ToString();
                    }
                }// end if
                else if (etCapacitor != null)
                {
                    if (float.TryParse(this.m_RJX, out tempResult))
                    {
                        float tempFloat = 0;
                        if (float.TryParse(this.KV, out tempFloat))
                        {
                            double j = tempFloat * tempFloat * 1000;
                            if (tempResult != 0)
                            {
                                // The reactance is negated, so X of −4 at 0.48 kV gives 230.4 / 4
                                // = 57.6 kvar per bank.
                                double jx = tempResult * -1f;
                                double kvarNom= j / jx;  
                                etCapacitor.KvarPerBank = (kvarNom).ToString();
                            }// end if
                        }// end if
                    }// end if
                }// end else
            } // end if
        }// end function

         // we need this property to find the parent voltage class. 
        public int GetOnePinDev()
        {
            int onePinFromId;
            // A null, non-numeric or "0" AToBrkr falls back to AToBusRec, and 0 is returned when
            // neither field parses to a nonzero value.
            int.TryParse(AToBrkr, out onePinFromId);
            if (onePinFromId == 0)
            {
                int.TryParse(AToBusRec, out onePinFromId);
            }

            return onePinFromId;
        }// end 



        #region Interface IDevices
        public int nTable { get; set; }
        public string nAddress { get; set; }
        public string nName { get; set; }

        public bool nParent { get; set; }
        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }
        public void RemoveXMLConnStr(int devTo)
        {
            string devToIdText;
            int result1, result2;
            // Removes entries holding the quoted devTo past index 1 and nAddress past index 0,
            // working over a copy of the list so removal is safe during iteration.
            foreach (var item in connectionXML.ToList<string>())
            {
                devToIdText = "\"" + devTo.ToString() + "\"";
                result1 = item.IndexOf(devToIdText);
                result2 = item.IndexOf(this.nAddress);
                if (result1 > 1 && result2 > 0)
                {
                    connectionXML.Remove(item);  // remove the conn string from the item
                }// end-if
            }// end foreach

        }// end function

        public void AddXMlConnStr(string xmlConnString)
        {
        }

        public void GetXY(out string x, out string y)
        {
            if (etSTLoad != null)
            {
                x = etSTLoad.LocX;
                y = etSTLoad.LocY;
            }// end if
            else if (etCapacitor != null)
            {
                x = etCapacitor.LocX;
                y = etCapacitor.LocY;
            }
            else
            {
                // With neither record assigned, empty strings come back. GetETXml likewise returns
                // an empty string in that case.
                x = string.Empty;
                y = string.Empty;
            }// end else

        }// end function

        public void SetOrientation(string val)
        {
            if (etSTLoad != null)
            {
                this.etSTLoad.Orientation = val;
            }// end if
            else if (etCapacitor != null)
            {
                this.etCapacitor.Orientation = val;
            } // end else
        }// end function

        public void UpdateXY(int x, int y)  // newly added methode !
        {
            if (etSTLoad != null)
            {
                this.etSTLoad.LocX = x.ToString();
                this.etSTLoad.LocY = y.ToString();
            }// end if
            else if (etCapacitor != null)
            {
                this.etCapacitor.LocX = x.ToString();
                this.etCapacitor.LocY = y.ToString();
            } // end else
        }// end function

        public int GetPins()
        {
            return this.Pins;
        }

        public string GetETXml()
        {
            if (this.etSTLoad != null)
            {
                return etSTLoad.PDERowExchange;
            }
            if (this.etCapacitor != null)
            {
                return etCapacitor.PDERowExchange;
            }
            return string.Empty;
        }

        #endregion

    }// end class 
}
