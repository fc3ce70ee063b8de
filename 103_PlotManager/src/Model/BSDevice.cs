/*
 * Builds x/y point series for plotting from a device's stored data columns, picked by a
 * device-type index and a plot-type index. MakeBSDataSet reads this device's DataCollection. For
 * several device types it also reads the time column of another device, found by name in
 * ParentOutputReport.DeviceCollection, so that report must be set and hold those entries first.
 * Most branches repeat each x value so that paired y values draw vertical steps, and an unmatched
 * device type gives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace PlotManager.Model
{
    class BSDevice : Device
    {
        /// <summary>
        /// Read when deviceTypeIndex is 1 and chosen by plotTypeIndex (0 non-random, 1 random,
        /// otherwise combined); list 0 holds the x values and list 1 the matching y values.
        /// </summary>
        public List<List<float>> NonRandomData { get; set; }
        public List<List<float>> RandomData { get; set; }
        public List<List<float>> CombinedData { get; set; }
        public BSDevice()
            : base()
        {

        }

        /// <summary>
        /// Returns a pair (x, y) of new lists, or null when deviceTypeIndex is outside 0–4 or the
        /// chosen step data is missing; lengths match only when the referenced columns have as many
        /// entries as the time column.
        /// </summary>
        public Tuple<List<float>, List<float>> MakeBSDataSet(int deviceTypeIndex, int plotTypeIndex)
        {
            List<float> xData = null;
            List<float> yData = null;
            if (deviceTypeIndex == 0)
            {
                xData = new List<float>();
                yData = new List<float>();
                // For plot types 0 and 1 each time is added twice to match the two y values per
                // point below; e.g. times 0,5 with plot type 0 give x 0,0,5,5 and y
                // c3[0],c4[0],c3[1],c4[1].
                foreach (float t in ParentOutputReport.DeviceCollection["time-discharge"].DataCollection[0])
                {
                    float v = (float)t;
                    xData.Add(v);
                    if (plotTypeIndex == 0 || plotTypeIndex == 1)
                        xData.Add(v);
                }
                for (int i = 0; i < DataCollection[0].Count(); i++)
                {
                    if (plotTypeIndex == 0)
                    {
                        yData.Add(DataCollection[3][i]);
                        yData.Add(DataCollection[4][i]);
                    }
                    else if (plotTypeIndex == 1)
                    {
                        yData.Add(DataCollection[0][i]);
                        yData.Add(DataCollection[1][i]);
                    }
                    else
                    {
                        // Other plot types use one y value per time, and the first is forced to
                        // zero instead of DataCollection[2][0].
                        if (i == 0)
                            yData.Add(0);
                        else
                            yData.Add(DataCollection[2][i]);
                    }
                }
            }
            else if (deviceTypeIndex == 1)
            {
                List<List<float>> data = null;
                xData = new List<float>();
                yData = new List<float>();
                if (plotTypeIndex == 0)
                    data = NonRandomData;
                else if (plotTypeIndex == 1)
                    data = RandomData;
                else
                    data = CombinedData;
                // Expects at least two lists, with list 1 at least as long as list 0; null or
                // empty data returns null instead of a series.
                if (data == null || data.Count() == 0)
                    return null;
                for (int i = 0; i < data[0].Count(); i++)
                {
                    // Builds a staircase: the first point as is, then for each later x one point
                    // at the previous y and one at the new y; x 0,1,2 with y a,b,c gives x
                    // 0,1,1,2,2 and y a,a,b,b,c.
                    if (i == 0)
                    {
                        xData.Add(data[0][0]);
                        yData.Add(data[1][0]);
                    }
                    else
                    {
                        xData.Add(data[0][i]);
                        xData.Add(data[0][i]);
                        yData.Add(data[1][i - 1]);
                        yData.Add(data[1][i]);
                    }
                }
            }
            else if (deviceTypeIndex == 2)
            {
                // Copies the columns so the stored data stays unchanged, then mirrors negative x
                // values to positive.
                xData = new List<float>(DataCollection[0]);
                yData = new List<float>(ParentOutputReport.DeviceCollection["time-BatCvurve"].DataCollection[0]);
                for (int i = 0; i < xData.Count(); i++)
                {
                    if (xData[i] < 0)
                        xData[i] = xData[i] * (-1);
                }
                if (plotTypeIndex == 1)
                {
                    for (int i = 0; i < yData.Count(); i++)
                    {
                        if (yData[i] < 0)
                            yData[i] = yData[i] * (-1);
                        // Plot type 1 multiplies the absolute y by x and divides by 60, e.g. x 12
                        // and y -30 give 30*12/60 = 6; yData must not be longer than xData.
                        yData[i] = yData[i] * xData[i] / 60;
                    }
                }
            }
            else if (deviceTypeIndex == 3)
            {
                xData = new List<float>();
                yData = new List<float>();
                // Uses the same doubled time axis as device type 0, with y pairs taken from
                // columns 0 and 1.
                foreach (float t in ParentOutputReport.DeviceCollection["time-discharge"].DataCollection[0])
                {
                    float v = (float)t;
                    xData.Add(v);
                    xData.Add(v);
                }
                for (int i = 0; i < DataCollection[0].Count(); i++)
                {

                    yData.Add(DataCollection[0][i]);
                    yData.Add(DataCollection[1][i]);
                }
            }
            else if (deviceTypeIndex == 4)
            {
                xData = new List<float>();
                yData = new List<float>();
                foreach (float t in ParentOutputReport.DeviceCollection["time-discharge"].DataCollection[0])
                {
                    float v = (float)t;
                    xData.Add(v);
                    xData.Add(v);
                }
                for (int i = 0; i < DataCollection[0].Count(); i++)
                {
                    // Plot type 0 takes columns 0 and 1, and every other plot type takes columns 2
                    // and 3.
                    if (plotTypeIndex == 0)
                    {
                        yData.Add(DataCollection[0][i]);
                        yData.Add(DataCollection[1][i]);
                    }
                    else
                    {
                        yData.Add(DataCollection[2][i]);
                        yData.Add(DataCollection[3][i]);
                    }
                }
            }
            if (xData != null && yData != null)
                return new Tuple<List<float>, List<float>>(xData, yData);
            return null;
        }
    }
}
