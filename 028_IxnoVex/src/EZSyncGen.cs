/*
 * Wraps an ETSYNGEN record for a one-pin synchronous generator. Each raw property is converted
 * through ConvertHexToFloat and the scaled result is written into the record as soon as it is set.
 * Ratings and reactive limits are multiplied by 1000, while power factor, efficiency and control
 * kV are multiplied by 100. Some setters combine earlier values, so order matters: RMva before
 * RPFactor for MW, CPrimaryConnCode and RGndJXConn1 before RGndRConn1 for the grounding type, and
 * both grounding impedances before RKv or RAmpDisp for the grounding current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TormeLia;

namespace IxnoVex
{
    public class EZSyncGen : EZFunctions, IDevice, IOnePinDev
    {
        public ETSYNGEN etSyncGen = null;
        public List<string> connectionXML;
        public string AToBusRec;
        public string AToBrkr;
        public int GetPins()
        {
            return this.Pins;
        } // GetPins method !
        public string GetETXml()
        {
            return etSyncGen.PDERowExchange;
        }

        private int Pins = 1;

        public EZSyncGen()
        {
            nParent = false;
            etSyncGen = new ETSYNGEN();
            connectionXML = new List<string>();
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
            // Entries holding the quoted devTo past index 1 and nAddress past index 0 are removed,
            // iterating over a copy of the list. nAddress must be non-null.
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
            // Falls back to AToBusRec when AToBrkr is null, non-numeric or "0"; returns 0 if
            // neither field yields a nonzero value.
            int.TryParse(AToBrkr, out onePinFromId);
            if (onePinFromId == 0)
            {
                int.TryParse(AToBusRec, out onePinFromId);
            }

            return onePinFromId;
        }// end 

        public void UpdateXY(int x, int y)  // newly added methode !
        {
            etSyncGen.LocX = x.ToString();
            etSyncGen.LocY = y.ToString();
        }

        public void GetXY(out string x, out string y)
        {
            x = etSyncGen.LocX;
            y = etSyncGen.LocY;
        }

        public void SetOrientation(string val)
        {
            etSyncGen.Orientation = val;
        }

        public void AddXMlConnStr(string xmlConnString)
        {
        }

        private string m_CStatus;
        public string CStatus
        {
            get { return m_CStatus; }
            set
            {
                m_CStatus = value;
                SetCStatus(); // call the set function !
            }
        }
        private void SetCStatus()
        {
            // This runs on every CStatus assignment, so InService always follows the latest
            // status.
            etSyncGen.InService = GetInService(m_CStatus);
        }

        private string m_RMva;
        public string RMva
        {
            get { return m_RMva; }
            set
            {
                m_RMva = value;
                SetMVA(); // call the set function !
            }
        }
        private void SetMVA()
        {
            float results = ConvertHexToFloat(m_RMva); 
            // m_RMva keeps the scaled value, which SetPowerFactor later multiplies: a converted
            // 2.5 is stored and written as "2500".
            results *= 1000f;
            m_RMva = results.ToString();
            this.etSyncGen.MVA = m_RMva;
        }

        private string m_RPFactor;
        public string RPFactor
        {
            get { return m_RPFactor; }
            set
            {
                m_RPFactor = value;
                SetPowerFactor(); // call the set function !
            }
        }//RPFactor
        private void SetPowerFactor()
        {
            float results = ConvertHexToFloat(m_RPFactor);
            m_RPFactor = results.ToString();
            float tempres = results * 100f;
            etSyncGen.PowerFactor = tempres.ToString();
            float tempResult = -1;
            // MW uses the already scaled m_RMva, so 2500 with a factor of 0.8 gives "2000" and
            // PowerFactor "80". If RMva has not been set yet, the parse fails and MW is left
            // alone.
            if (float.TryParse(m_RMva, out tempResult))
            {
                etSyncGen.MW = (tempResult * results).ToString();
            }
        }

        private string m_REfficency;
        public string REfficency
        {
            get { return m_REfficency; }
            set
            {
                m_REfficency = value;
                SetEfficiency(); // call the set function !
            }
        }
        private void SetEfficiency()
        {
            float results = ConvertHexToFloat(m_REfficency);
            // A converted 0.5 is stored and written as "50".
            results *= 100f;
            m_REfficency = results.ToString();
            etSyncGen.Efficency = m_REfficency;
        }
        private string m_RMW;
        public string RMW
        {
            get { return m_RMW; }
            set
            {
                m_RMW = value;
                SetRealPower(); // call the set function !
            }
        }
        private void SetRealPower()
        {
            // RMW, RMVar, RMvarMin and RMvarMax all store the converted value times 1000 and write
            // that same text into the record.
            float results = ConvertHexToFloat(m_RMW);
            results *= 1000f;
            m_RMW = results.ToString();
            etSyncGen.RealPower = m_RMW;
        }
        private string m_RMVar;
        public string RMVar
        {
            get { return m_RMVar; }
            set
            {
                m_RMVar = value;
                SetReactivePower(); // call the set function !
            }
        }
        private void SetReactivePower()
        {
            float results = ConvertHexToFloat(m_RMVar);
            results *= 1000f;
            m_RMVar = results.ToString();
            etSyncGen.ReactivePower = m_RMVar;
        }

        private string m_RCtrlKV;
        public string RCtrlKV
        {
            get { return m_RCtrlKV; }
            set
            {
                m_RCtrlKV = value;
                SetVoltMagnitude(); // call the set function !
            }
        }
        private void SetVoltMagnitude()
        {
            float results = ConvertHexToFloat(m_RCtrlKV);
            // Scaled by 100, so a converted 1.5 writes "150".
            results *= 100f;
            m_RCtrlKV = results.ToString();
            etSyncGen.VoltageMagnitude = m_RCtrlKV;
        }

        private string m_RMvarMin;
        public string RMvarMin
        {
            get { return m_RMvarMin; }
            set
            {
                m_RMvarMin = value;
                SetMinQ(); // call the set function !
            }
        }
        private void SetMinQ()
        {
            float results = ConvertHexToFloat(m_RMvarMin);
            results *= 1000f;
            m_RMvarMin = results.ToString();
            etSyncGen.MinQ = m_RMvarMin;
        }

        private string m_RMvarMax;
        public string RMvarMax
        {
            get { return m_RMvarMax; }
            set
            {
                m_RMvarMax = value;
                SetMaxQ(); // call the set function !
            }
        }
        private void SetMaxQ()
        {
            float results = ConvertHexToFloat(m_RMvarMax);
            results *= 1000f;
            m_RMvarMax = results.ToString();
            etSyncGen.MaxQ = m_RMvarMax;
        }

        private string m_RGndJXConn1;
        public string RGndJXConn1
        {
            get { return m_RGndJXConn1; }
            set
            {
                m_RGndJXConn1 = value;
                // This value is stored for SetPrimGroundType and SetPrimGroundAmpers1 but triggers
                // neither of them. It must therefore be set before RGndRConn1, RKv and RAmpDisp.
                m_RGndJXConn1 = ConvertHexToFloat(m_RGndJXConn1).ToString();
            }
        }

        private string m_RGndRConn1;
        public string RGndRConn1
        {
            get { return m_RGndRConn1; }
            set
            {
                m_RGndRConn1 = value;
                m_RGndRConn1 = ConvertHexToFloat(m_RGndRConn1).ToString();
                // Only this setter refreshes the grounding type, reading the connection code and
                // reactance that are already stored.
                SetPrimGroundType();
            }
        }

        private string m_CPrimaryConnCode;
        public string CPrimaryConnCode
        {
            get { return m_CPrimaryConnCode; }
            set
            {
                m_CPrimaryConnCode = value;
                // SetPrimGroundType parses this as an int, so a missing or fractional value counts
                // as 0.
                m_CPrimaryConnCode = ConvertHexToFloat(m_CPrimaryConnCode).ToString();
            }
        }

        public void SetPrimGroundType()
        {
            int primCodeConn = -1;
            int.TryParse(this.m_CPrimaryConnCode, out primCodeConn);

            float RGndJXConn = -1.0f;
            float.TryParse(this.RGndJXConn1, out RGndJXConn);

            float RGndRConn = -1.0f;
            float.TryParse(this.RGndRConn1, out RGndRConn);

            // Code 0 sets the button to "1" and leaves the grounding type alone; an unset code
            // also counts as 0. Codes other than 0, 1 and 2 change nothing.
            if (primCodeConn == 0)
            {
                etSyncGen.PrimConnectionButton = "1";
            }
            else if (primCodeConn == 1)
            {
                etSyncGen.PrimConnectionButton = "0";
                this.etSyncGen.PrimGroundingType = "0";
            }
            else if (primCodeConn == 2)
            {
                etSyncGen.PrimConnectionButton = "0";
                // Code 2 picks the grounding type from the ratio of R to X. Both zero gives solid,
                // R above ten times X gives resistor, ten times R below X gives reactor, and
                // anything in between falls back to resistor. For example, R 1 and X 20 give
                // reactor, while R 5 and X 1 reach the final resistor branch.
                if (RGndJXConn == 0 && RGndRConn == 0)
                {
                    this.etSyncGen.PrimGroundingType = GroundingTypeDict[GroundingType.SOLID];
                } // end-if 
                else if (RGndRConn > 10 * RGndJXConn)
                {
                    this.etSyncGen.PrimGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                } // end-if
                else if ((RGndRConn * 10 < RGndJXConn))
                {
                    this.etSyncGen.PrimGroundingType = GroundingTypeDict[GroundingType.REACTOR];
                } // end-if
                else
                {
                    this.etSyncGen.PrimGroundingType = GroundingTypeDict[GroundingType.RESISTOR];
                } // end-else
            } // end-else
        }// end-function

        private string m_RKv;
        public string RKv
        {
            get { return m_RKv; }
            set
            {
                m_RKv = value;
                m_RKv = ConvertHexToFloat(m_RKv).ToString();
                SetPrimGroundAmpers1();
            }
        }

        private string m_RAmpDisp;
        public string RAmpDisp
        {
            get { return m_RAmpDisp; }
            set
            {
                m_RAmpDisp = value;
                m_RAmpDisp = ConvertHexToFloat(m_RAmpDisp).ToString();
                SetPrimGroundAmpers1();
            }
        }
        public void SetPrimGroundAmpers1()
        {
            int ampDisp = -1;
            // A displayed amp value with a fractional part fails the integer parse and counts as
            // 0, so the computed path is used instead.
            int.TryParse(this.m_RAmpDisp, out ampDisp);

            float RgnRConn = -1f;
            float.TryParse(m_RGndRConn1, out RgnRConn);

            float RgnJXConn = -1f;
            float.TryParse(m_RGndJXConn1, out RgnJXConn);

            float rKv = -1f;
            float.TryParse(RKv, out rKv);

            // A positive displayed value wins. Otherwise a positive R or X computes the current
            // through SetGroundingAmp1 with the stored kV; with neither, the field keeps its old
            // value.
            if (ampDisp > 0f)
            {
                etSyncGen.PrimGroundingAmpers1 = m_RAmpDisp;
            }// 
            else if (RgnRConn > 0 || RgnJXConn > 0)
            {
                float result = SetGroundingAmp1(rKv, RgnRConn, RgnJXConn);
                etSyncGen.PrimGroundingAmpers1 = result.ToString();
            }
        }// end function

        private string m_RMP;
        public string RMP
        {
            get { return m_RMP; }
            set
            {
                m_RMP = value;
                SetPoles();
            }
        }
        private void SetPoles()
        {
            // Unlike the other setters, m_RMP keeps the raw text. Poles is 6000 divided by the
            // converted value, so 1500 gives "4", and a result of zero leaves Poles unchanged.
            float results = ConvertHexToFloat(m_RMP);
            if (results != 0)
            {
                etSyncGen.Poles = (6000f / results).ToString();
            }
        }

        private string m_CType;
        public string CType
        {
            get { return m_CType; }
            set
            {
                m_CType = value;
                SetScGenType(); // new function
            }
        }
        /// <summary>
        /// this function converts ASCII to values ( hex values A,B,C,D,E )
        /// </summary>
        private void SetScGenType()
        {
            float his_code = ConvertHexToFloat(this.m_CType);

            int ascii_value = -1;

            // The converted code must be a whole number to reach the switch, where it is matched
            // against the character codes of the letters A to E.
            if (Int32.TryParse(his_code.ToString(), out ascii_value))
            {
                // A and B give ScGenType "0", C and E give "2", and D gives "1". A, C and E also
                // set MachineType "1". Any other whole number gives ScGenType "0" and leaves
                // MachineType untouched.
                switch (ascii_value)
                {
                    case 0x42: // Unlimited Q
                        etSyncGen.ScGenType = "0";
                        break;
                    case 0x44: // 1 Q
                        etSyncGen.ScGenType = "1";
                        break;
                    case 0x45: // BE
                        etSyncGen.ScGenType = "2";
                        etSyncGen.MachineType = "1";
                        break;
                    case 0x41: // AE
                        etSyncGen.ScGenType = "0";
                        etSyncGen.MachineType = "1";
                        break;
                    case 0x43: // CE
                        etSyncGen.ScGenType = "2";
                        etSyncGen.MachineType = "1";
                        break;
                    default:
                        etSyncGen.ScGenType = "0";
                        break;
                }// end of the switch statement 
            }// end of the check
        }// end of the function SetScGenType

        private string m_CGenModel;
        public string CGenModel
        {
            get { return m_CGenModel; }
            set
            {
                m_CGenModel = value;
                TypeOfGen();
            }
        }
        private void TypeOfGen()
        {
            float his_code = ConvertHexToFloat(this.m_CGenModel);

            int ascii_value = -1;

            // Only codes 1 and 2 write TypeOfGenerator; any other value, or a code that is not a
            // whole number, leaves it unchanged.
            if (Int32.TryParse(his_code.ToString(), out ascii_value))
            {
                switch (ascii_value)
                {
                    case 0x01: // SM
                        etSyncGen.TypeOfGenerator = "1";
                        break;
                    case 0x02: // INV
                        etSyncGen.TypeOfGenerator = "2";
                        break;
                }// end of the switch statement
            }// end of the check
        }// end of the function TypeOfGen

    }// end of the Eze.. Class !
}//end of the namespace !
