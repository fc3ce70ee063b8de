using System;
using System.Xml;
using System.Xml.Serialization;

namespace ElvaTor
{
    static class Program
    {
        /// <summary>
        /// ElvaTor &lt;KML file&gt; &lt;mapping file&gt; &lt;output file&gt;: converts the KML network into the GIS
        /// distribution exchange XML.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: ElvaTor <KML file> <mapping file> <output file>");
                return 1;
            }
            var helper = new KMLHelper();
            var settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (var reader = XmlReader.Create(args[0], settings))
            {
                helper.kmlTypeObj = (KmlType)new XmlSerializer(typeof(KmlType)).Deserialize(reader);
            }
            helper.ConvertKML(args[1], args[2]);
            return 0;
        }
    }
}
