/*
 * Keeps a running net export total, a counter and a processed flag for one named tariff; the
 * constructor and Reset zero all three.
 */
using System.Timers;
using System.Net.Mail;
using System.Linq.Expressions;

namespace ALDANEX
{
    class SHAREDTARRIF
    {
        public string tName;
        public int SharedNumber;
        public double netExport;
        public bool processed;

        public SHAREDTARRIF()
        {
            Reset();
        }
        public void AddMWh(double ex)
        {
            netExport += ex;
        }
        public void AddNumber(){ SharedNumber++; }
        /// <summary>
        /// tName is left as it is, so a reset tariff keeps its name.
        /// </summary>
        public void Reset()
        {
            SharedNumber = 0;
            netExport = 0;
            processed = false;
        }
    }
}
