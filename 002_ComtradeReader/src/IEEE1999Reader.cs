/*
 * Loads a 1999-revision recording in the constructor, reading the header text, the configuration,
 * the samples and finally the info text. The configuration must be read before the data, since
 * ReadDataFile takes the file type and channel counts from ConfigIEEE1999; the header and info
 * reads are independent text loads. Each step prints its errors and keeps what it managed to fill,
 * so an unreadable configuration leaves Data empty.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace ComtradeReader
{
    public class IEEE1999Reader : IComtradeReader
    {
        #region Members
        private string m_headerFile = string.Empty;
        private string m_configFile = string.Empty;
        private string m_dataFile = string.Empty;
        private string m_infoFile = string.Empty;
        private string m_header = string.Empty;
        private string m_info = string.Empty;

        private ConfigIEEE1999 m_config = new ConfigIEEE1999();
        private DataIEEE1999 m_data = new DataIEEE1999();

        #endregion

        #region Constructor

        /// <summary>
        /// Files are read only during construction; changing a path property afterwards reloads
        /// nothing.
        /// </summary>
        public IEEE1999Reader(string header, string config, string data, string info)
        {
            m_headerFile = header;
            m_configFile = config;
            m_dataFile = data;
            m_infoFile = info;

            ReadHeaderFile();
            ReadConfigFile();
            ReadDataFile();
            ReadInfoFile();
        }

        #endregion

        public IEEEStandard GetStandard()
        {
            return IEEEStandard.IEEE1999;
        }

        #region Properties

        public string HeaderFile { get { return m_headerFile; } set { m_headerFile = value; } }
        public string ConfigFile { get { return m_configFile; } set { m_configFile = value; } }
        public string DataFile { get { return m_dataFile; } set { m_dataFile = value; } }
        public string InfoFile { get { return m_infoFile; } set { m_infoFile = value; } }

        public ConfigIEEE1999 Config { get { return m_config; } }
        public DataIEEE1999 Data { get { return m_data; } }
        public string Header { get { return m_header; } }
        public string Info { get { return m_info; } }
        #endregion

        private void ReadHeaderFile()
        {
            if (!ComtradeHelper.CheckFile(m_headerFile, ".hdr"))
            {
                return;
            }

            try
            {
                m_header = File.ReadAllText(m_headerFile);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void ReadConfigFile()
        {
            if (!ComtradeHelper.CheckFile(m_configFile, ".cfg"))
            {
                return;
            }

            try
            {
                //Header 1
                int index = 0;

                var data = File.ReadAllLines(m_configFile)
                    .Select(a => a.Split(',').ToList().Select(b => b.Trim()).ToList());
                m_config.stationName = data.ElementAt(0)[0];
                // Here the identifier is kept as raw text and is not parsed.
                m_config.id = data.ElementAt(0)[1];

                //Header 2
                index = 1;
                int.TryParse(data.ElementAt(index)[0], out m_config.totalChannels);
                // The field containing 'a' (any case) is the analog count and the one containing
                // 'd' is the digital count, whatever their order, and the last character is
                // removed before parsing. For example, "5,3A,2D" gives 3 analog and 2 digital.
                string analogChannel = data.ElementAt(index)[1].ToLower().Contains('a') ? data.ElementAt(index)[1] : data.ElementAt(index)[2];
                string digitalChannel = data.ElementAt(index)[2].ToLower().Contains('d') ? data.ElementAt(index)[2] : data.ElementAt(index)[1];
                int.TryParse(analogChannel.Substring(0, analogChannel.Length - 1), out m_config.totalAnalog);
                int.TryParse(digitalChannel.Substring(0, digitalChannel.Length - 1), out m_config.totalDigital);

                //Header 3
                index = 2;
                for (int i = index; i < index + m_config.totalAnalog; i++)
                {
                    m_config.analogChannels.Add(data.ElementAt(i));
                }

                index += m_config.totalAnalog;
                for (int i = index; i < index + m_config.totalDigital; i++)
                {
                    m_config.digitalChannels.Add(data.ElementAt(i));
                }

                //Header 4
                index += m_config.totalDigital;
                float.TryParse(data.ElementAt(index)[0], out m_config.frequency);

                //Header 5
                index++;
                int temp;
                int.TryParse(data.ElementAt(index)[0], out temp);
                index++;
                for (int i = index; i < index + (temp == 0 ? 1 : temp); i++)
                {
                    m_config.sampleRates.Add(data.ElementAt(i));
                }
                index += temp == 0 ? 1 : temp;

                //Header 6
                m_config.firstTimestamp = data.ElementAt(index);

                //Header 7
                index++;
                m_config.triggerTimestamp = data.ElementAt(index);

                //Header 8
                index++;
                // Only the first field is kept; ReadDataFile compares it with "binary", ignoring
                // case.
                m_config.fileType = data.ElementAt(index)[0];

                //Header 9
                index++;
                // This factor stays 0 if the value is not a number, or if the line is missing, in
                // which case ElementAt throws into the catch.
                double.TryParse(data.ElementAt(index)[0], out m_config.timeMultiplication);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void ReadDataFile()
        {
            if (!ComtradeHelper.CheckFile(m_dataFile, ".dat"))
            {
                return;
            }

            try
            {
                // Any value other than "binary" selects the ASCII decoder, for the main file and
                // for every continuation file.
                bool isBinary = m_config.fileType.ToLower() == "binary";
                if (isBinary)
                {
                    ReadDataBinary(m_dataFile);
                }
                else
                {
                    ReadDataASCII(m_dataFile);
                }

                int k = 1;
                // Continuation files .01T, .02T and so on, in the .dat file's directory with the
                // same base name, are appended in order. Reading stops at the first missing
                // number, so if .02T is absent, .03T is never read.
                string tempFile = Path.GetDirectoryName(m_dataFile) + "\\" + Path.GetFileNameWithoutExtension(m_dataFile) + ".01T";
                while (File.Exists(tempFile))
                {
                    if (isBinary)
                    {
                        ReadDataBinary(tempFile);
                    }
                    else
                    {
                        ReadDataASCII(tempFile);
                    }

                    k++;
                    // D2 pads k to two digits, so 3 becomes "03"; the parts of the path are joined
                    // with a backslash.
                    tempFile = Path.GetDirectoryName(m_dataFile) + "\\" + Path.GetFileNameWithoutExtension(m_dataFile) + "." + k.ToString("D2") + "T";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void ReadDataASCII(string fileName)
        {
            var data = File.ReadAllLines(fileName).Select(a => a.Split(',').ToList().Select(b => b.Trim()).ToList());
            foreach (var row in data)
            {
                // Blank or single-field rows are skipped. Field 0, the sample number, is dropped,
                // field 1 becomes the time, and any unparsable value becomes 0.
                if (row.Count >= 2)
                {
                    int t;
                    int.TryParse(row[1], out t);
                    m_data.timeValues.Add(t);

                    List<int> analogs = new List<int>();
                    for (int i = 2; i < m_config.totalAnalog + 2; i++)
                    {
                        int value;
                        int.TryParse(row[i], out value);
                        analogs.Add(value);
                    }

                    List<int> digitals = new List<int>();
                    // With 3 analog channels, the analog values are fields 2–4 and the digital
                    // values start at field 5. A shorter row makes row[i] throw, and
                    // ReadDataFile's catch then stops all further reading.
                    for (int i = 2 + m_config.totalAnalog; i < m_config.totalDigital + m_config.totalAnalog + 2; i++)
                    {
                        int value;
                        int.TryParse(row[i], out value);
                        digitals.Add(value);
                    }

                    m_data.analogValues.Add(analogs);
                    m_data.digitalValues.Add(digitals);
                }
            }
        }

        private void ReadDataBinary(string fileName)
        {
            // For 3 analog and 8 digital channels a record is 4 + 4 + 3×2 + 2×1 = 16 bytes. The
            // digital word count rounds up, so 17 channels need two words.
            int length = m_config.totalAnalog * 2
                + (2 * (int)Math.Ceiling(m_config.totalDigital / (double)16))
                + 4 //time stamp microseconds
                + 4; //sample number 

            using (FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Only whole records are read, and a trailing partial record is ignored.
                int n = (int)f.Length / length;
                using (BinaryReader b = new BinaryReader(f))
                {
                    for (int i = 0; i < n; i++)
                    {
                        // The first Int32 is the sample number, which is skipped.
                        b.ReadInt32();
                        int t = b.ReadInt32();
                        m_data.timeValues.Add(t);

                        List<int> analogs = new List<int>();
                        List<int> digitals = new List<int>();

                        for (int j = 0; j < m_config.totalAnalog; j++)
                        {
                            short temp = b.ReadInt16();
                            analogs.Add(temp);
                        }

                        for (int j = 0; j < Math.Ceiling(m_config.totalDigital / (double)16); j++)
                        {
                            byte[] read = b.ReadBytes(2);
                            System.Collections.BitArray bits = new System.Collections.BitArray(read);
                            // Each word adds all 16 bits, lowest bit first, so a sample's digital
                            // list can be longer than totalDigital.
                            foreach (bool d in bits)
                            {
                                int temp = d == true ? 1 : 0;
                                digitals.Add(temp);
                            }
                        }

                        m_data.analogValues.Add(analogs);
                        m_data.digitalValues.Add(digitals);
                    }
                }
            }
        }
        private void ReadInfoFile()
        {
            if (!ComtradeHelper.CheckFile(m_infoFile, ".inf"))
            {
                return;
            }

            try
            {
                // The info text is read last; an empty, missing or non-.inf path leaves Info
                // empty.
                m_info = File.ReadAllText(m_infoFile);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
