using System;
using System.Security.Cryptography;
using System.Windows;

namespace PlotManager.Model
{
    /// <summary>
    ///     Represents a Point with XY coordinates along with its corresponding Data
    /// </summary>
    public class DataModel
    {
        /// <summary>
        ///     Corresponds to the YAxis units coordinate
        /// </summary>
        public float YValue { get; set; }

        /// <summary>
        ///     Corresponds to XAxis units
        /// </summary>
        public float XValue { get; set; }

        /// <summary>
        ///     Corresponds to time X axis
        /// </summary>
        public DateTime XDate { get; set; }

        /// <summary>
        ///     Corresponds to Device X axis
        /// </summary>
        public string XDevice { get; set; }

        /// <summary>
        ///     default Constructor
        /// </summary>
        /// <param name="x">Category or XValue</param>
        /// <param name="y">YValue</param>
        public DataModel(float x, float y)
        {
            // Only XValue is set here, so XDate stays DateTime.MinValue and XDevice stays null;
            // readers must pick the field by the series axis kind.
            XValue = x;
            YValue = y;
        }

        /// <summary>
        ///     used for date axis
        /// </summary>
        public DataModel(DateTime x, float y)
        {
            // XValue is left at 0 and XDevice at null for date-axis points.
            XDate = x;
            YValue = y;
        }
        /// <summary>
        ///     used for string category axis
        /// </summary>
        public DataModel(string xDevice, float y)
        {
            // XValue is left at 0 and XDate at DateTime.MinValue; a null device name is stored as
            // given.
            XDevice = xDevice;
            YValue = y;
        }
    }
}
