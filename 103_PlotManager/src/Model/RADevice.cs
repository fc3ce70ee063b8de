/*
 * Device subtype that serves one stored data column per plot type as its plot series.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Windows;
using System.Data.SqlClient;

namespace PlotManager.Model
{
    class RADevice : Device
    {
        public List<List<string>> DevicesCollection;
        public RADevice() : base()
        {
        }
        public List<float> MakeRADataSet(int deviceTypeIndex, int plotTypeIndex)
        {
            // Returns the stored list itself, not a copy; deviceTypeIndex is not used.
            return DataCollection[plotTypeIndex];
        }
    }
}
