using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Xml;
using Xunit;

/// <summary>
/// The element query asks the main application for an element's properties by GIS id. Its own
/// binding (a duplex session over a named pipe) is one Mono's WCF can't build, so the query is
/// tested behind it: the project's contract and client, over a request-reply binding, to a
/// service answering as the main application would.
/// </summary>
public class ElementQueryTests
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    private class MainApplication : IETAPPDEQuery
    {
        public XmlElement QueryGISETAPElementProperty(string OtiGUID)
        {
            if (OtiGUID != "7_2")
                return null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DISTLINE ID=\"Line7\" Length=\"5\"/>");
            return doc.DocumentElement;
        }
    }

    [Fact]
    public void ElementQuery_ReturnsTheMainApplicationsPropertiesForAGuidAndNullForAnUnknownOne()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Uri address = new Uri("http://localhost:" + port + "/ETAPPDEQueryService");
        ServiceHost host = new ServiceHost(new MainApplication());
        host.AddServiceEndpoint(typeof(IETAPPDEQuery), new BasicHttpBinding(), address);
        host.Open();
        try
        {
            ETAPPDEQueryClient client = new ETAPPDEQueryClient(new BasicHttpBinding(), new EndpointAddress(address));
            XmlElement line = client.QueryGISETAPElementProperty("7_2");
            Assert.Equal("DISTLINE", line.Name);
            Assert.Equal("Line7", line.GetAttribute("ID"));
            Assert.Null(client.QueryGISETAPElementProperty("9_9"));
            client.Close();
        }
        finally
        {
            host.Close();
        }
    }
}
