using System;
using System.ComponentModel;
using System.IO;
using MainApp;
using UILibrary;
using Xunit;

namespace ZenvoMex.Tests
{
    // The console as the host opens it (MainApp "console" verb): dialog, host extension handler, typed lines.
    public class ConsoleDialogTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "contest" + Guid.NewGuid().ToString("N"));
        private readonly EtapDlg dlg = new EtapDlg();
        private readonly ShellControl shell;

        public ConsoleDialogTests()
        {
            Directory.CreateDirectory(dir);
            new ConsoleHost(dlg);
            shell = (ShellControl)dlg.Controls["shellControl1"];
        }

        public void Dispose()
        {
            dlg.Dispose();
            Directory.Delete(dir, true);
        }

        private string Type(string line)
        {
            int before = shell.Text.Length;
            Verbs.TypeLine(shell, line);
            return shell.Text.Length >= before ? shell.Text.Substring(before) : shell.Text;
        }

        private string File(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void BuiltInsChangeTheConsole()
        {
            Assert.Contains("host <text>", Type("help"));
            Type("prompt=PS>");
            Assert.Equal("PS>", shell.Prompt);
            Assert.Contains("help" + Environment.NewLine + "prompt=PS>" + Environment.NewLine + "history", Type("history"));
            Type("cls");
            Assert.Equal("PS>", shell.Text);
        }

        [Fact]
        public void VariablesSubstituteAndRoundTripThroughAFile()
        {
            Type("var a=bus");
            Type("var b=#{a}-1");
            Assert.Contains("bus-1", Type("var b"));
            Type("savevar @b \"" + File("b.txt") + "\"");
            Type("loadvar @c \"" + File("b.txt") + "\"");
            Assert.Equal("bus-1" + Environment.NewLine, EtapDlg.FromDictionary("c"));
            Assert.Contains("bus-1", Type("rawvar c"));
            Assert.Contains("c", Type("var"));
        }

        [Fact]
        public void XsltTransformsTheVariableXml()
        {
            System.IO.File.WriteAllText(File("x.xsl"), "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                "<xsl:template match=\"/bus\"><kv><xsl:value-of select=\"@kv\"/></kv></xsl:template></xsl:stylesheet>");
            Type("var doc=<bus kv=\"13.8\"/>");
            Type("xslt @doc \"" + File("x.xsl") + "\" \"" + File("out.xml") + "\"");
            Assert.EndsWith("<kv>13.8</kv>", System.IO.File.ReadAllText(File("out.xml")));
        }

        [Fact]
        public void LogAppendsUntilOffAndPlayRunsLinesButComments()
        {
            System.IO.File.WriteAllText(File("p.txt"), "// note\nvar played=yes\n//var skipped=yes\n");
            Type("log \"" + File("con.log") + "\"");
            Type("play \"" + File("p.txt") + "\"");
            Type("log off");
            Type("var after=x");
            Assert.Equal("yes", EtapDlg.FromDictionary("played"));
            Assert.Equal("", EtapDlg.FromDictionary("skipped"));
            string log = System.IO.File.ReadAllText(File("con.log"));
            Assert.Contains(">>> var played=yes", log);
            Assert.DoesNotContain("after", log);
        }

        [Fact]
        public void HostTakesItsCommandsAndTheRestGoesToTheShell()
        {
            Assert.True(dlg.ProcessCommandExtension("host hi"));
            Assert.False(dlg.ProcessCommandExtension("dir"));
            Assert.Contains("[host] hi", Type("host hi"));
            // cmd.exe is not on this machine: the command reaches it and its start fails
            Assert.Throws<Win32Exception>(() => dlg.DoCommand("dir"));
        }

        [Fact]
        public void ShellCommandWritingMuchToStandardErrorStillEnds()
        {
            // a stand-in cmd.exe that fills the error pipe before it writes its output
            System.IO.File.WriteAllText(File("cmd.exe"), "#!/bin/sh\nhead -c 200000 /dev/zero | tr '\\0' e >&2\necho done\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + File("cmd.exe") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                System.Threading.Thread run = new System.Threading.Thread(() => dlg.DoCommand("noisy"));
                run.IsBackground = true;
                run.Start();
                Assert.True(run.Join(30000), "the command did not end");
                Assert.Contains("done", shell.Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
