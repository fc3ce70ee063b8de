using System;
using System.IO;
using System.Linq;
using Lordelin.UAToolkit;
using Opc.Ua;
using Opc.Ua.Client;
using Xunit;

namespace Lordelin.UAToolkit.Tests
{
    public class UAToolkitTests
    {
        private static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "uatk_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        private static string SaveFile(string dir, string url, string group)
        {
            ConfiguredEndpoint ep = new ConfiguredEndpoint(new EndpointDescription(url) { TransportProfileUri = "uatcp" });
            Session session = new Session(ep, null, true);
            Subscription s = new Subscription { DisplayName = "Sub1" };
            s.MonitoredItems.Add(new MonitoredItem { StartNodeId = "ns=2;s=A" });
            session.AddSubscription(s);
            string file = Path.Combine(dir, "conn.xml");
            Assert.True(new ConnectionData { Endpoint = ep, Session = session, RequiredSecurityGroupToConnect = group }.SaveSessionData(file));
            return file;
        }

        [Fact]
        public void ConnectionFile_RoundTripsEndpointGroupAndSubscriptions()
        {
            string file = SaveFile(NewDir(), "opc.tcp://localhost:4840/ET", "Operators");
            ConnectionData cd = new ConnectionData();
            ConfiguredEndpoint ep = null;
            SubscriptionCollection subs = null;
            Assert.True(cd.LoadSessionData(file, ref ep, ref subs));
            Assert.Equal("opc.tcp://localhost:4840/ET", ep.Description.EndpointUrl);
            Assert.Equal(Profiles.UaTcpTransport, ep.Description.TransportProfileUri);
            Assert.False(ep.UpdateBeforeConnect);
            Assert.Equal("Operators", cd.RequiredSecurityGroupToConnect);
            Assert.Equal("ns=2;s=A", subs.Single().MonitoredItems.Single().StartNodeId);
        }

        [Fact]
        public void SaveWithoutSession_WritesNothing_AndBadFileLoadsFalse()
        {
            string dir = NewDir();
            string file = Path.Combine(dir, "none.xml");
            Assert.False(new ConnectionData().SaveSessionData(file));
            Assert.False(File.Exists(file));
            File.WriteAllText(file, "<Other/>");
            ConfiguredEndpoint ep = null;
            SubscriptionCollection subs = null;
            Assert.False(new ConnectionData().LoadSessionData(file, ref ep, ref subs));
        }

        [Fact]
        public void Connect_RightPasswordConnectsAndCreatesSubscriptions_WrongOrNoGroupFails()
        {
            Environment.SetEnvironmentVariable("OPCUA_STANDIN_USERS", "op:secret:Operators;guest:g");
            string file = SaveFile(NewDir(), "opc.tcp://localhost:4840/ET", "Operators");

            SessionConnector ok = new SessionConnector(false);
            Assert.True(ok.loadFile_Connect(file, "op", "secret"));
            Assert.True(ok.IsConnected);
            Assert.True(ok.CurrentSession.Subscriptions.Single().Created);

            SessionConnector bad = new SessionConnector(false);
            Assert.False(bad.loadFile_Connect(file, "op", "wrong"));
            Assert.False(bad.IsConnected);
            Assert.Equal(ConnectionState.InvalidUserNameOrPassword, SessionConnector.connectionState);

            SessionConnector guest = new SessionConnector(false);
            Assert.False(guest.loadFile_Connect(file, "guest", "g"));
            Assert.False(guest.IsConnected);
            Assert.Null(guest.CurrentSession);
        }

        [Fact]
        public void ConnectionFileWithoutTheGroupExtension_LoadsAndConnects()
        {
            Environment.SetEnvironmentVariable("OPCUA_STANDIN_USERS", "op:secret:Operators;guest:g");
            string file = SaveFile(NewDir(), "opc.tcp://localhost:4840/ET", "Operators");
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), @"\s*<Extensions.*?</Extensions>", "", System.Text.RegularExpressions.RegexOptions.Singleline));

            SessionConnector connector = new SessionConnector(false);
            Assert.True(connector.loadFile_Connect(file, "op", "secret"));
            Assert.True(connector.CurrentSession.Subscriptions.Single().Created);
        }
    }
}
