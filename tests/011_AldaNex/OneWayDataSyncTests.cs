using System.IO;
using System.Windows.Forms;
using AldaNex;
using MainApp;
using Xunit;

public class OneWayDataSyncTests
{
    static stPDet Details(string dataDir)
    {
        return new stPDet
        {
            DataFilePath = dataDir, DataFileName = "edpp.mdb", ProjectPath = @"C:\ETAPS\Projects\Net1", ProjectName = "Network1.OTIproj",
            GlobalAdd = "True", GlobalDelete = "True", GlobalModify = "True", GlobalRename = "True", Delimiter = ",",
            MinMotorsForCXMot = "2", MinCompsForCXNet = "3", AllBusToNode = "False", ShowLog = "True"
        };
    }

    static string DataDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "FromPS.XML"), "<x/>");
        return dir;
    }

    [Fact]
    public void Close_ReturnsCancelAndDeletesTheExchangeFile_TransferKeepsIt()
    {
        string dir = DataDir();
        using (OneWayDataSync form = new OneWayDataSync(Details(dir), "FieldTable"))
        {
            form.Show();
            FormDriver.Apply(form, "btnSync");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        Assert.True(File.Exists(Path.Combine(dir, "FromPS.XML")));
        using (OneWayDataSync form = new OneWayDataSync(Details(dir), "FieldTable"))
        {
            form.Show();
            Assert.Equal(dir + "\\edpp.mdb", FormDriver.Find(form, "lblFrom").Text);
            FormDriver.Apply(form, "btnClose");
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
        Assert.False(File.Exists(Path.Combine(dir, "FromPS.XML")));
    }

    [Fact]
    public void Defaults_OkWritesTheChoices_CancelKeepsThem()
    {
        using (DefOptions form = new DefOptions(Details(DataDir())))
        {
            form.Show();
            FormDriver.Apply(form, "chkAcceptrenames=false");
            FormDriver.Apply(form, "txtDelimiter=;");
            FormDriver.Apply(form, "nudMinMotors=5");
            FormDriver.Apply(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            stPDet d = form.ProjectDetails;
            Assert.Equal("False", d.GlobalRename);
            Assert.Equal("True", d.GlobalAdd);
            Assert.Equal(";", d.Delimiter);
            Assert.Equal("5", d.MinMotorsForCXMot);
            Assert.Equal("3", d.MinCompsForCXNet);
        }
        using (DefOptions form = new DefOptions(Details(DataDir())))
        {
            form.Show();
            FormDriver.Apply(form, "chkAcceptadds=false");
            form.Close();
            Assert.Equal("True", form.ProjectDetails.GlobalAdd);
        }
    }
}
