// Stand-in of the OPC UA SDK core (Opc.Ua): configuration, endpoints and certificate validation,
// written from the callers in this suite. No UA stack: connections go to the in-process stand-in server.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Opc.Ua
{
    public enum ApplicationType { Server = 0, Client = 1, ClientAndServer = 2, DiscoveryServer = 3 }

    public class StringCollection : List<string>
    {
        public StringCollection() { }
        public StringCollection(IEnumerable<string> items) : base(items) { }
    }

    public class ServiceMessageContext { }

    public class ClientConfiguration
    {
        public StringCollection WellKnownDiscoveryUrls = new StringCollection();
    }

    public class StatusCode
    {
        public uint Code;
        public override string ToString() { return "0x" + Code.ToString("X8"); }
    }

    public class ServiceResult
    {
        public StatusCode StatusCode = new StatusCode();
    }

    public class CertificateValidationEventArgs : EventArgs
    {
        public CertificateValidationEventArgs(ServiceResult error, X509Certificate2 certificate) { Error = error; Certificate = certificate; }
        public ServiceResult Error { get; private set; }
        public X509Certificate2 Certificate { get; private set; }
        public bool Accept { get; set; }
    }

    public delegate void CertificateValidationEventHandler(CertificateValidator sender, CertificateValidationEventArgs e);

    public class CertificateValidator
    {
        public event CertificateValidationEventHandler CertificateValidation;

        /// <summary>Asks the subscribers whether an untrusted certificate is accepted.</summary>
        public bool Validate(X509Certificate2 certificate)
        {
            CertificateValidationEventArgs e = new CertificateValidationEventArgs(new ServiceResult(), certificate);
            if (CertificateValidation != null) CertificateValidation(this, e);
            return e.Accept;
        }
    }

    public class ApplicationConfiguration
    {
        public string ApplicationName;
        public ApplicationType ApplicationType;
        public CertificateValidator CertificateValidator = new CertificateValidator();
        public ClientConfiguration ClientConfiguration = new ClientConfiguration();

        public static ApplicationConfiguration Load(string sectionName, ApplicationType applicationType)
        {
            return new ApplicationConfiguration { ApplicationName = sectionName, ApplicationType = applicationType };
        }

        public ServiceMessageContext CreateMessageContext() { return new ServiceMessageContext(); }

        public ConfiguredEndpointCollection LoadCachedEndpoints(bool createAlways) { return new ConfiguredEndpointCollection(); }
    }

    public static class Profiles
    {
        public const string UaTcpTransport = "http://opcfoundation.org/UA-Profile/Transport/uatcp-uasc-uabinary";

        /// <summary>Maps the short or differently cased forms of a transport profile to its standard URI.</summary>
        public static string NormalizeUri(string profileUri)
        {
            if (String.IsNullOrEmpty(profileUri)) return profileUri;
            if (profileUri.Equals(UaTcpTransport, StringComparison.OrdinalIgnoreCase) || profileUri.Equals("uatcp", StringComparison.OrdinalIgnoreCase) || profileUri.Equals("opc.tcp", StringComparison.OrdinalIgnoreCase))
                return UaTcpTransport;
            return profileUri;
        }
    }

    public enum MessageSecurityMode { Invalid = 0, None = 1, Sign = 2, SignAndEncrypt = 3 }

    [DataContract(Namespace = Namespaces.OpcUaXsd)]
    public partial class EndpointDescription
    {
        public EndpointDescription() { }
        public EndpointDescription(string url) { EndpointUrl = url; }
        [DataMember(Order = 1)] public string EndpointUrl { get; set; }
        [DataMember(Order = 2)] public MessageSecurityMode SecurityMode { get; set; }
        [DataMember(Order = 3)] public string SecurityPolicyUri { get; set; }
        [DataMember(Order = 4)] public string TransportProfileUri { get; set; }
    }

    public static class Namespaces
    {
        public const string OpcUaXsd = "http://opcfoundation.org/UA/2008/02/Types.xsd";
        public const string OpcUaConfig = "http://opcfoundation.org/UA/SDK/Configuration.xsd";
    }

    /// <summary>An endpoint with its saved extensions (data contracts kept as XML elements).</summary>
    [DataContract(Namespace = Namespaces.OpcUaConfig)]
    public class ConfiguredEndpoint
    {
        public ConfiguredEndpoint() { }
        public ConfiguredEndpoint(EndpointDescription description) { Description = description; }

        [DataMember(Order = 1)] public EndpointDescription Description { get; set; }
        [DataMember(Order = 2)] public bool UpdateBeforeConnect { get; set; }
        [DataMember(Order = 3)] public List<XmlElement> Extensions { get; set; }

        public Uri EndpointUrl { get { return Description == null ? null : new Uri(Description.EndpointUrl); } set { Description.EndpointUrl = value.ToString(); } }

        private static XmlQualifiedName NameOf<T>(XmlQualifiedName name)
        {
            if (name != null) return name;
            object[] a = typeof(T).GetCustomAttributes(typeof(DataContractAttribute), false);
            string ns = a.Length > 0 ? ((DataContractAttribute)a[0]).Namespace : null;
            string n = a.Length > 0 && ((DataContractAttribute)a[0]).Name != null ? ((DataContractAttribute)a[0]).Name : typeof(T).Name;
            return new XmlQualifiedName(n, ns ?? "");
        }

        public T ParseExtension<T>(XmlQualifiedName elementName)
        {
            XmlQualifiedName qn = NameOf<T>(elementName);
            if (Extensions != null)
                foreach (XmlElement e in Extensions)
                    if (e.LocalName == qn.Name && e.NamespaceURI == qn.Namespace)
                        using (XmlNodeReader r = new XmlNodeReader(e))
                            return (T)new DataContractSerializer(typeof(T), qn.Name, qn.Namespace).ReadObject(r);
            return default(T);
        }

        public void UpdateExtension<T>(XmlQualifiedName elementName, object value)
        {
            XmlQualifiedName qn = NameOf<T>(elementName);
            if (Extensions == null) Extensions = new List<XmlElement>();
            Extensions.RemoveAll(e => e.LocalName == qn.Name && e.NamespaceURI == qn.Namespace);
            if (value == null) return;
            XmlDocument doc = new XmlDocument();
            using (XmlWriter w = doc.CreateNavigator().AppendChild())
                new DataContractSerializer(typeof(T), qn.Name, qn.Namespace).WriteObject(w, value);
            Extensions.Add(doc.DocumentElement);
        }
    }

    public class ConfiguredEndpointCollection : List<ConfiguredEndpoint>
    {
        public StringCollection DiscoveryUrls { get; set; }
    }
}

namespace Opc.Ua.Security
{
    /// <summary>Reads and writes an application's security settings (members added as callers need them).</summary>
    public partial class SecurityConfigurationManager { }
}
