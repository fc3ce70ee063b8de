using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CalsaNo.WinForms
{
    /// <summary>
    /// Receives trace messages on a UDP port. Each datagram holds one TraceMessage in the XML
    /// form of TraceMessage.GetXML.
    /// </summary>
    public class TraceCollector
    {
        public delegate void DataReceivedEventHandler(TraceMessage sender, EventArgs e);

        public event DataReceivedEventHandler DataReceived;

        private UdpClient Client = null;
        private int _Port = 7003;
        private IPAddress _IPAddress = IPAddress.Loopback;

        public int Port { get { return _Port; } set { _Port = value; } }

        /// <summary>
        /// Address the collector listens on.
        /// </summary>
        public IPAddress IPAddress { get { return _IPAddress; } set { _IPAddress = value; } }

        /// <summary>
        /// Binds the port; Listen then receives on it.
        /// </summary>
        public void Connect()
        {
            Client = new UdpClient(new IPEndPoint(_IPAddress, _Port));
        }

        /// <summary>
        /// Receives until Close; raises DataReceived for each message read. A datagram that is
        /// not a TraceMessage is skipped.
        /// </summary>
        public void Listen()
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (Client != null)
            {
                byte[] data;
                try
                {
                    data = Client.Receive(ref remote);
                }
                catch (SocketException)
                {
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                TraceMessage message = new TraceMessage();
                try
                {
                    message.FillFromXML(Encoding.UTF8.GetString(data));
                }
                catch (System.Xml.XmlException)
                {
                    continue;
                }
                if (DataReceived != null)
                    DataReceived(message, EventArgs.Empty);
            }
        }

        public void Close()
        {
            UdpClient client = Client;
            Client = null;
            if (client != null)
                client.Close();
        }
    }
}
