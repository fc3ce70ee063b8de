// Host stand-in for 068 (CyneLix SSM report export): plays the main application, which fills the
// exporter's four worksheet data sets and has it write them into the report template.
using System;
using System.IO;
using System.Xml.Serialization;
using CyneLix;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// ssmexport template.xlsx report.xml: reads the report data (the exporter's XML form),
        /// fills the template's General, Builder, Sequence and Alert sheets and saves it in place.
        /// </summary>
        public static int ssmexport(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp ssmexport <template.xls|xlsx> <report.xml>");
                return 1;
            }
            CManagedSSMReportExporter data;
            using (StreamReader reader = new StreamReader(args[1]))
                data = (CManagedSSMReportExporter)new XmlSerializer(typeof(CManagedSSMReportExporter)).Deserialize(reader);
            CManagedSSMReportExporter exporter = new CManagedSSMReportExporter(false, args[0], "0");
            exporter.SSMGeneralData = data.SSMGeneralData;
            exporter.SSMBuilderData = data.SSMBuilderData;
            exporter.SSMSequenceData = data.SSMSequenceData;
            exporter.SSMAlertData = data.SSMAlertData;
            int rc = exporter.ExportToExcelFile();
            Console.WriteLine("exported " + args[0] + ": " + rc);
            return rc;
        }
    }
}
