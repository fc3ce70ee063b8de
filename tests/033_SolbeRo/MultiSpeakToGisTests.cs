using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using BelneVo;
using CalneTor;
using Xunit;

namespace SolbeRo.Tests
{
    public class MultiSpeakToGisTests
    {
        private const string Doc =
            "<MultiSpeak xmlns='http://www.multispeak.org/Version_3.0'>" +
            "<ohPrimaryLine objectID='L1'><sectionID>S1</sectionID><parentSectionID objectID='T1' />" +
            "<complexLine><coord><X>0</X><Y>0</Y></coord><coord><X>100</X><Y>0</Y></coord></complexLine></ohPrimaryLine>" +
            "<transformerBank objectID='T1'><sectionID>S0</sectionID><parentSectionID objectID='L1' />" +
            "<mapLocation><coord><X>0</X><Y>0</Y></coord></mapLocation></transformerBank></MultiSpeak>";

        private static string Parent(mspObject item)
        {
            object[] items = item is mspConnectivityLine ? ((mspConnectivityLine)item).Items : ((mspConnectivityPoint)item).Items;
            return ((objectRef)items[1]).objectID;
        }

        // The conversion as OKBtn_Click runs it, up to the fixed output file: the shipped global mapping,
        // each mapped MultiSpeak object turned into a GIS row, then the section connections.
        [Fact]
        public void MappedLineAndTransformerBecomeConnectedEdgesAndJunctions()
        {
            ETAPMapping mapping = null;
            Assert.True(Utils.IsMultiSpeakMapped(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), ref mapping));
            MultiSpeak doc = (MultiSpeak)new XmlSerializer(typeof(MultiSpeak)).Deserialize(new StringReader(Doc));

            Type elementsType = typeof(MainFrm).Assembly.GetType("SolbeRo.UpdateElements");
            Type consType = typeof(MainFrm).Assembly.GetType("SolbeRo.UpdateConnections");
            Type fromToType = typeof(MainFrm).Assembly.GetType("SolbeRo.FromTo");
            object elements = Activator.CreateInstance(elementsType);
            object cons = Activator.CreateInstance(consType);
            elementsType.GetField("msObjDicByGuid").SetValue(elements, doc.Items.ToDictionary(i => i.objectID));
            // As GetConnectionsToFrom fills them: each element's parent section and voltage.
            elementsType.GetField("ToGuidFromGuid").SetValue(elements, doc.Items.ToDictionary(i => i.objectID, i => Parent(i)));
            elementsType.GetField("ElementAndVoltage").SetValue(elements, doc.Items.ToDictionary(i => i.objectID, i => 0.0));
            MainFrm form = new MainFrm();
            try
            {
                foreach (mspObject item in doc.Items)
                {
                    string table = mapping.GetEtapElement(item.GetType().Name);
                    ArrayList markers = new ArrayList();
                    ArrayList fields = mapping.GetMappedFields(item.GetType().Name, ref markers, null);
                    object[] args = { table, markers, form.GetFieldValues(item, fields), item, false };
                    Assert.NotNull(elementsType.GetMethod("GetPDERow").Invoke(elements, args));
                    string parent = Parent(item);
                    ((IList)consType.GetField("fromToCons").GetValue(cons)).Add(Activator.CreateInstance(fromToType, parent, item.objectID));
                    consType.GetMethod("AddConsForElement").Invoke(cons, new object[] { item.objectID, parent });
                    consType.GetMethod("AddConsForElement").Invoke(cons, new object[] { parent, item.objectID });
                }
            }
            finally { form.Dispose(); }

            PDEGIS gis = (PDEGIS)elementsType.GetField("m_MultiSpeakPDE").GetValue(elements);
            object[] makeArgs = { true, gis, elementsType.GetField("partnerParentDic").GetValue(elements), elementsType.GetField("removedPartners").GetValue(elements) };
            consType.GetMethod("MakeConnections").Invoke(cons, makeArgs);

            Assert.Equal(new[] { "L1", "T1" }, gis.Distrib.ListOfEdges.Edges.Select(e => e.GUID_GIS).OrderBy(s => s));
            Assert.Equal(new[] { 0.0, 100.0 }, gis.Distrib.ListOfEdges.Edges.Single(e => e.GUID_GIS == "L1").Points.PointList.Select(p => p.XCoordinate));
            Assert.NotEmpty(gis.Distrib.Junctions.Junctions);
            Assert.Equal(2, gis.Distrib.Connections.Count);
        }

