/*
 * Reads an XML profile file, named by appending "_profile.xml" to a path prefix, and finds the
 * Meter element whose Value1 attribute equals the meter name. Among the elements three levels
 * below that meter, the first whose Index attribute equals the whole hour supplies Value3 or
 * Value4, parsed as a double into the caller's pointer. It returns 0 on success and -1 otherwise,
 * leaving the result untouched on failure.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

internal partial class Module1
{
    /// <summary>
    /// The caller must pass a writable double pointer, which is written only when 0 is returned.
    /// </summary>
    internal static unsafe int GetDailyLoadProfileVarriable(string profFileName, string meterName, int dayofWeek, double hour, [MarshalAs(UnmanagedType.U1)] bool isTemperature, double* result)
    {
        if (profFileName != null)
        {
            string fileName = profFileName + "_profile.xml";
            if (File.Exists(fileName))
            {
                FileInfo fileInfo = new FileInfo(fileName);
                // Zero-length files are skipped before loading, since an empty document cannot be
                // parsed.
                if (fileInfo.Length > 0L)
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(fileName);
                    XmlNamespaceManager namespaceManager = new XmlNamespaceManager(document.NameTable);
                    namespaceManager.AddNamespace("ns", "http://www.vendor.example/xml");
                    XmlElement root = document.DocumentElement;
                    string xpath = "ns:Meter[@Value1 = \"" + meterName + "\"]";
                    XmlNode meterNode = root.SelectSingleNode(xpath, namespaceManager);
                    if (meterNode != null)
                    {
                        // Only the first step must be in the bound namespace, while the two deeper
                        // steps match any element name.
                        XmlNodeList hourNodes = meterNode.SelectNodes("ns:*/*/*", namespaceManager);
                        if (hourNodes != null)
                        {
                            IEnumerator enumerator = hourNodes.GetEnumerator();
                            try
                            {
                                while (enumerator.MoveNext())
                                {
                                    XmlNode hourNode = (XmlNode)enumerator.Current;
                                    if (hourNode != null)
                                    {
                                        // The hour is truncated toward zero, so 13.75 becomes 13
                                        // and only an Index of exactly "13" matches.
                                        int hourIndex = (int)hour;
                                        if (hourNode.Attributes["Index"].Value == hourIndex.ToString())
                                        {
                                            // Invariant-culture parsing reads "21.5" as 21.5
                                            // whatever the machine's locale is.
                                            if (isTemperature)
                                            {
                                                *result = Convert.ToDouble(hourNode.Attributes["Value3"].Value, CultureInfo.InvariantCulture);
                                                return 0;
                                            }
                                            *result = Convert.ToDouble(hourNode.Attributes["Value4"].Value, CultureInfo.InvariantCulture);
                                            return 0;
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // Runs on the early returns too, so the enumerator is always
                                // released.
                                IDisposable disposable = enumerator as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reached for a null prefix, a missing or empty file, an unknown meter or no matching
        // hour.
        return -1;
    }
}
