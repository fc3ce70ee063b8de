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
            string dir = Import(Spel, "<PDE ProjectName='P1'><LAYOUT /><CONNECTIONS /></PDE>");
            try
            {
                PDE result = ReadResult(dir);
                Assert.Equal(new[] { "Bus1", "Bus2" }, result.LayOut.BusList.Select(b => b.ID).OrderBy(s => s));
                Assert.Equal("0.48", result.LayOut.BusList.Single(b => b.ID == "Bus2").NominalkV);
                Assert.Equal("Cable1", result.LayOut.CableList.Single().ID);
                Assert.Equal(new[] { "Bus1", "Bus2" }, result.Connections.ConnectList.Where(c => c.FromID == "Cable1").Select(c => c.ToID).OrderBy(s => s));
            }
            finally { Directory.Delete(dir, true); }
        }

        // The round trip: the project export carries the publish GUID and the SPEL GUIDs of its
        // devices, one value has changed. The merge file takes the project's OtiGUIDs and the merge
        // settings, and the merge tool is started from the working directory with its arguments
        // (a script stands in for QuameVo.exe and records them).
        [Fact]
        public void RoundTripWritesMergeFileAndStartsMergeTool()
        {
            const string guid = "0c8e7a52-6a3e-4b0e-9a53-2f4f5c1d7e11";
            string from = "<PDE ProjectName='P1' ProjectGUID='" + guid + "'><LAYOUT>" +
                "<BUS ID='Bus1' OtiGUID='11111111-1111-1111-1111-111111111111' GUID_SPEL='B1' NominalkV='13.8' />" +
                "<BUS ID='Bus2' OtiGUID='22222222-2222-2222-2222-222222222222' GUID_SPEL='B2' NominalkV='0.6' />" +
                "</LAYOUT><CONNECTIONS /></PDE>";
            string cwd = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "QuameVo.exe"), "#!/bin/sh\necho \"$@\" > args.txt\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "QuameVo.exe")).WaitForExit();
            Directory.SetCurrentDirectory(dir);
            try
            {
                Import(Spel.Replace("DOC1", guid), from, dir);
                PDE merge = ReadResult(dir);
                Assert.Equal("Base", merge.ProjectInfo.Revision);
                Assert.Equal(1, merge.IgnoreMoves);
                Assert.Equal(0, merge.Merge);
                Bus bus2 = merge.LayOut.BusList.Single(b => b.ID == "Bus2");
                Assert.Equal("0.48", bus2.NominalkV);
                Assert.Equal("22222222-2222-2222-2222-222222222222", bus2.OtiGUID);
                Assert.Equal("-d" + dir + " -nP1 -f" + dir + "\\DataEx_SPEL\\P1_pde.xml -h0 -t0 -HideTCCButton -SpelImport",
                    File.ReadAllText(Path.Combine(dir, "args.txt")).Trim());
            }
            finally { Directory.SetCurrentDirectory(cwd); Directory.Delete(dir, true); }
        }

        // A first import, with no project export beside the project yet: the read failure is
        // reported and the import goes on. Two DC dummy buses (three DC impedances in a row) get
        // their own IDs.
        [Fact]
        public void FirstImportWithoutProjectExportGivesDistinctDcDummyBuses()
        {
            string spel = "<Container><PublishDoc><IObject UID='DOC1' FullPublish='Y' /></PublishDoc>" +
                "<Cable UID='D1' ItemTag='Z1' /><Cable UID='D2' ItemTag='Z2' /><Cable UID='D3' ItemTag='Z3' />" +
                "<IRel UID1='D1' UID2='D2' DefUID='CableConnection' /><IRel UID1='D2' UID2='D3' DefUID='CableConnection' /></Container>";
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                System.Windows.Forms.Form box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) box.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            timer.Start();
            string dir;
            try { dir = Import(spel, null, null, Mapping.Replace("ETAPElement='Cable'", "ETAPElement='DCImpedance'")); }
            finally { timer.Dispose(); }
            try
            {
                PDE result = ReadResult(dir);
                Assert.Equal(new[] { "Z1", "Z2", "Z3" }, result.LayOut.DCImpedanceList.Select(z => z.ID).OrderBy(s => s));
                Assert.Equal(new[] { "DBus_1_DC", "DBus_2_DC" }, result.LayOut.DCBusList.Select(b => b.ID).OrderBy(s => s));
            }
            finally { Directory.Delete(dir, true); }
        }

        private static string Import(string spel, string fromXml, string dir = null, string mapping = null)
        {
            dir = dir ?? Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "DataEx_SPEL"));
            File.WriteAllText(Path.Combine(dir, "spel.xml"), spel);
            File.WriteAllText(Path.Combine(dir, "map.xml"), mapping ?? Mapping);
            if (fromXml != null) File.WriteAllText(Path.Combine(dir, "FromP1.xml"), fromXml);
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
            return dir;
        }

        // Read as written (LoadNorritixXml would take a flat file's devices from COMPONENTS).
        private static PDE ReadResult(string dir)
        {
            using (StreamReader reader = new StreamReader(Path.Combine(dir, "DataEx_SPEL", "P1_pde.xml")))
                return (PDE)new System.Xml.Serialization.XmlSerializer(typeof(PDE)).Deserialize(reader);
        }
    }
}
