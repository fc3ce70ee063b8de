/*
 * Asks a local service over a named pipe for the XML element matching a guid, opening a fresh
 * channel for each call and closing it afterwards; any failure yields null instead of an
 * exception.
 */
using System;
using System.ServiceModel;
using System.Xml;

namespace TDUpdate
{
    class GisWCF
    {
        public XmlElement QueryNorritixForGuid(string guid)
        {
            // Fixed local pipe address; the service must be listening there or the call fails.
            string HostName = "net.pipe://localhost/ETAPPDEQueryService";

            NetNamedPipeBinding binding = new NetNamedPipeBinding();
            binding.TransactionFlow = false;
            binding.Security.Transport.ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign;
            binding.Security.Mode = NetNamedPipeSecurityMode.None;
            EndpointAddress remote = new EndpointAddress(HostName);
            IETAPPDEQuery _Client = ChannelFactory<IETAPPDEQuery>.CreateChannel(binding, remote);

            try
            {
                XmlElement result = _Client.QueryGISETAPElementProperty(guid);

                return result;
            }
            catch (Exception)
            {
                // Callers cannot tell a failed call from a null reply; both come back as null.
                return null;
            }
            finally
            {
                var disposableClient = _Client as IDisposable;

                if (disposableClient != null)
                    disposableClient.Dispose();
            }
        }

    }
}
