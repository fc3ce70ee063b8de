/*
 * Holds the parsed 1991 configuration as IEEE1991Reader fills it: counts, frequency and file type
 * are parsed from fixed lines, and channel, sample-rate and timestamp lines are kept as lists of
 * trimmed comma fields.
 */
using System.Collections.Generic;

namespace ComtradeReader
{
    public class ConfigIEEE1991
    {
        public int totalChannels;
        public int totalAnalog;
        public int totalDigital;
        public string stationName;
        public int id;
        public float frequency;
        public string fileType;
        public List<List<string>> analogChannels = new List<List<string>>();
        public List<List<string>> digitalChannels = new List<List<string>>();
        public List<List<string>> sampleRates = new List<List<string>>();
        public List<string> firstTimestamp = new List<string>();
        public List<string> triggerTimestamp = new List<string>();
    }
}
