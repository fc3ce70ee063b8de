// Host side of 065_DalbeVia (distribution object editor panel): the verb "dalbevia" builds the
// object tree and the property table from two CSV files, with a plain editor callback that prints
// what the panel reports, then selects a node, edits a property and reads the dirty ones back,
// switches the warehouse panel and clicks the buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DalbeVia;
using Syncfusion.Windows.Forms.Tools;

namespace MainApp
{
    /// <summary>The editor's host: answers the list types plainly and prints each callback.</summary>
    public class DalbeViaHost : IDalbeViaEditorCallback
    {
        public List<string> Log = new List<string>();

        public void OnSelectNode(DalbeViaEditorObjTreeNodeTag parTag, DalbeViaEditorObjTreeNodeTag tag)
        {
            Log.Add("select " + tag.gid + "/" + tag.iid + (parTag != null ? " under " + parTag.gid + "/" + parTag.iid : ""));
        }
        public void OnBtnWarehouseClick() { Log.Add("warehouse"); }
        public void OnBtnGrdWarehouseClick() { Log.Add("ground warehouse"); }
        public void OnBtnConfigWarehouseClick() { Log.Add("config warehouse"); }
        public void OnBtnImpedanceWarehouseClick() { Log.Add("impedance warehouse"); }
        public void OnBtnPropertyEditorClick() { Log.Add("property editor"); }
        public void AddFeederChildren(TreeNodeAdv fdrNode) { Log.Add("feeder children of " + fdrNode.Text); }
        public ArrayList GetPropListDataItems(int propListDataType)
        {
            switch ((DalbeViaEditorPropListDataType)propListDataType)
            {
                case DalbeViaEditorPropListDataType.LIST_DATA_TYPE_TDPHASE: return new ArrayList { "ABC", "AB", "A" };
                case DalbeViaEditorPropListDataType.LIST_DATA_TYPE_INSERVICE: return new ArrayList { "In Service", "Out of Service" };
            }
            return new ArrayList();
        }
        public void OnBtnUpdateLengthClick() { Log.Add("update length"); }
        public int GetIDFieldLength() { return 25; }
    }

    public static partial class Verbs
    {
        /// <summary>
        /// dalbevia &lt;tree.csv&gt; &lt;props.csv&gt;: tree lines of level (0 feeder, 1 element), text,
        /// gid, iid, element type; property lines of name, value, display name, group.
        /// </summary>
        public static int dalbevia(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp dalbevia <tree.csv> <props.csv>");
                return 1;
            }
            string[] header;
            List<string[]> treeRows = ReadCsv(args[0], out header);
            List<string[]> propRows = ReadCsv(args[1], out header);
            DalbeViaHost host = new DalbeViaHost();
            DalbeViaObjEditor editor = new DalbeViaObjEditor();
            Form form = HostForm(editor);
            editor.SetCallbackObject(host);
            DalbeViaEditorObjTreeNode feeder = null;
            foreach (string[] row in treeRows)
            {
                DalbeViaEditorObjTreeNode node = new DalbeViaEditorObjTreeNode();
                node.nodeData.nodeText = row[1];
                node.nodeData.elementType = int.Parse(row[4], CultureInfo.InvariantCulture);
                node.nodeData.nodeTag.level = int.Parse(row[0], CultureInfo.InvariantCulture);
                node.nodeData.nodeTag.gid = uint.Parse(row[2], CultureInfo.InvariantCulture);
                node.nodeData.nodeTag.iid = uint.Parse(row[3], CultureInfo.InvariantCulture);
                if (node.nodeData.nodeTag.level == 0)
                {
                    if (feeder != null) editor.AddObjectTreeNode(null, feeder, false, true);
                    feeder = node;
                }
                else if (feeder != null)
                    feeder.childNodes.Add(node);
            }
            if (feeder != null) editor.AddObjectTreeNode(null, feeder, false, true);
            Console.WriteLine("tree: " + string.Join(", ", editor.m_ObjectTree.Nodes.Cast<TreeNodeAdv>().Select(n => n.Text + "(" + n.Nodes.Count + ")")));
            string[] last = treeRows[treeRows.Count - 1];
            DalbeViaEditorObjTreeNodeTag tag = new DalbeViaEditorObjTreeNodeTag();
            tag.level = int.Parse(last[0], CultureInfo.InvariantCulture);
            tag.gid = uint.Parse(last[2], CultureInfo.InvariantCulture);
            tag.iid = uint.Parse(last[3], CultureInfo.InvariantCulture);
            TreeNodeAdv selected = editor.SelectObjectTreeNode(tag, -1);
            Console.WriteLine("selected node: " + (selected != null ? selected.Text : "none"));
            DalbeViaEditorPropDataCollection props = new DalbeViaEditorPropDataCollection();
            foreach (string[] row in propRows)
                props.Add(new DalbeViaEditorPropData { strName = row[0], strValue = row[1], dispName = row[2], group = row[3] });
            editor.LoadPropData(ref props, false);
            DalbeViaEditorPropData edit = new DalbeViaEditorPropData(props[props.Count - 1]);
            edit.strValue = "edited";
            edit.dirty = true;
            editor.UpdatePropDataRow(edit);
            Console.WriteLine("all properties: " + string.Join(", ", editor.GetPropData(false).Cast<DalbeViaEditorPropData>().Select(p => p.strName + "=" + p.strValue)));
            Console.WriteLine("dirty properties: " + string.Join(", ", editor.GetPropData(true).Cast<DalbeViaEditorPropData>().Select(p => p.strName + "=" + p.strValue)));
            editor.ShowWarehousePanel(false);
            Console.WriteLine("warehouse grid shown: " + editor.m_WarehouseDataGrid.Visible);
            editor.ShowWarehousePanel(true);
            editor.ExpandLineGroundWarehouse();
            Console.WriteLine("warehouse grid shown: " + editor.m_WarehouseDataGrid.Visible);
            editor.SetButtonVisibility(true, true);
            foreach (Button button in new[] { editor.m_BtnPropEditor, editor.m_BtnUpdateLength, editor.m_BtnWarehouse,
                editor.m_BtnGrdWarehouse, editor.m_BtnImpWarehouse, editor.m_BtnConfigWarehouse })
                button.PerformClick();
            Console.WriteLine("OID: " + editor.GetOID());
            form.Close();
            foreach (string line in host.Log)
                Console.WriteLine("callback: " + line);
            return 0;
        }
    }
}
