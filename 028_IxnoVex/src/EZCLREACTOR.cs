/*
 * Wraps a TormeLia ETREACTOR as a two-pin device with no property translation. The class does not
 * derive from EZFunctions, so callers fill etReactor directly. Connection strings are kept in
 * connectionXML and pruned by RemoveXMLConnStr through a ToList copy. GetToPinDev and
 * GetFromPinDev resolve each end by preferring the breaker id and falling back to the bus record
 * when that yields 0.
 */
using TormeLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxnoVex
{
    /// <summary>
    /// Establish ET Network connection for closed ground
    /// </summary>
    public class EZCLREACTOR : IDevice, ITwoPinDev
    {
        public List<string> connectionXML;
        public ETREACTOR etReactor;
        public string AToBusRec;
        public string AToBrkr;
        public string AFromBusRec;
        public string AFromBrkr;
        public EZCLREACTOR()
        {
            connectionXML = new List<string>();
            etReactor = new ETREACTOR();
        }
        private int Pins = 2;
        public int GetPins()
        {
            return Pins;
        }

        public string GetETXml()
        {
            return etReactor.PDERowExchange;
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
            // The loop works on a copy, so Remove is allowed inside it. nAddress must be set,
            // since IndexOf throws on a null argument.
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
        /// Coordinates are not stored here, so GetXY only reads what etReactor already holds.
        /// </summary>
        public void UpdateXY(int x, int y)
        {
        }

        public void GetXY(out string x, out string y)
        {
            x = etReactor.LocX;
            y = etReactor.LocY;
        }

        public void SetRotation(string val)
        {
            etReactor.Orientation = val;
        }

        public int GetToPinDev()
        {
            int to = -1;
            // A failed parse yields 0, not -1, so a non-numeric AToBrkr also triggers the fallback
            // to AToBusRec.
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
            int.TryParse(AFromBrkr, out from);
            // This is the same fallback for the from end, so a result of 0 means neither string
            // held a nonzero integer.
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
