using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

public class ETFilterTests
{
    // Main ends with Environment.Exit, so the program runs in its own process.
    static int Run(params string[] args)
    {
        string exe = Path.Combine(Path.GetDirectoryName(typeof(ETFilterTests).Assembly.Location), "ETFilter.exe");
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false };
        using (Process p = Process.Start(psi))
        {
            // a usage message box would wait for a click: end the run instead of blocking
            if (!p.WaitForExit(60000)) { p.Kill(); return -1; }
            return p.ExitCode;
        }
    }

    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void Main_KeepsOnlyFilteredElementsAndAttributes()
    {
        string dir = NewDir();
        string input = Path.Combine(dir, "in.xml"), output = Path.Combine(dir, "out.xml"), filter = Path.Combine(dir, "filter.xml");
        File.WriteAllText(input, "<PDE><COMPONENTS><BUS ID=\"B1\" KV=\"13.8\" Color=\"Red\"><NOTE Text=\"n\" /></BUS><CABLE ID=\"C1\" />" +
            "<CXNETWORK ID=\"N1\" Secret=\"x\"><BUS ID=\"B2\" Color=\"Blue\" /><LOAD ID=\"L1\" /></CXNETWORK></COMPONENTS>" +
            "<LAYOUT><BUS ID=\"B1\" X=\"10\" /></LAYOUT><EXTRA keep=\"yes\" /></PDE>");
        File.WriteAllText(filter, "<FILTER><BUS><ID /><KV /></BUS><CXNETWORK><ID /></CXNETWORK></FILTER>");

        Assert.Equal(0, Run("-i:" + input, "-O:" + output, "-f:" + filter));

        XmlDocument doc = new XmlDocument();
        doc.Load(output);
        Assert.Equal("<PDE><COMPONENTS><BUS ID=\"B1\" KV=\"13.8\"><NOTE Text=\"n\" /></BUS><CXNETWORK ID=\"N1\"><BUS ID=\"B2\" /></CXNETWORK></COMPONENTS>" +
            "<LAYOUT><BUS ID=\"B1\" /></LAYOUT><EXTRA keep=\"yes\" /></PDE>", doc.DocumentElement.OuterXml);
    }

    [Fact]
    public void Main_FailingSectionWritesNothingAndExits2()
    {
        string dir = NewDir();
        string input = Path.Combine(dir, "in.xml"), output = Path.Combine(dir, "out.xml"), filter = Path.Combine(dir, "filter.xml");
        // a prefixed element name is no valid XPath for the filter lookup
        File.WriteAllText(input, "<PDE xmlns:a=\"urn:a\"><COMPONENTS><a:BUS ID=\"B1\" /></COMPONENTS></PDE>");
        File.WriteAllText(filter, "<FILTER><BUS><ID /></BUS></FILTER>");

        Assert.Equal(2, Run("-i:" + input, "-o:" + output, "-f:" + filter));
        Assert.False(File.Exists(output));

        File.WriteAllText(input, "not xml");
        Assert.Equal(2, Run("-i:" + input, "-o:" + output, "-f:" + filter));
    }

    [Fact]
    public void Main_DropsCommentsInASectionAndWritesTheOutput()
    {
        string dir = NewDir();
        string input = Path.Combine(dir, "in.xml"), output = Path.Combine(dir, "out.xml"), filter = Path.Combine(dir, "filter.xml");
        File.WriteAllText(input, "<PDE><COMPONENTS><!-- exported --><BUS ID=\"B1\" Color=\"Red\" /></COMPONENTS></PDE>");
        File.WriteAllText(filter, "<FILTER><BUS><ID /></BUS></FILTER>");

        Assert.Equal(0, Run("-i:" + input, "-o:" + output, "-f:" + filter));

        XmlDocument doc = new XmlDocument();
        doc.Load(output);
        Assert.Equal("<PDE><COMPONENTS><BUS ID=\"B1\" /></COMPONENTS></PDE>", doc.DocumentElement.OuterXml);
    }
}
