/*
 * Builds a TormeLia ETCABLE record for a two-pin device. The constructor seeds AllowableAmpOpt and
 * OhmsPerLengthValue, and each property setter stores its text and then calls a private translator
 * that writes etCable. The inductance setters convert the value and then divide it by 2π times
 * Helper.SYSFREQ. The A*Brkr and A*BusRec strings feed GetToPinDev and GetFromPinDev, which
 * resolve each end to an integer id. connectionXML collects connection strings, and
 * RemoveXMLConnStr later prunes them by target id and nAddress.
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
    public class EZBusWay : EZFunctions, IDevice, ITwoPinDev
    {
        public List<string> connectionXML;
        public ETCABLE etCable;
        public string AToBusRec;
        public string AToBrkr;
        public string AFromBusRec;
        public string AFromBrkr;
        private int Pins = 2;
        public EZBusWay()
        {
            connectionXML = new List<string>();
            etCable = new ETCABLE();
            // These defaults are applied before any property is set. SetLengthUnit in this class
            // changes only the unit fields, so OhmsPerLengthValue keeps "100".
            etCable.AllowableAmpOpt = "1";
            etCable.OhmsPerLengthValue = "100";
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
            // The loop runs over a copy made by ToList, so entries can be removed from
            // connectionXML inside it. An entry is removed when the quoted id (for devTo 12, the
            // text "12" with its quotes) occurs past index 1 and nAddress occurs past index 0.
            // nAddress must be non-null, because IndexOf throws on a null argument.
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
        /// Coordinates are not stored, so GetXY returns whatever etCable.LocX and LocY already
        /// hold.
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
            // The converted value replaces the stored text. The getter therefore shows the
            // undivided number, while etCable receives the divided one.
            m_LLibZeroValue = f.ToString();

            // The divisor is the angular frequency 2πf. For example, if SYSFREQ were 60, denom is
            // about 376.99, so a converted 37.699 becomes 0.1.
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
            // This uses the same conversion and 2πf division as SetLLibZeroValue, but writes
            // etCable.LLibPosValue.
            float f = ConvertHexToFloat(m_LLibPosValue);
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
        private string m_C_Material;
        public string C_Material
        {
            get { return m_C_Material; }
            set
            {
                m_C_Material = value;
                Setmaterial();
            }
        }
        private string m_C_Imped_Unit;
        public string C_Imped_Unit
        {
            get { return m_C_Imped_Unit; }
            set
            {
                m_C_Imped_Unit = value;
                SetLengthUnit();
            }
        }

        private void SetService()
        {
            string bInSer = GetInService(m_CStatus);
            etCable.InService = bInSer;
        }
        private void Setmaterial()
        {
            int nMat = -1;
            if (int.TryParse(m_C_Material, out nMat))
            {
                if(nMat == (int)ConConstruction.CU)
                {
                    return;
                }
                if (nMat == (int)ConConstruction.AL)
                {
                    return;
                }
            }
        }
        private void SetLengthUnit()
        {
            int nUnit = -1;
            // Only 0 and 1 change etCable. Other integers and unparseable text leave both unit
            // fields as they were.
            if (int.TryParse(m_C_Imped_Unit, out nUnit))
            {
                if (nUnit == 0)
                {
                    etCable.OhmsPerLengthUnit = "0";                       //eUnitsLengthMetric
                    etCable.CableLengthUnit = "0";                         //eCableLengthKm
                    return;
                }
                if (nUnit == 1)
                {
                    etCable.OhmsPerLengthUnit = "2";                       //eUnitsLengthEnglish
                    etCable.CableLengthUnit = "2";
                    return;
                }
            }
        }


        public int GetToPinDev()
        {
            int to = -1;
            // The -1 start value never survives, because TryParse writes 0 on failure. A missing
            // or non-numeric breaker value therefore falls through to the bus record, and if that
            // also fails the result is 0. For example, AToBrkr null with AToBusRec "7" gives 7,
            // while AToBrkr "3" gives 3 without reading the bus record.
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
            // This mirrors GetToPinDev for the from end, preferring AFromBrkr and falling back to
            // AFromBusRec when it yields 0.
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
