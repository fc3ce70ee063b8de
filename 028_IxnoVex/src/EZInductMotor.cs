/*
 * Builds an ETINDMOTOR record for a one-pin induction motor from raw field values. Most setters
 * pass the raw text through ConvertHexToFloat and store the result back as a decimal string. Some
 * setters also push derived figures straight into the record: poles from speed, priority from
 * class, power factors, the locked-rotor value and the reactances. SetInductionProperty then fills
 * current, horsepower, efficiency and kVA from whichever of full-load current and horsepower is
 * present. Order matters: CSCAnsiCode, LRPM and the HP written by SetInductionProperty all feed
 * SetXPP, which runs when RXPPDV is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    /// <summary>
    /// New EZE Element Class which contains the Xml element !
    /// </summary>
    public class EZInductMotor : EZFunctions, IDevice, IOnePinDev
    {
        public ETINDMOTOR etIndMotor = null;
        public List<string> connectionXML;
        public string AToBusRec;
        public string AToBrkr;
        public int GetPins()
        {
            return this.Pins;
        } // GetPins method !
        public string GetETXml()
        {
            return etIndMotor.PDERowExchange;
        }
        private int Pins = 1;
        /// <summary>
        /// The factor 0.7457 converts horsepower to kilowatts in SetInductionProperty, and
        /// CONSTANTVALUE100 turns fractions into percentages.
        /// </summary>
        private float CONSTANTVALUE = 0.7457f;
        private float CONSTANTVALUE100 = 100f;

        public EZInductMotor() 
        {
            nParent = false;
            etIndMotor = new ETINDMOTOR();
            connectionXML = new List<string>();
            // These defaults are written once at construction, and none of the setters below
            // touches these four fields.
            this.etIndMotor.PercentLoad0 = "100";
            this.etIndMotor.MVAButton = "1";
            this.etIndMotor.ANSIMF = "1";
            this.etIndMotor.AcclTime1 = "10";
        }

        #region Interface IDevices
        public int nTable { get; set; }
        public string nAddress { get; set; }
        public string nName { get; set; }
        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }
        public void RemoveXMLConnStr(int devTo)
        {
            string devToIdText;
            int result1, result2;
            // Works over a copy of the list and removes each entry where the quoted devTo appears
            // past index 1 and nAddress appears past index 0. nAddress must be non-null.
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

        public bool nParent { get; set; }
        #endregion

        // we need this property to find the parent voltage class. 
        public int GetOnePinDev()
        {
            int onePinFromId;
            int.TryParse(AToBrkr, out onePinFromId);
            if (onePinFromId == 0)
            {
                int.TryParse(AToBusRec, out onePinFromId);
            }

            return onePinFromId;
        }// end 

        public void UpdateXY(int x, int y)  // newly added methode !
        {
            etIndMotor.LocX = x.ToString();
            etIndMotor.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etIndMotor.LocX;
            y = etIndMotor.LocY;
        }

        public void SetOrientation(string val)
        {
            etIndMotor.Orientation = val;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }

        private string m_LRPM;
        public string LRPM
        {
            get { return m_LRPM; }
            set
            {
                m_LRPM = value;
                SetPoles();
            }
        }
        /// <summary>
        /// poles = (double)(intSysFreq*120 / (double)intRPM);
        /// intSysFreq*120 = freq X 120 round to the nereast integer !
        /// </summary>
        private void SetPoles()
        {
            float results = ConvertHexToFloat(m_LRPM);
            // The converted speed replaces m_LRPM, so LRPM reads back the converted value, and
            // SetXPP later parses it as an integer rpm.
            m_LRPM = results.ToString();
            int tempRes = -1;
            // A speed with a fractional part fails the integer parse and leaves Poles unchanged. A
            // zero or negative speed writes "0".
            if (Int32.TryParse(this.m_LRPM, out tempRes))
            {
                if (tempRes > 0)
                {
                    int intSysFreq = GetSysFreq();
                    // Poles is 120 times the system frequency divided by rpm. At 60 and 1800 rpm,
                    // 7200 / 1800 gives "4"; at 1750 rpm the result is a fractional decimal string
                    // near 4.11.
                    decimal x = (decimal)(intSysFreq * 120);
                    decimal numer = Math.Round(x);
                    decimal fstRes = numer / (decimal)tempRes;
                    etIndMotor.Poles = fstRes.ToString();
                }// end if
                else
                {
                    etIndMotor.Poles = "0";
                } //end-else
            }// end if
        }// end function 

        private string m_REfficency;
        public string REfficency
        {
            get { return m_REfficency; }
            set
            {
                m_REfficency = value;
                // The efficiency is stored as a fraction. The branches of SetInductionProperty
                // that derive current or horsepower multiply it by 100 for the EFF fields.
                m_REfficency = ConvertHexToFloat(m_REfficency).ToString();
            }
        }//end


        private string m_CClass;
        /// <summary>
        /// get / set the Priority ! 
        /// </summary>
        public string CClass
        {
            get { return m_CClass; }
            set
            {
                m_CClass = value;
                SetPriority();
            }
        }
        private void SetPriority()
        {
            // Class codes map in reverse: 0 gives Priority "2", 1 gives "1" and 2 gives "0". Any
            // other integer, or a result that is not a whole number, leaves Priority as it was.
            float results = ConvertHexToFloat(m_CClass);
            m_CClass = results.ToString();
            int tempres = -1;
            if (Int32.TryParse(m_CClass, out tempres))
            {
                switch (tempres)
                {
                    case 0:
                        etIndMotor.Priority = "2";
                        break;
                    case 1:
                        etIndMotor.Priority = "1";
                        break;
                    case 2:
                        etIndMotor.Priority = "0";
                        break;
                } // end switch
            }// end if 
        }// end function

        private int GetSysFreq()
        {
            return Helper.SYSFREQ;
        }

        private string m_RPFactor;
        public string RPFactor
        {
            get { return m_RPFactor; }
            set
            {
                m_RPFactor = value;
                SetPFs();
            }
        }
        private void SetPFs()
        {
            // The factor is kept as a fraction in m_RPFactor for SetInductionProperty, while the
            // record gets a percentage: 0.85 writes "85" to PF100, PF75 and PF50.
            float results = ConvertHexToFloat(m_RPFactor);
            float resultRound = results * 100f;
            this.m_RPFactor = results.ToString();
            etIndMotor.PF100 = resultRound.ToString();
            etIndMotor.PF75 = resultRound.ToString();
            etIndMotor.PF50 = resultRound.ToString();
        }

        private string m_CSCAnsiCode;
        public string CSCAnsiCode
        {
            get { return m_CSCAnsiCode; }
            set
            {
                m_CSCAnsiCode = value;
                // SetXPP parses this value as an int, so it must be a whole number; otherwise no
                // reactance is written.
                m_CSCAnsiCode = ConvertHexToFloat(m_CSCAnsiCode).ToString();
            } // 
        }// end of the CSCAnsiCode

        private string m_RXPPDV;
        public string RXPPDV
        {
            get { return m_RXPPDV; }
            set
            {
                m_RXPPDV = value;
                SetRXPPDV();
            }
        }//m_RXPPDV
        private void SetRXPPDV()
        {
            // The converted value is stored first so that SetLCR and SetXPP can read it. SetXPP
            // also needs CSCAnsiCode and LRPM to be assigned beforehand.
            float results = ConvertHexToFloat(m_RXPPDV);
            this.m_RXPPDV = results.ToString();
            SetLCR();
            SetXPP();
        }
        private void SetLCR()
        {
            float results = ConvertHexToFloat(m_RXPPDV);
            // A positive value becomes 10000 divided by it, so 20 gives LRC "500". A zero or
            // negative value is written unchanged.
            if (results > 0)
            {
                results = 10000f / results;
                etIndMotor.LRC = results.ToString();
            }
            else 
            {
                etIndMotor.LRC = results.ToString();
            } // res else
        }// end function

        private void SetXPP()
        {
            int msCode = -1; // Scu_SCC_AnsiCode
            float tempres = -1f;
            // Both the code and the reactance must parse; if either fails, XPP and XP keep their
            // previous values.
            if (int.TryParse(this.CSCAnsiCode, out msCode) && float.TryParse(this.m_RXPPDV, out tempres))
            {
                switch (msCode)
                {
                    case 0x00:
                        float ohms = -1;
                        // HP is read from the record, so SetInductionProperty must already have
                        // run; an unparsed HP counts as 0 and lands in the below-50 branch.
                        // Example: a reactance of 16.7 with HP 500 at 1800 rpm skips the first two
                        // tests, and the >= 50 test gives XPP about 20.04 and XP about 50.1.
                        float.TryParse(etIndMotor.HP, out ohms);
                        int rpm = -1;
                        int.TryParse(this.m_LRPM, out rpm);
                        if (ohms > 1000)
                        {
                            etIndMotor.XPP = (tempres * 1f).ToString();
                            etIndMotor.XP = (tempres * 1.5).ToString();
                        }
                        else if (ohms > 250 && rpm == 3600)
                        {
                            etIndMotor.XPP = (tempres * 1f).ToString();
                            etIndMotor.XP = (tempres * 1.5).ToString();
                        }
                        else if (ohms >= 50)
                        {
                            etIndMotor.XPP = (tempres * 1.2).ToString();
                            etIndMotor.XP = (tempres * 3).ToString();
                        }
                        else if (ohms < 50)
                        {
                            etIndMotor.XPP = (tempres * 1.67).ToString();
                            etIndMotor.XP = "9999";
                        }
                        else
                        {
                            etIndMotor.XPP = (tempres * 1.67).ToString();
                            etIndMotor.XP = "9999";
                        }
                        break;
                    case 0x02:
                        // Codes 0x02 and 0x06 copy the stored reactance text unchanged into XPP
                        // and set XP to 1.5 times the reactance.
                        etIndMotor.XPP = (this.m_RXPPDV);
                        etIndMotor.XP = (tempres * 1.5).ToString();
                        break;
                    case 0x06:
                        etIndMotor.XPP = (this.m_RXPPDV); 
                        etIndMotor.XP = (tempres * 1.5).ToString();
                        break;
                    case 0x03:
                        etIndMotor.XPP = (tempres * 1.2).ToString();
                        etIndMotor.XP = (tempres * 3).ToString();
                        break;
                    case 0x04:
                        etIndMotor.XPP = (tempres * 1.67).ToString();
                        etIndMotor.XP = "9999";
                        break;
                    default:
                        // Any code not listed keeps the reactance as XPP and triples it for XP.
                        etIndMotor.XPP =(this.m_RXPPDV);
                        etIndMotor.XP = (tempres * 3).ToString();
                        break;
                } // end switch
            }// end if  
        } // end function 

        private string m_RFla;
        public string RFla
        {
            get { return m_RFla; }
            set
            {
                m_RFla = value;
                m_RFla = ConvertHexToFloat(m_RFla).ToString();
            }
        }

        private string m_RMotorKva;
        public string RMotorKva
        {
            get { return m_RMotorKva; }
            set
            {
                m_RMotorKva = value;
                m_RMotorKva = ConvertHexToFloat(m_RMotorKva).ToString();
            }
        }

        private string m_RHp;
        public string RHp
        {
            get { return m_RHp; }
            set
            {
                m_RHp = value;
                m_RHp = ConvertHexToFloat(m_RHp).ToString();
            }
        }

        private string m_CUnit;
        public string CUnit
        {
            get { return m_CUnit; }
            set
            {
                m_CUnit = value;
                m_CUnit = ConvertHexToFloat(m_CUnit).ToString();
            }
        }
        private string m_KVA;
        public string KVA
        {
            get { return m_KVA; }
            set
            {
                m_KVA = value;
                m_KVA = ConvertHexToFloat(m_KVA).ToString();
            }
        }

        private string m_RKv;
        public string RKv
        {
            get { return m_RKv; }
            set
            {
                m_RKv = value;
                SetKV();
            }
        }
        private void SetKV()
        {
            // Unlike the other plain conversions, the converted kV also goes straight into the
            // record's KV field.
            m_RKv = ConvertHexToFloat(m_RKv).ToString();
            etIndMotor.KV = m_RKv;
        }

        public Boolean SetInductionProperty()
        {
            Boolean completed = true;
            float rfla = -1, rhp = -1, cUnit = -1, rmotKva = -1, rKv = -1, rPfactor = -1, rEffin = -1;
            // Unset or unparsable inputs become 0 through TryParse, which steers the branch choice
            // below. Zero or negative values for both current and horsepower, or a negative value
            // for either, end in the final else and return false.
            float.TryParse(m_RFla, out rfla);
            float.TryParse(m_RHp, out rhp);
            float.TryParse(m_CUnit, out cUnit);
            float.TryParse(m_RMotorKva, out rmotKva);
            float.TryParse(m_RKv, out rKv);
            float.TryParse(m_RPFactor, out rPfactor);
            float.TryParse(m_REfficency, out rEffin);

            if (rfla > 0f && rhp > 0f)
            {
                etIndMotor.IFL = m_RFla;
                // A cUnit of 0 scales rhp by 0.7457 and sets HP_KW "0". Any other unit value uses
                // rhp as it stands and sets HP_KW "1".
                if (cUnit == 0)   // HP only
                {
                    try
                    {
                        etIndMotor.HP_KW = "0";
                        etIndMotor.HP = rhp.ToString();
                        // Efficiency in percent is output kW × 100 divided by √3·I·kV·PF. Example:
                        // 100 hp, 120 A, 0.46 kV and PF 0.85 give 7457 / 81.27, about 91.8,
                        // written to all three EFF fields.
                        double qtempRes = rhp * CONSTANTVALUE * CONSTANTVALUE100;
                        double dtempRes = Math.Sqrt(3.0) * rfla * rKv * rPfactor;
                        double eff = qtempRes / dtempRes;
                        etIndMotor.EFF100 = eff.ToString();
                        etIndMotor.EFF75 = eff.ToString();
                        etIndMotor.EFF50 = eff.ToString();
                    }
                    catch
                    {
                        completed = false;
                    }
                }// end-if
                else
                {
                    etIndMotor.HP_KW = "1";
                    etIndMotor.HP = rhp.ToString();
                    double qtempRes = rhp * CONSTANTVALUE100;
                    double dtempRes = Math.Sqrt(3.0) * rfla * rKv * rPfactor;
                    double eff = qtempRes / dtempRes;
                    etIndMotor.EFF100 = eff.ToString();
                    etIndMotor.EFF75 = eff.ToString();
                    etIndMotor.EFF50 = eff.ToString();
                } // end else
                // A positive motor kVA is used as given; otherwise √3·I·kV is written, so 120 A at
                // 0.46 kV gives about 95.6.
                if (rmotKva > 0f)
                {
                    etIndMotor.MVA = rmotKva.ToString();
                }// end if
                else
                {
                    etIndMotor.MVA = (Math.Sqrt(3.0) * rfla * rKv).ToString(); //YKva = Sqrt(3) * IFL * NKv ' No PF
                } // end else
            }// end if 
            else if (rfla > 0f && rhp == 0f)
            {
                etIndMotor.IFL = m_RFla;
                // Example: 120 A, 0.46 kV, efficiency 0.9 and PF 0.85 give about 73.1, so HP is
                // about 98.1. Efficiency is taken as a fraction here and written back as a
                // percentage.
                double dtempRes = Math.Sqrt(3.0) * rfla * rKv * rEffin * rPfactor;
                // Derived HP is sqrt(3)·I·kV·PF·efficiency over 0.7457.
                double hpY = dtempRes / CONSTANTVALUE;
                etIndMotor.HP = hpY.ToString();
                etIndMotor.HP_KW = "0";
                float tempresult = rEffin * 100f;
                etIndMotor.EFF100 = tempresult.ToString();
                etIndMotor.EFF75 = tempresult.ToString();
                etIndMotor.EFF50 = tempresult.ToString();

               if (rmotKva > 0f)
                {
                    etIndMotor.MVA = rmotKva.ToString();
                }// end if
                else
                {
                    etIndMotor.MVA = (Math.Sqrt(3.0) * rfla * rKv).ToString(); //YKva = Sqrt(3) * IFL * NKv ' No PF
                } // end else
            }// end if 
            else if (rfla == 0f && rhp > 0f)
            {
                if (cUnit == 0)   // HP only
                {
                    etIndMotor.HP_KW = "0";
                    etIndMotor.HP = rhp.ToString();
                    // Current is output kW divided by √3·kV·PF·efficiency. At 100 hp, 0.46 kV, PF
                    // 0.85 and efficiency 0.9 this is 74.57 / 0.6095, about 122.3 A. A zero kV, PF
                    // or efficiency produces Infinity text rather than an exception.
                    double dtempRes1 = rhp * CONSTANTVALUE;
                    double dtempRes2 = Math.Sqrt(3.0) * rKv * rPfactor * rEffin;
                    double y = dtempRes1 / dtempRes2;
                    etIndMotor.IFL = y.ToString();
                }// end-if
                else
                {
                    etIndMotor.HP_KW = "1";
                    etIndMotor.HP = rhp.ToString();
                    double dtempRes1 = rhp;
                    double dtempRes2 = Math.Sqrt(3.0) * rKv * rPfactor * rEffin;
                    double y = dtempRes1 / dtempRes2;
                    etIndMotor.IFL = y.ToString();
                } // end else
                float tempresult = rEffin * 100f;
                etIndMotor.EFF100 = tempresult.ToString();
                etIndMotor.EFF75 = tempresult.ToString();
                etIndMotor.EFF50 = tempresult.ToString();

                if (rmotKva > 0f)
                {
                    etIndMotor.MVA = rmotKva.ToString();
                }// end if
                else
                {
                    // This branch has rfla of 0, so the fallback kVA uses the derived current, i.e. output kW over PF·efficiency.
                    etIndMotor.MVA = ((cUnit == 0 ? rhp * CONSTANTVALUE : rhp) / (rPfactor * rEffin)).ToString(); //YKva = kW / (PF * Eff)
                } // end else
            }// end if
            else
            {
                // The record is left untouched and the caller gets false.
                completed = false;
            }// end else
            return completed;
        }// end function
    }// end INDMotor Class
}//end namespace
