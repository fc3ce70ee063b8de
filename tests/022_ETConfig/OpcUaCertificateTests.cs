using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Lordelin.UAToolkit;
using Opc.Ua;
using Opc.Ua.Client;
using Xunit;
using static ETConfig.Tests.Driver;

namespace ETConfig.Tests
{
    public class OpcUaCertificateTests
    {
        static void UaConfig(string file, string name, string own, string trusted, string thumbprint)
        {
            File.WriteAllText(file, "<ApplicationConfiguration xmlns=\"http://opcfoundation.org/UA/SDK/Configuration.xsd\"><ApplicationName>" + name +
                "</ApplicationName><ApplicationUri>urn:localhost:" + name + "</ApplicationUri><SecurityConfiguration><ApplicationCertificate><StoreType>Directory</StoreType><StorePath>" + own +
                "</StorePath><SubjectName>CN=" + name + "</SubjectName><Thumbprint>" + thumbprint + "</Thumbprint></ApplicationCertificate><TrustedPeerCertificates><StoreType>Directory</StoreType><StorePath>" + trusted +
                "</StorePath></TrustedPeerCertificates></SecurityConfiguration></ApplicationConfiguration>");
        }

        static DataGridViewRow Row(Form1 f, string app)
        {
            return Get<DataGridView>(f, "dataGridViewUASecurity").Rows.Cast<DataGridViewRow>().First(r => ((OPCUAData)r.DataBoundItem).AppName == app);
        }

        // Create Certificate makes the application's certificate and key for the domain
        // component, copies them to the shared folder and sets up trust with the discovery server;
        // UpdateSessionInfo points a client connection file (059) at the certificate's host; Erase
        // removes certificate and key again, locally and shared.
        [Fact]
        public void CreateCertificate_SessionInfoRewritten_EraseRemovesIt()
        {
            string dir = NewDir(), pki = Path.Combine(dir, "pki"), share = Path.Combine(dir, "share");
            string appDir = Path.Combine(dir, "app");
            Directory.CreateDirectory(appDir);
            File.WriteAllText(Path.Combine(appDir, "UAApp.exe"), "");
            UaConfig(Path.Combine(appDir, "UAApp.config.xml"), "UAApp", Path.Combine(pki, "own"), Path.Combine(pki, "trusted"), "");
            // the local discovery server, installed beside the folder the tool starts in
            X509Certificate2 lds = CertificateFactory.CreateCertificate("Directory", Path.Combine(pki, "lds"), null, "urn:localhost:LDS", "LDS", "CN=LDS", new[] { "localhost" }, 1024, 12, false, false, "", "");
            File.WriteAllText(Path.Combine(dir, "Opc.Ua.DiscoveryServer.exe"), "");
            UaConfig(Path.Combine(dir, "Opc.Ua.DiscoveryServer.config.xml"), "LDS", Path.Combine(pki, "lds"), Path.Combine(pki, "ldstrusted"), lds.Thumbprint);

            ConfigSet set = new ConfigSet();
            set.OPCUAConfig.ConfigurationType = "Server";
            set.OPCUAConfig.SharedPath = share;
            set.OPCUAConfig.UAServerDomain = "plant01";
            set.OPCUAConfig.Items = new[] {
                new OPCUAData { AppName = "UA Server", AppLocation = "ETUAServer.exe" },
                new OPCUAData { AppName = "UA Eng Client", AppLocation = "ETUAEngClient.exe" },
                new OPCUAData { Active = true, AppName = "UA App", AppLocation = Path.Combine(appDir, "UAApp.exe") } };
            string xml = Path.Combine(dir, "cfg.xml");
            using (var w = new StreamWriter(xml)) new XmlSerializer(typeof(ConfigSet)).Serialize(w, set);

            string session = Path.Combine(appDir, "session_info.xml");
            var ep = new ConfiguredEndpoint(new EndpointDescription("opc.tcp://oldhost:4840/ETUAServer"));
            ep.Description.Server.ApplicationUri = "urn:oldhost:ETUAServer";
            ep.Description.Server.DiscoveryUrls.Add("opc.tcp://oldhost:4840");
            Assert.True(new ConnectionData { Endpoint = ep, Session = new Session(ep, null, true) }.SaveSessionData(session));

            string created = null, erased = null;
            X509Certificate2 cert = null;
            OnSta(() =>
            {
                Form1 f = Open(xml, dir);
                try
                {
                    Assert.Equal("Not Found", ((OPCUAData)Row(f, "UA App").DataBoundItem).Certificate);
                    Click(f, "buttonCreateCertificate_Click");
                    OPCUAData app = (OPCUAData)Row(f, "UA App").DataBoundItem;
                    created = app.Certificate + "/" + app.Key;
                    cert = app.ManagedApp.Certificate.Find(true);
                    OPCUAData.UpdateSessionInfo(session, "Operators", cert);
                    Click(f, "buttonEraseCertificate_Click");
                    erased = app.Certificate + "/" + app.Key;
                }
                finally { f.Close(); }
            });
            Assert.Equal("Available/Available", created);
            Assert.Contains("DC=plant01", cert.Subject);
            Assert.Equal("urn:plant01:UA App", Utils.GetApplicationUriFromCertficate(cert));
            Assert.Single(Directory.GetFiles(Path.Combine(pki, "trusted", "certs")));      // the discovery server's
            Assert.Single(Directory.GetFiles(Path.Combine(pki, "ldstrusted", "certs")));   // this application's

            ConfiguredEndpoint loaded = null;
            SubscriptionCollection subs = null;
            ConnectionData cd = new ConnectionData();
            cd.LoadSessionData(session, ref loaded, ref subs);
            Assert.Equal("opc.tcp://plant01:4840/ETUAServer", loaded.Description.EndpointUrl);
            Assert.Equal("urn:plant01:ETUAServer", loaded.Description.Server.ApplicationUri);
            Assert.Equal("opc.tcp://plant01:4840", loaded.Description.Server.DiscoveryUrls[0]);
            Assert.Equal(cert.RawData, loaded.Description.ServerCertificate);
            Assert.Equal("Operators", cd.RequiredSecurityGroupToConnect);

            Assert.Equal("Not Found/Not Found", erased);
            Assert.Empty(Directory.GetFiles(Path.Combine(pki, "own", "certs")));
            Assert.Empty(Directory.GetFiles(Path.Combine(share, "UA", "CertificateStores", "certs")));
        }
    }
}
