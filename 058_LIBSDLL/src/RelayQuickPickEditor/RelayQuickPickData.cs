/*
 * Plain holder for the six text fields that describe one relay quick-pick entry.
 */
using System;

namespace RelayQuickPickEditor
{
    public class RelayQuickPickData
    {
        public string manufacturer;
        public string model;
        public string relayType;
        public string protectionType;
        public string function;
        public string brandName;

		/// <summary>
		/// Stores the arguments as given, in parameter order; null arguments stay null.
		/// </summary>
		public RelayQuickPickData(string mfr, string mdl, string relay, string protection, string func, string brand)
        {
            manufacturer = mfr;
            model = mdl;
            relayType = relay;
            protectionType = protection;
            function = func;
            brandName = brand;
        }

        /// <summary>
        /// Sets all six fields to empty strings, so a default entry has no null fields.
        /// </summary>
        public RelayQuickPickData()
        {
            manufacturer = String.Empty;
            model = String.Empty;
            relayType = String.Empty;
            protectionType = String.Empty;
            function = String.Empty;
            brandName = String.Empty;
        }
    }
}
