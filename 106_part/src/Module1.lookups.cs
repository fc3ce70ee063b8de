// The managed look-ups of the STLF support module, built from the native
// Module1.PatternAndWeatherData.cs (dhp) and Module1.ForecastStatistics.cs (dze), which stay out of
// the build, with the few native pieces they use.
using System;
using System.IO;
using System.Xml;

/// <summary>The native STLF calculation state; dze takes it but reads nothing from it.</summary>
internal struct STLF_CALC
{
    private long v;
}

internal partial class Module1
{
    /// <summary>Below this temperature (Fahrenheit) dze subtracts the wind chill term.</summary>
    internal static double bkp = 50.0;

    internal static double sqrt(double x)
    {
        return Math.Sqrt(x);
    }

	/// <summary>
	/// Looks up the pattern value for one hour in "&lt;patternFileName&gt;_pattern.xml". Returns 0
	/// and writes *result on a match; returns -1 when the name is null, the file is missing or
	/// empty, or no OtiPattern or Value node matches.
	/// </summary>
	internal static unsafe int dhp(string patternFileName, double hour, double* result)
	{
		System.Xml.XmlNode valueNode;
		System.Xml.XmlNode patternNode;
		System.Xml.XmlNamespaceManager xmlNamespaceManager;
		System.Xml.XmlDocument xmlDoc;
		System.Xml.XmlElement xmlElement;
		string fileName;
		FileInfo fileInfo;
		if ((string)null != patternFileName)
		{
			fileName = patternFileName + "_pattern.xml";
			if (File.Exists(fileName))
			{
				fileInfo = new FileInfo(fileName);
				if (fileInfo.Length > 0L)
				{
					xmlDoc = new XmlDocument();
					// Setting XmlResolver to null keeps Load from fetching external DTDs or
					// entities referenced by the file.
					xmlDoc.XmlResolver = null;
					xmlDoc.Load(fileName);
					xmlNamespaceManager = new System.Xml.XmlNamespaceManager(xmlDoc.NameTable);
					// Every XPath step below carries the "ns:" prefix, so a file whose elements
					// sit in a different namespace matches nothing and the method returns -1.
					xmlNamespaceManager.AddNamespace("ns", "http://www.norritix.com/xml");
					xmlElement = xmlDoc.DocumentElement;
					patternNode = xmlElement.SelectSingleNode("ns:OtiPattern", xmlNamespaceManager);
					if (null != patternNode)
					{
						// The cast truncates toward zero, so an hour of 7.9 looks up Index="7".
						int hourIndex = (int)hour;
						// With hourIndex = 7 the XPath is ns:Value[@Index="7"], and the first matching
						// node wins if the index is duplicated.
						valueNode = patternNode.SelectSingleNode("ns:" + "Value[@Index=\"" + hourIndex.ToString() + "\"]", xmlNamespaceManager);
						if (null != valueNode)
						{
							*result = Convert.ToDouble(valueNode.Attributes["Value1"].Value);
							return 0;
						}
					}
				}
			}
		}
		return -1;
	}

    /// <summary>
    /// Effective temperature in Fahrenheit: above 66 degrees humidity is blended in, otherwise
    /// below the bkp threshold a wind chill term is subtracted; nonzero fc means temp is given in
    /// Celsius.
    /// </summary>
    internal static unsafe double dze(STLF_CALC* h, double temp, double humid, double ws, int fc)
    {
        if (fc != 0)
        {
            temp = 9.0 * temp / 5.0 + 32.0;
        }

        double result;
        if (temp > 66.0)
        {
            // Humidity above 1 is read as a percentage and scaled, e.g. 65 becomes 0.65; values
            // still above 1 and negative values are clamped into 0..1.
            if (humid > 1.0)
            {
                humid /= 100.0;
                if (humid > 1.0)
                {
                    humid = 1.0;
                }
            }
            else if (humid < 0.0)
            {
                humid = 0.0;
            }

            // With full humidity this reduces to (temp - 15.95) / 0.725, e.g. 80 degrees gives
            // about 88.3; drier air lowers the result.
            result = (temp - 0.55 * (1.0 - humid) * (temp - 58.0) - 15.95) / 0.725;
        }
        else
        {
            if (temp < bkp)
            {
                // Wind speed must be non-negative for sqrt; with temp at 91 the divisor would be
                // zero, but this branch is only reached when temp is 66 or below.
                temp -= (10.0 * sqrt(ws) + ws) / (91.0 - temp);
            }

            result = temp;
        }

        return result;
    }

}
