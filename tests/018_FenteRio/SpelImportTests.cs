using System;
using System.IO;
using System.Linq;
using System.Reflection;
using TalviRix;
using Xunit;

namespace FenteRio.Tests
{
    public class SpelImportTests
    {
        private const string Spel =
            "<Container><PublishDoc><IObject UID='DOC1' FullPublish='Y' /></PublishDoc>" +
            "<Bus UID='B1' ItemTag='Bus1' NominalVoltage='13.8' /><Bus UID='B2' ItemTag='Bus2' NominalVoltage='0.48' />" +
            "<Cable UID='C1' ItemTag='Cable1' />" +
            "<IRel UID1='C1' UID2='B1' DefUID='CableConnection' /><IRel UID1='C1' UID2='B2' DefUID='CableConnection' /></Container>";

        private const string Mapping =
            "<ETAPMAPPING ThirdPartyDatabase='SPEL' Revision='1'><ELEMENTS>" +
            "<ELEMENT ThirdPartyElement='Bus' ETAPElement='Bus' /><ELEMENT ThirdPartyElement='Cable' ETAPElement='Cable' /></ELEMENTS><PROPERTIES>" +
            "<PROPERTY ThirdPartyElement='Bus' ThirdPartyProperty='ItemTag' ETAPElement='Bus' ETAPProperty='ID' />" +
            "<PROPERTY ThirdPartyElement='Bus' ThirdPartyProperty='NominalVoltage' ETAPElement='Bus' ETAPProperty='NominalkV' />" +
            "<PROPERTY ThirdPartyElement='Bus' ThirdPartyProperty='UID' ETAPElement='Bus' ETAPProperty='GUID_SPEL' />" +
            "<PROPERTY ThirdPartyElement='Cable' ThirdPartyProperty='ItemTag' ETAPElement='Cable' ETAPProperty='ID' />" +
            "<PROPERTY ThirdPartyElement='Cable' ThirdPartyProperty='UID' ETAPElement='Cable' ETAPProperty='GUID_SPEL' />" +
            "</PROPERTIES></ETAPMAPPING>";

        // The import from the point the NewProject dialog hands over: the SPEL XML is read through the
        // mapping into devices and connections, written as the exchange XML, and sent to the host
        // window (user32, a no-op under Mono).
        [Fact]
        public void SpelPublishBecomesExchangeXmlWithConnections()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "DataEx_SPEL"));
            try
            {
                File.WriteAllText(Path.Combine(dir, "spel.xml"), Spel);
                File.WriteAllText(Path.Combine(dir, "map.xml"), Mapping);
                File.WriteAllText(Path.Combine(dir, "FromP1.xml"), "<PDE ProjectName='P1'><LAYOUT /><CONNECTIONS /></PDE>");
                Util.ArgsObj args = new Util.ArgsObj();
                args.NORRITIXProjectDir = dir;
                args.NORRITIXProjectName = "P1";
                args.ProjectName = "P1_pde";
                args.ProjectPath = dir + "\\DataEx_SPEL";
                args.ProjectPathAndName = args.ProjectPath + "\\P1_pde.xml";

                Type mainType = typeof(Util).Assembly.GetType("FenteRio.SPELMain");
                object main = Activator.CreateInstance(mainType, args);
                BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                mainType.GetMethod("LoadEtapMapping", all).Invoke(main, new object[] { Path.Combine(dir, "map.xml") });
                mainType.GetMethod("ImportData", all).Invoke(main, new object[] { Path.Combine(dir, "spel.xml"), args.ProjectPathAndName, args.ProjectPath, 0, dir, "P1" });

                // Read as written (LoadNorritixXml would take a flat file's devices from COMPONENTS).
                PDE result;
                using (StreamReader reader = new StreamReader(Path.Combine(dir, "DataEx_SPEL", "P1_pde.xml")))
                    result = (PDE)new System.Xml.Serialization.XmlSerializer(typeof(PDE)).Deserialize(reader);
                Assert.Equal(new[] { "Bus1", "Bus2" }, result.LayOut.BusList.Select(b => b.ID).OrderBy(s => s));
                Assert.Equal("0.48", result.LayOut.BusList.Single(b => b.ID == "Bus2").NominalkV);
                Assert.Equal("Cable1", result.LayOut.CableList.Single().ID);
                Assert.Equal(new[] { "Bus1", "Bus2" }, result.Connections.ConnectList.Where(c => c.FromID == "Cable1").Select(c => c.ToID).OrderBy(s => s));
            }
            finally { Directory.Delete(dir, true); }
        }
    }
}
