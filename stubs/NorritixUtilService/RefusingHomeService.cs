// Stand-in for the vendor's phone-home / licence SOAP service (wsNorritixUtil, asmx). The real
// service cannot be had; this one listens on this machine and answers every call with a SOAP
// fault, so a call home always fails (the licence check stays in force).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NorritixUtilService
{
    public sealed partial class RefusingHomeService : IDisposable
    {
        private const string Fault =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
            "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>call refused</faultstring></soap:Fault>" +
            "</soap:Body></soap:Envelope>";

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Thread m_Thread;

        /// <summary>Address to hand to HomeService as its service URL.</summary>
        public string Url { get; private set; }

        /// <summary>Number of calls refused so far.</summary>
        public int Refused;

        public RefusingHomeService()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/webUtil/wsUtil.asmx";
            m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_Listener.Start();
            m_Thread = new Thread(Serve) { IsBackground = true };
            m_Thread.Start();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_Listener.GetContext(); }
                catch (Exception) { return; }
                Interlocked.Increment(ref Refused);
                LastRequest = new System.IO.StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                byte[] body = Encoding.UTF8.GetBytes(Fault);
                ctx.Response.StatusCode = 500;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            try { m_Listener.Stop(); m_Listener.Close(); } catch (Exception) { }
        }
    }
}