        // A three-phase transformer bank goes into the warehouse catalog as a three-phase unit.
        [Fact]
        public void ThreePhaseTransformerBankIsThreePhaseInWarehouse()
        {
            ETAPMapping mapping = null;
            Assert.True(Utils.IsMultiSpeakMapped(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'), ref mapping));
            MultiSpeak doc = (MultiSpeak)new XmlSerializer(typeof(MultiSpeak)).Deserialize(new StringReader(
                "<MultiSpeak xmlns='http://www.multispeak.org/Version_3.0'>" +
                "<transformerBank objectID='T1'><sectionID>S0</sectionID><parentSectionID objectID='L1' /><phaseCode>ABC</phaseCode>" +
                "<mapLocation><coord><X>0</X><Y>0</Y></coord></mapLocation></transformerBank></MultiSpeak>"));
            mspObject bank = doc.Items[0];

            Type elementsType = typeof(MainFrm).Assembly.GetType("SolbeRo.UpdateElements");
            object elements = Activator.CreateInstance(elementsType);
            elementsType.GetField("msObjDicByGuid").SetValue(elements, doc.Items.ToDictionary(i => i.objectID));
            elementsType.GetField("ToGuidFromGuid").SetValue(elements, doc.Items.ToDictionary(i => i.objectID, i => Parent(i)));
            elementsType.GetField("ElementAndVoltage").SetValue(elements, doc.Items.ToDictionary(i => i.objectID, i => 0.0));
            MainFrm form = new MainFrm();
            try
            {
                ArrayList markers = new ArrayList();
                ArrayList fields = mapping.GetMappedFields(bank.GetType().Name, ref markers, null);
                object[] args = { mapping.GetEtapElement(bank.GetType().Name), markers, form.GetFieldValues(bank, fields), bank, false };
                Assert.NotNull(elementsType.GetMethod("GetPDERow").Invoke(elements, args));
            }
            finally { form.Dispose(); }

            PDEGIS gis = (PDEGIS)elementsType.GetField("m_MultiSpeakPDE").GetValue(elements);
            Assert.Equal("3 Phase", gis.Distrib.WAREHOUSE[0].XFMRS.Single().Phase);
        }

        // A bank whose regulator list names a subtype takes the subtype's fields; the bank after it,
        // with an empty list, takes the bank's own fields again.
        [Fact]
        public void BankWithoutSubtypeAfterOneWithItKeepsTheBankMapping()
        {
            MainFrm form = new MainFrm();
            Action<string, object> set = (name, value) => typeof(MainFrm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, value);
            set("m_EtapMapping", new XmlSerializer(typeof(ETAPMapping)).Deserialize(new StringReader(
                "<ETAPMAPPING ThirdPartyDatabase='MultiSPeak'><ELEMENTS><ELEMENT ThirdPartyElement='regulatorBank' ETAPElement='VOLTREG' AllowSubType='1'>" +
                "<SUBELEMENTS><ELEMENT ThirdPartyElement='regulator' ETAPElement='VOLTREG' /></SUBELEMENTS></ELEMENT></ELEMENTS><PROPERTIES>" +
                "<PROPERTY ThirdPartyElement='regulatorBank' ThirdPartyProperty='objectID' ETAPElement='VOLTREG' ETAPProperty='ID' />" +
                "<PROPERTY ThirdPartyElement='regulator' ThirdPartyProperty='eaEquipment' ETAPElement='VOLTREG' ETAPProperty='ID' /></PROPERTIES></ETAPMAPPING>")));
            set("msObj", new XmlSerializer(typeof(MultiSpeak)).Deserialize(new StringReader(
                "<MultiSpeak xmlns='http://www.multispeak.org/Version_3.0'>" +
                "<regulatorBank objectID='R1'><sectionID>S1</sectionID><parentSectionID objectID='L1' />" +
                "<regulatorList><regulator objectID='X1'><eaEquipment>EQ1</eaEquipment></regulator></regulatorList></regulatorBank>" +
                "<regulatorBank objectID='R2'><sectionID>S2</sectionID><parentSectionID objectID='L1' /><regulatorList /></regulatorBank></MultiSpeak>")));
            object elements = Activator.CreateInstance(typeof(MainFrm).Assembly.GetType("SolbeRo.UpdateElements"));
            set("PDEXML", elements);
            set("mspConnections", Activator.CreateInstance(typeof(MainFrm).Assembly.GetType("SolbeRo.UpdateConnections")));
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                System.Windows.Forms.Form box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box != null) box.DialogResult = System.Windows.Forms.DialogResult.OK;
            };
            timer.Start();
            try { typeof(MainFrm).GetMethod("ConvertMultiSpeakToETAP", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); }
            finally { timer.Dispose(); form.Dispose(); }

            PDEGIS gis = (PDEGIS)elements.GetType().GetField("m_MultiSpeakPDE").GetValue(elements);
            Assert.Equal(new[] { "EQ1", "R2" }, gis.Distrib.ListOfEdges.Edges.Select(e => e.Owns.Display.XFORM2W[0].ID));
        }
    }
}
