/*
 * Plain data holders for plotting. PlotType carries a checked flag and a title. OutputReportData
 * bundles file, table, device and bus names with rated kV, poles and a list of string-array rows.
 * Only OutputReportData's Dispose does any work.
 */
using System;
using System.Collections.Generic;

namespace PlotManager.Model
{
    internal partial class PlotType : IDisposable
    {
        public bool IsChecked { 
            get; 
            set; 
        }

        public string Title { 
            get; 
            set; 
        }

        public void Dispose()
        {
        }
    }

    public class OutputReportData : IDisposable
    {
        public string fileName;
        public string tableName;
        public string deviceName;
        public string connectedBus;

        public Object ratedkV = (Object)0;
        public Object poles = (Object)0;

        public List<string[]> TSEvents;

        public OutputReportData()
        {
            TSEvents = new List<string[]>();
        }

        /// <summary>
        /// Clears the list and then drops it, so any later use of TSEvents on this instance throws
        /// a NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            TSEvents.Clear();
            TSEvents = null;
        }
    }

    class PlotAreaModel
    {
    }

}
