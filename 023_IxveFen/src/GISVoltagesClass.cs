/*
 * Supplies three fixed lists of strings for subtypes, voltages and voltage units, each kept in its
 * own field and rebuilt on every call. Each getter clears its field, refills it with the same
 * literals in the same order and returns that field itself. A caller holding an earlier result
 * therefore sees it cleared and refilled whenever the same getter runs again.
 */
using System.Collections.Specialized;

namespace IxveFen
{
    class GISVoltagesClass
    {
        /// <summary>
        /// These fields are handed out directly by the getters, so every caller of a given getter
        /// shares one collection instance.
        /// </summary>
        StringCollection norritixVoltagesData = new StringCollection();
        StringCollection norritixUnitsData = new StringCollection();
        StringCollection norritixSubtypes = new StringCollection();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GISVoltagesClass()
        {
        }

        /// <summary>
        /// Stores & reads NORRITIX SubTypes
        /// </summary>
        public StringCollection GetNorritixSubtypes()
        {
            // Clearing first keeps repeated calls from appending duplicates, so the list always
            // holds exactly thirteen entries.
            norritixSubtypes.Clear();
            norritixSubtypes.Add("BUS");
            norritixSubtypes.Add("CABLE");
            norritixSubtypes.Add("FUSE");
            norritixSubtypes.Add("HVCB");
            norritixSubtypes.Add("JUNCTION");
            norritixSubtypes.Add("LINE");
            norritixSubtypes.Add("LVCB");
            norritixSubtypes.Add("LUMP");
            norritixSubtypes.Add("SPOT");
            norritixSubtypes.Add("STATIC");
            norritixSubtypes.Add("SWITCH");
            norritixSubtypes.Add("XFMR");
            // The last entry is a single space, not an empty string, and it counts as one of the
            // thirteen entries.
            norritixSubtypes.Add(" ");
            return norritixSubtypes;
        }

        /// <summary>
        /// Stores & Reads NORRITIX Voltages
        /// </summary>
        public StringCollection GetNorritixVoltages()
        {
            // Thirty-two entries follow, ordered as text rather than as numbers: for example "4"
            // comes after "38", and "132" after "13.8", because '.' sorts before '2'.
            norritixVoltagesData.Clear();
            norritixVoltagesData.Add("0.12");
            norritixVoltagesData.Add("0.433");
            norritixVoltagesData.Add("0.48");
            norritixVoltagesData.Add("11");
            norritixVoltagesData.Add("115");
            norritixVoltagesData.Add("12.4");
            norritixVoltagesData.Add("12.47");
            norritixVoltagesData.Add("12.5");
            norritixVoltagesData.Add("13.2");
            norritixVoltagesData.Add("13.8");
            norritixVoltagesData.Add("132");
            norritixVoltagesData.Add("14.4");
            norritixVoltagesData.Add("14.6");
            norritixVoltagesData.Add("15");
            norritixVoltagesData.Add("2.4");
            norritixVoltagesData.Add("230");
            norritixVoltagesData.Add("24.9");
            norritixVoltagesData.Add("25");
            norritixVoltagesData.Add("33");
            norritixVoltagesData.Add("34.5");
            norritixVoltagesData.Add("35");
            norritixVoltagesData.Add("38");
            norritixVoltagesData.Add("4");
            norritixVoltagesData.Add("4.16");
            norritixVoltagesData.Add("46");
            norritixVoltagesData.Add("48");
            norritixVoltagesData.Add("500");
            norritixVoltagesData.Add("69");
            norritixVoltagesData.Add("7.2");
            norritixVoltagesData.Add("7.62");
            norritixVoltagesData.Add("8");
            norritixVoltagesData.Add("8.32");
            return norritixVoltagesData;
        }

        /// <summary>
        /// Stores & Reads NORRITIX Voltage Units
        /// </summary>
        public StringCollection GetNorritixUnits()
        {
            // Rebuilt as exactly two entries, "KV" then "Volts"; nothing here pairs a unit with a
            // particular voltage.
            norritixUnitsData.Clear();
            norritixUnitsData.Add("KV");
            norritixUnitsData.Add("Volts");
            return norritixUnitsData;
        }
    }
}
