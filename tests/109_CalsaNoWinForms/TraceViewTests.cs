using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CalsaNo.WinForms;
using Xunit;

namespace CalsaNo.WinForms.Tests
{
    public class TraceViewTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CalsaNo.Tests." + Guid.NewGuid().ToString("N"));
        readonly TraceView view = new TraceView();

        public TraceViewTests()
        {
            Directory.CreateDirectory(dir);
            view.Show();
        }

        public void Dispose()
        {
            view.Close();
            view.Dispose();
            Directory.Delete(dir, true);
        }

        static TraceMessage Msg(string id, string type, string text)
        {
            return new TraceMessage { Id = id, Source = "src", EventType = type, Message = text, Callstack = "at A\nat B", DateTime = "2026-12-13", LogicalOperationStack = "", ProcessId = "1", ThreadId = "2", Timestamp = "99" };
        }

        T Field<T>(string name) { return (T)typeof(TraceView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view); }
        void SetField(string name, object value) { typeof(TraceView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, value); }
        object Call(string name, params object[] args) { return typeof(TraceView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, args); }
        void Click(string item) { Field<ToolStripMenuItem>(item).PerformClick(); }
        ListView List { get { return Field<ListView>("lstViewMessages"); } }
        void Receive(TraceMessage m) { Call("Collector_DataReceived", m, EventArgs.Empty); }

        void WaitForRows(int count)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (List.Items.Count < count && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(count, List.Items.Count);
        }

        [Fact]
        public void CaptureListsMessagesSentToThePort()
        {
            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop();
            SetField("_Port", port);
            Click("startCaptureToolStripMenuItem");
            try
            {
                using (UdpClient sender = new UdpClient())
                {
                    byte[] data = Encoding.UTF8.GetBytes(Msg("7", "Error", "disk full").GetXML());
                    sender.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
                    sender.Send(new byte[] { 1, 2 }, 2, new IPEndPoint(IPAddress.Loopback, port));
                    sender.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
                }
                WaitForRows(2);
                Assert.Equal("7", List.Items[0].Text);
                Assert.Equal("disk full", List.Items[0].SubItems[4].Text);
                Assert.Equal("at A\nat B", List.Items[0].SubItems[5].Text);
            }
            finally
            {
                Click("stopCaptureToolStripMenuItem");
            }
            Assert.True(Field<ToolStripMenuItem>("startCaptureToolStripMenuItem").Enabled);
        }

        [Fact]
        public void FilterDropsUncheckedTypesAndMessagesWithoutKeyword()
        {
            TraceFilter filter = Field<TraceFilter>("_TraceFilter");
            filter.Warning = false;
            filter.Keywords = "disk, net";
            Receive(Msg("1", "Error", "Disk full"));
            Receive(Msg("2", "Warning", "disk slow"));
            Receive(Msg("3", "Information", "started"));
            Receive(Msg("4", "Verbose", "net up"));
            Receive(Msg("5", "Information", "net up"));
            Assert.Equal(new[] { "1", "5" }, new[] { List.Items[0].Text, List.Items[1].Text });
            Assert.Equal(2, List.Items.Count);

            filter.Field = TraceFilter.TraceField.MessageSource;
            Receive(Msg("6", "Error", "disk"));
            Assert.Equal(2, List.Items.Count);

            filter.AspDotNet = true;
            Receive(Msg("7", "Verbose", "x"));
            Assert.Equal(3, List.Items.Count);
        }

        [Fact]
        public void F3FindsTheNextMatchingRow()
        {
            Receive(Msg("1", "Error", "alpha"));
            Receive(Msg("2", "Error", "beta"));
            Receive(Msg("3", "Error", "beta two"));
            SetField("SearchString", "beta");
            Call("lstViewMessages_KeyDown", List, new KeyEventArgs(Keys.F3));
            Assert.Equal("2", List.SelectedItems[0].Text);
            Call("lstViewMessages_KeyDown", List, new KeyEventArgs(Keys.F3));
            Assert.Equal("3", List.SelectedItems[0].Text);
            Assert.Equal(1, List.SelectedItems.Count);
        }

        [Theory]
        [InlineData(".csv")]
        [InlineData(".xml")]
        public void SavedFileReopensTheSameMessages(string type)
        {
            Receive(Msg("1", "Error", "first, with comma"));
            Receive(Msg("2", "Critical", "second"));
            string file = Path.Combine(dir, "saved" + type);
            Call("SaveMessagesAsync", file, type);
            DateTime end = DateTime.Now.AddSeconds(30);
            while (Field<ToolStripStatusLabel>("lblSavingMessages").Text != "Saving... 2 of 2" && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            System.Threading.Thread.Sleep(200);
            Call("ClearMessageList");
            Call("OpenMessagesAsync", file, type);
            WaitForRows(2);
            Assert.Equal("first, with comma", List.Items[0].SubItems[4].Text);
            Assert.Equal("at A\nat B", List.Items[0].SubItems[5].Text);
            Assert.Equal("Critical", List.Items[1].SubItems[3].Text);
            Assert.Equal("99", List.Items[1].SubItems[9].Text);
        }

        [Theory]
        [InlineData(".csv")]
        [InlineData(".xml")]
        public void LoggingAppendsEachShownMessage(string type)
        {
            string file = Path.Combine(dir, "log" + type);
            SetField("LogFileName", file);
            SetField("LogFileType", type);
            Click("logToFileToolStripMenuItem");
            Receive(Msg("1", "Error", "one"));
            Receive(Msg("2", "Error", "two"));
            Click("logToFileToolStripMenuItem");
            Receive(Msg("3", "Error", "three"));
            FileHelper helper = new FileHelper { Path = file };
            var ids = new System.Collections.Generic.List<string>();
            helper.DataOpened += (m, e) => ids.Add(m.Id + m.Message);
            if (type == ".csv") helper.OpenCSV(); else helper.OpenXML();
            Assert.Equal(new[] { "1one", "2two" }, ids.ToArray());
        }

        [Fact]
        public void ViewMenuHidesAndResetRestoresColumns()
        {
            Click("messageToolStripMenuItem");
            Assert.Equal(0, List.Columns["Message"].Width);
            Click("threadIdToolStripMenuItem");
            Assert.Equal(100, List.Columns["ThreadId"].Width);
            Click("resetToolStripMenuItem");
            Assert.True(List.Columns["Message"].Width > 0);
            Assert.Equal(0, List.Columns["ThreadId"].Width);
        }
    }
}
