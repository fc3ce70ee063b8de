/*
 * Wraps a TormeLia ETXLINE for a two-pin line and translates incoming property strings into
 * etXLine fields, with each setter keeping the text and calling a translator. Conductor names,
 * length-unit codes and temperature codes are matched against fixed values, R_Xc0 is inverted into
 * YZero, and status goes through the inherited GetInService. The constructor sets CalcButton to
 * "1" before any property arrives. RemoveXMLConnStr prunes connection strings by quoted target id
 * and nAddress, and GetToPinDev and GetFromPinDev fall back from the breaker id to the bus record.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// Establish ET Network connection
    /// Added all the properties translation for EZPower
    /// </summary>
    public class EZXLine : EZFunctions, IDevice, ITwoPinDev
    {
        public List<string> connectionXML;
        public ETXLINE etXLine;
        public string AToBusRec;
        public string AToBrkr;
        public string AFromBusRec;
        public string AFromBrkr;
        private int Pins = 2;
        public EZXLine()
        {
            connectionXML = new List<string>();
            etXLine = new ETXLINE();
            etXLine.CalcButton = "1";
        }
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etXLine.PDERowExchange;
        }
        
        public bool nParent { get; set; }

        public int nTable { get; set; }
        public string nAddress { get; set; }
        public string nName { get; set; }
        public List<string> GetXMLConnStr()
        {
            return connectionXML;
        }

        public void RemoveXMLConnStr(int devTo)
        {

            // The loop iterates over a ToList copy, so Remove does not disturb it. nAddress must
            // be non-null for IndexOf.
            foreach (var item in connectionXML.ToList())
            {
                var toXml = "\"" + devTo.ToString() + "\"";
                int toidx = item.IndexOf(toXml);
                int fromidx = item.IndexOf(nAddress);
                if (toidx > 1 && fromidx > 0)
                {
                    connectionXML.Remove(item);
                }

            }
        }

        /// <summary>
        /// Coordinates are not stored, so GetXY returns whatever etXLine already holds.
        /// </summary>
        public void UpdateXY(int x, int y)
        {
        }

        public void GetXY(out string x, out string y)
        {
            x = etXLine.LocX;
            y = etXLine.LocY;
        }

        public void SetRotation(string val)
        {
            etXLine.Orientation = val;
        }

        /// <summary>
        /// Establish ET Line specific properties from EZPpower
        /// </summary>
        private string m_CStatus;
        public string CStatus
        {
            get { return m_CStatus; }
            set {
                m_CStatus = value;
                SetService();
            }
        }
        private string m_C_Temp;
        public string C_Temp
        {
            get { return m_C_Temp; }
            set
            {
                m_C_Temp = value;
                SetCTemp();
            }
        }
        private string m_ConductorType;
        public string ConductorType
        {
            get { return m_ConductorType; }
            set
            {
                m_ConductorType = value;
                SetConductorType();
            }
        }

        private void SetConductorType()
        {
            // Trim ignores surrounding spaces, but the match is case-sensitive, so "copper" yields
            // "0". A null ConductorType throws NullReferenceException from Trim. Only "Copper" and
            // "Copperweld" give "1", and any other name gives "0".
            if (m_ConductorType.Trim() == "Copper" || m_ConductorType.Trim() == "Copperweld")
            {
                etXLine.ConductorType = "1";
                return;
            }
            etXLine.ConductorType = "0";
        }
        private string m_LengthUnit;
        public string LengthUnit
        {
            get { return m_LengthUnit; }
            set
            {
                m_LengthUnit = value;
                SetLengthUnit();
            }
        }

        private void SetLengthUnit()
        {
            int nUiit = -1;
            // Unparseable text leaves both fields alone. A value of 0 selects "1" for both, and
            // every other integer, not only 1, selects "3".
            if (int.TryParse(m_LengthUnit, out nUiit))
            {
                if (nUiit == 0)
                {
                    etXLine.LengthUnit = "1";
                    etXLine.PerLengthUnit = "1";
                    return;
                }
                etXLine.LengthUnit = "3";
                etXLine.PerLengthUnit = "3";

            }
        }

        private string m_R_Xc0;
        public string R_Xc0
        {
            get { return m_R_Xc0; }
            set
            {
                m_R_Xc0 = value;
                SetYZero();
            }
        }

        private void SetService()
        {
            string bInSer = GetInService(m_CStatus);
            etXLine.InService = bInSer;
        }
        /// <summary>
        /// Temperature in degrees C
        /// </summary>
        private void SetCTemp()
        {
            // Codes "65" to "79" raise the base temperature in steps of 5, from 20 to 90, so "72"
            // gives 55. After that the steps are uneven: "80" gives 100, "82" gives 130 and "85"
            // gives 250. Any other text leaves BaseTemp1 unchanged.
            if (m_C_Temp == "65")
            {
                etXLine.BaseTemp1 = "20";
                return;
            }

            if (m_C_Temp == "66")
            {
                etXLine.BaseTemp1 = "25";
                return;
            }
            if (m_C_Temp == "67")
            {
                etXLine.BaseTemp1 = "30";
                return;
            }
            if (m_C_Temp == "68")
            {
                etXLine.BaseTemp1 = "35";
                return;
            }
            if (m_C_Temp == "69")
            {
                etXLine.BaseTemp1 = "40";
                return;
            }
            if(m_C_Temp == "70")
            {
                etXLine.BaseTemp1 = "45";
                return;
            }
            if (m_C_Temp == "71")
            {
                etXLine.BaseTemp1 = "50";
                return;
            }
            if (m_C_Temp == "72")
            {
                etXLine.BaseTemp1 = "55";
                return;
            }
            if (m_C_Temp == "73")
            {
                etXLine.BaseTemp1 = "60";
                return;
            }
            if (m_C_Temp == "74")
            {
                etXLine.BaseTemp1 = "65";
                return;
            }
            if (m_C_Temp == "75")
            {
                etXLine.BaseTemp1 = "70";
                return;
            }
            if (m_C_Temp == "76")
            {
                etXLine.BaseTemp1 = "75";
                return;
            }
            if (m_C_Temp == "77")
            {
                etXLine.BaseTemp1 = "80";
                return;
            }
            if (m_C_Temp == "78")
            {
                etXLine.BaseTemp1 = "85";
                return;
            }
            if (m_C_Temp == "79")
            {
                etXLine.BaseTemp1 = "90";
                return;
            }
            if (m_C_Temp == "80")
            {
                etXLine.BaseTemp1 = "100";
                return;
            }
            if (m_C_Temp == "81")
            {
                etXLine.BaseTemp1 = "105";
                return;
            }
            if (m_C_Temp == "82")
            {
                etXLine.BaseTemp1 = "130";
                return;
            }
            if (m_C_Temp == "83")
            {
                etXLine.BaseTemp1 = "150";
                return;
            }
            if (m_C_Temp == "84")
            {
                etXLine.BaseTemp1 = "200";
                return;
            }
            if (m_C_Temp == "85")
            {
                etXLine.BaseTemp1 = "250";
                return;
            }
        }

        private void SetYZero()
        {
            // This uses ConvertStrToFloat rather than ConvertHexToFloat, and R_Xc0 keeps the
            // assigned text.
            float f = ConvertStrToFloat(m_R_Xc0);
            // Only positive values are inverted, which also keeps 0 out of the division. YZero is
            // 1,000,000 / f, so 0.5 gives 2000000 and 4 gives 250000. Zero, negative or NaN values
            // give "0".
            if(f > 0)
            {
                etXLine.YZero = ((1 / f) * 1000000 ).ToString();
            }
            else
            {
                etXLine.YZero = "0";
            }
        }

        public int GetToPinDev()
        {
            int to = -1;
            // TryParse writes 0 on failure, so a non-numeric or missing AToBrkr falls back to
            // AToBusRec, and the result is 0 if both fail.
            int.TryParse(AToBrkr, out to);
            if (to == 0)
            {
                int.TryParse(AToBusRec, out to);
            }
            return to;
        }

        public int GetFromPinDev()
        {
            int from = -1;
            // This is the same fallback for the from end. For example, AFromBrkr "0" with
            // AFromBusRec "9" returns 9.
            int.TryParse(AFromBrkr, out from);
            if (from == 0)
            {
                int.TryParse(AFromBusRec, out from);
            }
            return from;
        }
        public void AddXMlConnStr(string xmlConnString)
        {
            // Null or empty strings are skipped, and duplicates are stored again.
            if (string.IsNullOrEmpty(xmlConnString))
                return;

            connectionXML.Add(xmlConnString);
        }
    }
}
