/*
 * Holds the parsed 1999 configuration as IEEE1999Reader fills it. Unlike the 1991 form, id stays
 * as text and timeMultiplication comes from the line after the file type; channel, rate and
 * timestamp lines stay as trimmed fields.
 */
using System.Collections.Generic;

namespace ComtradeReader
{
    public class ConfigIEEE1999
    {
        public int totalChannels;
        public int totalAnalog;
        public int totalDigital;
        public string stationName;
        public string id;
        public float frequency;
        public string fileType;
        public double timeMultiplication;
        public List<List<string>> analogChannels = new List<List<string>>();
        public List<List<string>> digitalChannels = new List<List<string>>();
        public List<List<string>> sampleRates = new List<List<string>>();
        public List<string> firstTimestamp = new List<string>();
        public List<string> triggerTimestamp = new List<string>();
    }
}
