/*
 * Wraps a TormeLia ETCABLE as a two-pin cable and translates its incoming property strings into
 * etCable fields, with each setter storing the text and calling a private translator. Numeric
 * values go through the inherited ConvertHexToFloat. Inductances are then divided by 2π times
 * Helper.SYSFREQ, and the Y values are inverted and divided by one million. Code values such as
 * raceway type and impedance unit are looked up in fixed tables. End ids come from GetToPinDev and
 * GetFromPinDev, and connection strings collect in connectionXML.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// Establish ET Cable connection
    /// Added all the properties translation for EZPower
    /// </summary>
    public class EZCable : EZFunctions, IDevice, ITwoPinDev
    {
        public List<string> connectionXML;
        public ETCABLE etCable;
        public string AToBusRec;
        public string AToBrkr;
        public string AFromBusRec;
        public string AFromBrkr;
        private int Pins = 2;
        public EZCable()
        {
            connectionXML = new List<string>();
            // Unlike EZBusWay, this constructor seeds no defaults, so OhmsPerLengthValue stays
            // unset until CImpedUnit assigns a code that writes it.
            etCable = new ETCABLE();
        }
        public int GetPins()
        {
            return Pins;
        }
        public string GetETXml()
        {
            return etCable.PDERowExchange;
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

            // The loop runs over a ToList copy, so matching entries can be removed from
            // connectionXML. A match needs the quoted devTo past index 1 and nAddress, which must
            // be non-null, past index 0.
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
        /// Coordinates are not stored, so GetXY returns etCable's existing LocX and LocY.
        /// </summary>
        public void UpdateXY(int x, int y)
        {
           
        }

        public void GetXY(out string x, out string y)
        {
            x = etCable.LocX;
            y = etCable.LocY;
        }

        public void SetRotation(string val)
        {
            etCable.Orientation = val;
        }

        private string m_LLibZeroValue;
        public string LLibZeroValue
        {
            get { return m_LLibZeroValue; }
            set
            {
                m_LLibZeroValue = value;
                SetLLibZeroValue();
            }
        }
        private void SetLLibZeroValue()
        {
            float f = ConvertHexToFloat(m_LLibZeroValue);
            // The stored text becomes the converted number before division, so the getter shows
            // the undivided value.
            m_LLibZeroValue = f.ToString();

            // For example, if SYSFREQ were 60, the divisor is about 376.99, so a converted 37.699
            // is written as 0.1.
            double denom = 2.0 * Math.PI * Helper.SYSFREQ;
            f = (float)(f / denom);

            etCable.LLibZeroValue = f.ToString();
        }
        private string m_LLibPosValue;
        public string LLibPosValue
        {
            get { return m_LLibPosValue; }
            set
            {
                m_LLibPosValue = value;
                SetLLibPosValue();
            }
        }
        private void SetLLibPosValue()
        {
            float f = ConvertHexToFloat(m_LLibPosValue);
            // This follows the same steps as SetLLibZeroValue but targets etCable.LLibPosValue.
            m_LLibPosValue = f.ToString();

            double denom = 2.0 * Math.PI * Helper.SYSFREQ;
            f = (float)(f / denom);

            etCable.LLibPosValue = f.ToString();
        }
        /// <summary>
        /// Established property for cable connection type
        /// </summary>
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
        private string m_C_Raceway_Type;
        public string C_Raceway_Type
        {
            get { return m_C_Raceway_Type; }
            set
            {
                m_C_Raceway_Type = value;
                SetRacewayType();
            }
        }
        /*AFieldTyp = 78 N
                 AFieldTyp = 66 B
                 AFieldTyp = 67 C
                 AFieldTyp = 84 T
                 AFieldTyp = 65 A*/
        private string m_CImpedUnit;
        public string CImpedUnit
        {
            get { return m_CImpedUnit; }
            set
            {
                m_CImpedUnit = value;
                SetCImpedUnit();
            }
        }
        
        private void SetCImpedUnit()
        {
            int nImped= -1;
            // Unparseable text returns before any change. Parsed codes outside 0 to 3 also leave
            // etCable untouched.
            if (!int.TryParse(m_CImpedUnit, out nImped))
                return;

            switch (nImped)
            {
                case 0:
                    //Ohms
                    //Per Kilometer
                    etCable.OhmsPerLengthUnit = "0";
                    etCable.CableLengthUnit = "0";
                    etCable.OhmsPerLengthValue = "1000";
                    etCable.ImpedanceUnits = "0";
                    break;
                // Code 1 uses unit "2" for both the per-length and the cable length fields, with a
                // per-length value of "1".
                case 1:
                    //Ohms/Mile
                    etCable.OhmsPerLengthUnit = "2";
                    etCable.OhmsPerLengthValue = "1";
                    etCable.CableLengthUnit = "2";
                    etCable.ImpedanceUnits = "0";
                    break;
                // Codes 3 and 0 write the same four values, so both end up with OhmsPerLengthValue
                // "1000" and unit "0".
                case 3:
                    //Ohms/1000ft
                    etCable.OhmsPerLengthUnit = "0";
                    etCable.CableLengthUnit = "0";
                    etCable.OhmsPerLengthValue = "1000";
                    etCable.ImpedanceUnits = "0";
                    break;
                // Code 2 sets only ImpedanceUnits, so the length units and OhmsPerLengthValue keep
                // whatever an earlier assignment left.
                case 2:
                    //%Z Base
                    etCable.ImpedanceUnits = "1";
                    break;
            }
        }
        private string m_YPosValue;
        public string YPosValue
        {
            get { return m_YPosValue; }
            set
            {
                m_YPosValue = value;
                SetYPosValue();
            }
        }
        /// <summary>
        /// S/Conv(YPosValue F A) μS/Mile
        /// </summary>
        private void SetYPosValue()
        {
            float f = ConvertHexToFloat(m_YPosValue);
            // The getter afterwards returns the converted number rather than the assigned text.
            m_YPosValue = f.ToString();

            //S/Conv(YPosValue F A) μS/Mile
            float yPosValue = 1 / (f) / 1000000;
            // yPosValue is 1 divided by the value and then by one million. For example, a
            // converted 2 gives 0.5 / 1,000,000 = 5E-07. A converted 0 gives infinity, since float
            // division does not throw.
            etCable.YPosValue = yPosValue.ToString();
        }
        private string m_YZeroValue;
        public string YZeroValue
        {
            get { return m_YZeroValue; }
            set
            {
                m_YZeroValue = value;
                SetYZeroValue();
            }
        }
        private void SetYZeroValue()
        {
            float f = ConvertHexToFloat(m_YZeroValue);
            m_YZeroValue = f.ToString();

            //S/Conv(YZeroValue F A) μS/Mile
            float yZeroValue = 1 / (f) / 1000000;

            // This uses the same inversion as YPosValue: a converted 4 gives 0.25 / 1,000,000 =
            // 2.5E-07.
            etCable.YZeroValue = yZeroValue.ToString();
        }

        private void SetService()
        {
            string bInSer = GetInService(m_CStatus);
            etCable.InService = bInSer;
        }

        private void SetRacewayType()
        {
            // Only exact string matches count. "78" maps to "0", "66" to "1", "67" to "9", "84" to
            // "4" and "65" to "11". Any other text, including padded text or null, leaves
            // RacewayType unchanged.
            if(m_C_Raceway_Type == "78")
            {
                etCable.RacewayType = "0";
                return;
            }
            if (m_C_Raceway_Type == "66")
            {
                etCable.RacewayType = "1";
                return;
            }
            if (m_C_Raceway_Type == "67")
            {
                etCable.RacewayType = "9";
                return;
            }
            if (m_C_Raceway_Type == "84")
            {
                etCable.RacewayType = "4";
                return;
            }
            if (m_C_Raceway_Type == "65")
            {
                etCable.RacewayType = "11";
                return;
            }
        }

        public int GetToPinDev()
        {
            int to = -1;
            // TryParse writes 0 on failure, so a missing breaker value falls back to AToBusRec,
            // and the result is 0 if both fail. For example, AToBrkr "5" returns 5 directly.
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
            // This is the same breaker-then-bus-record fallback for the from end.
            int.TryParse(AFromBrkr, out from);
            if (from == 0)
            {
                int.TryParse(AFromBusRec, out from);
            }
            return from;
        }
        public void AddXMlConnStr(string xmlConnString)
        {
            if (string.IsNullOrEmpty(xmlConnString))
                return;
            
            connectionXML.Add(xmlConnString);
        }
    }
}
