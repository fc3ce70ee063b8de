using System;
using System.IO;
using System.Windows.Forms;
using DalbeVia;
using MainApp;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DalbeViaTests
{
    [Fact]
    public void DalbeViaVerb_TreePropertiesWarehouseAndButtonsReachTheCallback()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string tree = Path.Combine(dir, "tree.csv"), props = Path.Combine(dir, "props.csv");
        File.WriteAllText(tree, "level,text,gid,iid,type\n0,Feeder1,1,1,0\n1,Xfmr A,24,7,24\n1,Switch B,34,9,34\n");
        File.WriteAllText(props, "name,value,disp,group\nID,X1,ID,General\nkVA,500,Rated kVA,Rating\n");
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.dalbevia(new[] { tree, props })); }
        finally { Console.SetOut(old); Directory.Delete(dir, true); }
        string text = output.ToString().Replace("\r", "");
        Assert.Contains("tree: Feeder1(2)", text);
        Assert.Contains("selected node: Switch B", text);
        Assert.Contains("dirty properties: kVA=edited\n", text);
        Assert.Contains("warehouse grid shown: True\nwarehouse grid shown: False", text);
        Assert.Contains("callback: select 34/9 under 1/1", text);
        foreach (string click in new[] { "property editor", "update length", "warehouse", "ground warehouse", "impedance warehouse", "config warehouse" })
            Assert.Contains("callback: " + click + "\n", text);
    }

    [Fact]
    public void SelectNode_ReselectNotifiesAgainAndRootHasNoParentTag()
    {
        DalbeViaHost host = new DalbeViaHost();
        DalbeViaObjEditor editor = new DalbeViaObjEditor();
        Form form = Verbs.HostForm(editor);
        try
        {
            editor.SetCallbackObject(host);
            DalbeViaEditorObjTreeNode feeder = new DalbeViaEditorObjTreeNode();
            feeder.nodeData.nodeText = "F1";
            feeder.nodeData.nodeTag.gid = 1;
            feeder.nodeData.nodeTag.iid = 2;
            editor.AddObjectTreeNode(null, feeder, false, true);
            DalbeViaEditorObjTreeNodeTag tag = new DalbeViaEditorObjTreeNodeTag { level = 0, gid = 1, iid = 2 };
            Assert.NotNull(editor.SelectObjectTreeNode(tag, -1));
            Assert.NotNull(editor.SelectObjectTreeNode(tag, -1));
            Assert.Equal(2, host.Log.FindAll(l => l == "select 1/2").Count);
            tag.iid = 3;
            Assert.Null(editor.SelectObjectTreeNode(tag, -1));
        }
        finally { form.Close(); }
    }
}
