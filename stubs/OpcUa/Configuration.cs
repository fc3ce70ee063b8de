// Stand-in of the OPC UA SDK's configuration and certificate parts (Opc.Ua, Opc.Ua.Configuration),
// written from the callers in 022_ETConfig: application registrations and their UA configuration
// files (.config.xml), directory certificate stores (certs\*.der, private\*.pfx) and self-signed
// application certificates, which BouncyCastle makes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Xml;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace Opc.Ua
{
    public partial class EndpointDescription
    {
        private ApplicationDescription m_server;
        [DataMember(Order = 5)] public byte[] ServerCertificate { get; set; }
        [DataMember(Order = 6)] public ApplicationDescription Server { get { return m_server ?? (m_server = new ApplicationDescription()); } set { m_server = value; } }
    }

    [DataContract(Namespace = Namespaces.OpcUaXsd)]
    public class ApplicationDescription
    {
        private StringCollection m_discoveryUrls;
        [DataMember(Order = 1)] public string ApplicationUri { get; set; }
        [DataMember(Order = 2)] public StringCollection DiscoveryUrls { get { return m_discoveryUrls ?? (m_discoveryUrls = new StringCollection()); } set { m_discoveryUrls = value; } }
    }

    public static class Utils
    {
        /// <summary>Windows-style paths of the callers in the local form (backslashes to the local separator).</summary>
        internal static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' || path == null ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>Expands %SpecialFolder% or %ENV% prefixes, makes the path absolute and creates the folder when asked.</summary>
        public static string GetAbsoluteDirectoryPath(string dirPath, bool checkCurrentDirectory, bool throwOnError, bool createAlways)
        {
            if (String.IsNullOrEmpty(dirPath)) return dirPath;
            string expanded = Regex.Replace(dirPath, "%([^%]+)%", m =>
            {
                Environment.SpecialFolder folder;
                if (Enum.TryParse(m.Groups[1].Value, true, out folder)) return Environment.GetFolderPath(folder);
                return Environment.GetEnvironmentVariable(m.Groups[1].Value) ?? m.Value;
            });
            string full = Path.GetFullPath(LocalPath(expanded));
            if (!Directory.Exists(full))
            {
                if (createAlways) Directory.CreateDirectory(full);
                else if (throwOnError) throw new DirectoryNotFoundException(full);
                else return null;
            }
            return full;
        }

        /// <summary>Looks for an installed file beside the running program, then in the current folder; null when absent.</summary>
        public static string FindInstalledFile(string fileName)
        {
            foreach (string dir in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory })
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path)) return Path.GetFullPath(path);
            }
            return null;
        }

        /// <summary>Splits a distinguished name ("CN=a, DC=b" or "CN=a/DC=b") into its fields.</summary>
        public static List<string> ParseDistinguishedName(string name)
        {
            List<string> fields = new List<string>();
            if (name == null) return fields;
            foreach (string f in name.Split(new[] { ',', '/' }, StringSplitOptions.RemoveEmptyEntries))
                if (f.Trim().Length > 0) fields.Add(f.Trim());
            return fields;
        }

        /// <summary>The first URI of the certificate's subject alternative names, or null.</summary>
        public static string GetApplicationUriFromCertficate(X509Certificate2 certificate)
        {
            var names = new X509CertificateParser().ReadCertificate(certificate.RawData).GetSubjectAlternativeNames();
            if (names != null)
                foreach (var entry in names)
                    if (Convert.ToInt32(entry[0]) == GeneralName.UniformResourceIdentifier) return entry[1].ToString();
            return null;
        }

        public static string Format(string text, params object[] args) { return String.Format(text, args); }
    }

    public interface ICertificateStore : IDisposable
    {
        X509Certificate2Collection Enumerate();
        X509Certificate2 FindByThumbprint(string thumbprint);
        void Add(X509Certificate2 certificate);
        bool Delete(string thumbprint);
        void Close();
    }

    /// <summary>A folder store: public certificates in certs\ (.der), private keys beside them in private\ (.pfx of the same name).
    /// (Mono cannot set a certificate's FriendlyName, so the file name is not handed on as one.)</summary>
    internal class DirectoryCertificateStore : ICertificateStore
    {
        private readonly string m_certs, m_private;

        public DirectoryCertificateStore(string storePath)
        {
            string root = Utils.GetAbsoluteDirectoryPath(storePath, false, false, true);
            m_certs = Path.Combine(root, "certs");
            m_private = Path.Combine(root, "private");
        }

        internal static string CommonName(string subject)
        {
            foreach (string f in Utils.ParseDistinguishedName(subject))
                if (f.StartsWith("CN=", StringComparison.OrdinalIgnoreCase)) return f.Substring(3);
            return subject;
        }

        private IEnumerable<KeyValuePair<string, X509Certificate2>> Files()
        {
            if (!Directory.Exists(m_certs)) yield break;
            foreach (string file in Directory.GetFiles(m_certs, "*.der"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                X509Certificate2 cert = new X509Certificate2(File.ReadAllBytes(file));
                string pfx = Path.Combine(m_private, name + ".pfx");
                if (File.Exists(pfx))
                {
                    X509Certificate2 withKey = new X509Certificate2(File.ReadAllBytes(pfx), "", X509KeyStorageFlags.Exportable);
                    if (withKey.Thumbprint == cert.Thumbprint) cert = withKey;
                }
                yield return new KeyValuePair<string, X509Certificate2>(file, cert);
            }
        }

        public X509Certificate2Collection Enumerate()
        {
            X509Certificate2Collection all = new X509Certificate2Collection();
            foreach (var f in Files()) all.Add(f.Value);
            return all;
        }

        public X509Certificate2 FindByThumbprint(string thumbprint)
        {
            foreach (var f in Files())
                if (String.Equals(f.Value.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase)) return f.Value;
            return null;
        }

        public void Add(X509Certificate2 certificate)
        {
            string name = CommonName(certificate.Subject) + " [" + certificate.Thumbprint + "]";
            Directory.CreateDirectory(m_certs);
            File.WriteAllBytes(Path.Combine(m_certs, name + ".der"), certificate.RawData);
            if (certificate.HasPrivateKey)
            {
                Directory.CreateDirectory(m_private);
                File.WriteAllBytes(Path.Combine(m_private, name + ".pfx"), certificate.Export(X509ContentType.Pfx, ""));
            }
        }

        public bool Delete(string thumbprint)
        {
            bool found = false;
            foreach (var f in new List<KeyValuePair<string, X509Certificate2>>(Files()))
            {
                if (!String.Equals(f.Value.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase)) continue;
                string pfx = Path.Combine(m_private, Path.GetFileNameWithoutExtension(f.Key) + ".pfx");
                File.Delete(f.Key);
                if (File.Exists(pfx)) File.Delete(pfx);
                found = true;
            }
            return found;
        }

        public void Close() { }
        public void Dispose() { Close(); }
    }

    public class CertificateStoreIdentifier
    {
        public string StoreType { get; set; }
        public string StorePath { get; set; }

        /// <summary>Every store type is kept as a folder store here (no Windows certificate store).</summary>
        public ICertificateStore OpenStore() { return new DirectoryCertificateStore(StorePath); }
    }

    public class CertificateIdentifier : CertificateStoreIdentifier
    {
        public string SubjectName { get; set; }
        public string Thumbprint { get; set; }
        public X509Certificate2 Certificate { get; set; }

        public X509Certificate2 Find() { return Find(false); }

        /// <summary>The certificate set directly, else the store's one of this thumbprint (or, without one, of this subject's CN).</summary>
        public X509Certificate2 Find(bool needPrivateKey)
        {
            if (Certificate != null && (!needPrivateKey || Certificate.HasPrivateKey)) return Certificate;
            if (String.IsNullOrEmpty(StorePath)) return null;
            using (ICertificateStore store = OpenStore())
                foreach (X509Certificate2 cert in store.Enumerate())
                {
                    bool match = !String.IsNullOrEmpty(Thumbprint)
                        ? String.Equals(cert.Thumbprint, Thumbprint, StringComparison.OrdinalIgnoreCase)
                        : !String.IsNullOrEmpty(SubjectName) && DirectoryCertificateStore.CommonName(cert.Subject) == DirectoryCertificateStore.CommonName(SubjectName);
                    if (match && (!needPrivateKey || cert.HasPrivateKey)) return cert;
                }
            return null;
        }
    }

    public static class CertificateFactory
    {
        /// <summary>Makes a self-signed RSA certificate with its private key (subject "CN=name/DC=domain" by default,
        /// alternative names: the application URI and the domain names) and adds it to the store when one is given.</summary>
        public static X509Certificate2 CreateCertificate(string storeType, string storePath, string password, string applicationUri,
            string applicationName, string subjectName, IList<string> domainNames, ushort keySize, ushort lifetimeInMonths,
            bool isCA, bool isPEM, string issuerKeyFilePath, string issuerKeyFilePassword)
        {
            if (String.IsNullOrEmpty(subjectName))
                subjectName = "CN=" + applicationName + (domainNames != null && domainNames.Count > 0 ? "/DC=" + domainNames[0] : "");
            X509Name subject = new X509Name(String.Join(",", Utils.ParseDistinguishedName(subjectName)));

            SecureRandom random = new SecureRandom();
            X509Certificate2 certificate;
            // Mono's own PKCS#12 export drops some keys (a few in a hundred): such a key is made again,
            // so that the store's .pfx reloads with it.
            do
            {
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(random, keySize));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();

            X509V3CertificateGenerator gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            gen.SetIssuerDN(subject);
            gen.SetSubjectDN(subject);
            gen.SetNotBefore(DateTime.UtcNow.Date.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.Date.AddMonths(lifetimeInMonths));
            gen.SetPublicKey(pair.Public);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(isCA));
            List<GeneralName> alt = new List<GeneralName>();
            if (!String.IsNullOrEmpty(applicationUri)) alt.Add(new GeneralName(GeneralName.UniformResourceIdentifier, applicationUri));
            if (domainNames != null)
                foreach (string d in domainNames) alt.Add(new GeneralName(GeneralName.DnsName, d));
            if (alt.Count > 0) gen.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(alt.ToArray()));
            Org.BouncyCastle.X509.X509Certificate bc = gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));

            Pkcs12Store p12 = new Pkcs12StoreBuilder().Build();
            string alias = DirectoryCertificateStore.CommonName(subjectName);
            p12.SetKeyEntry(alias, new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(bc) });
            byte[] pfx;
            using (MemoryStream ms = new MemoryStream())
            {
                p12.Save(ms, (password ?? "").ToCharArray(), random);
                pfx = ms.ToArray();
            }
            certificate = new X509Certificate2(pfx, password ?? "", X509KeyStorageFlags.Exportable);
            }
            while (!new X509Certificate2(certificate.Export(X509ContentType.Pfx, ""), "", X509KeyStorageFlags.Exportable).HasPrivateKey);

            if (!String.IsNullOrEmpty(storePath))
                using (ICertificateStore store = new CertificateStoreIdentifier { StoreType = storeType, StorePath = storePath }.OpenStore())
                    store.Add(certificate);
            return certificate;
        }
    }
}

namespace Opc.Ua.Configuration
{
    /// <summary>The security part of an application's UA configuration file.</summary>
    public class SecuredApplication
    {
        public string Name { get; set; }
        public string Uri { get; set; }
        public string ConfigurationFile { get; set; }
        public CertificateIdentifier ApplicationCertificate { get; set; }
        public CertificateStoreIdentifier TrustedPeerStore { get; set; }
    }

    /// <summary>Reads and writes the security part of a UA configuration file:
    /// ApplicationConfiguration/{ApplicationName, ApplicationUri, SecurityConfiguration/{ApplicationCertificate, TrustedPeerCertificates}}.
    /// Other elements of the file are kept.</summary>
    public class SecurityConfigurationManager
    {
        private static XmlElement Child(XmlElement parent, string name, bool create)
        {
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement && n.LocalName == name) return (XmlElement)n;
            if (!create) return null;
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name, Namespaces.OpcUaConfig));
        }

        private static string Text(XmlElement parent, string name)
        {
            XmlElement e = parent == null ? null : Child(parent, name, false);
            return e == null ? null : e.InnerText;
        }

        private static void Set(XmlElement parent, string name, string value) { Child(parent, name, true).InnerText = value ?? ""; }

        public SecuredApplication ReadConfiguration(string filePath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Utils.LocalPath(filePath));
            XmlElement root = doc.DocumentElement;
            XmlElement security = Child(root, "SecurityConfiguration", false);
            SecuredApplication app = new SecuredApplication { Name = Text(root, "ApplicationName"), Uri = Text(root, "ApplicationUri"), ConfigurationFile = filePath };
            XmlElement cert = security == null ? null : Child(security, "ApplicationCertificate", false);
            if (cert != null)
                app.ApplicationCertificate = new CertificateIdentifier { StoreType = Text(cert, "StoreType"), StorePath = Text(cert, "StorePath"), SubjectName = Text(cert, "SubjectName"), Thumbprint = Text(cert, "Thumbprint") };
            XmlElement trust = security == null ? null : Child(security, "TrustedPeerCertificates", false);
            if (trust != null)
                app.TrustedPeerStore = new CertificateStoreIdentifier { StoreType = Text(trust, "StoreType"), StorePath = Text(trust, "StorePath") };
            return app;
        }

        public void WriteConfiguration(string filePath, SecuredApplication application)
        {
            string path = Utils.LocalPath(filePath);
            XmlDocument doc = new XmlDocument();
            if (File.Exists(path)) doc.Load(path);
            else doc.AppendChild(doc.CreateElement("ApplicationConfiguration", Namespaces.OpcUaConfig));
            XmlElement root = doc.DocumentElement;
            Set(root, "ApplicationName", application.Name);
            Set(root, "ApplicationUri", application.Uri);
            XmlElement security = Child(root, "SecurityConfiguration", true);
            if (application.ApplicationCertificate != null)
            {
                XmlElement cert = Child(security, "ApplicationCertificate", true);
                Set(cert, "StoreType", application.ApplicationCertificate.StoreType);
                Set(cert, "StorePath", application.ApplicationCertificate.StorePath);
                Set(cert, "SubjectName", application.ApplicationCertificate.SubjectName);
                Set(cert, "Thumbprint", application.ApplicationCertificate.Thumbprint);
            }
            if (application.TrustedPeerStore != null)
            {
                XmlElement trust = Child(security, "TrustedPeerCertificates", true);
                Set(trust, "StoreType", application.TrustedPeerStore.StoreType);
                Set(trust, "StorePath", application.TrustedPeerStore.StorePath);
            }
            doc.Save(path);
        }
    }

    /// <summary>An application registered for certificate management: its executable, its UA configuration file
    /// (&lt;exe name&gt;.config.xml beside it) and the security settings read from that file.</summary>
    public class ManagedApplication
    {
        public string DisplayName { get; set; }
        public string ExecutablePath { get; set; }
        public string ConfigurationPath { get; set; }
        public CertificateIdentifier Certificate { get; set; }
        public CertificateStoreIdentifier TrustList { get; set; }
        public FileInfo SourceFile { get; private set; }
        public SecuredApplication Application { get; private set; }

        /// <summary>True when the configuration file holds an application certificate.</summary>
        public bool IsSdkCompatible { get { return Application != null && Application.ApplicationCertificate != null; } }

        public void SetExecutableFile(string filePath)
        {
            ExecutablePath = filePath;
            if (String.IsNullOrEmpty(DisplayName)) DisplayName = Path.GetFileNameWithoutExtension(Utils.LocalPath(filePath));
            string config = Path.Combine(Path.GetDirectoryName(Utils.LocalPath(filePath)), Path.GetFileNameWithoutExtension(Utils.LocalPath(filePath)) + ".config.xml");
            if (File.Exists(config)) ConfigurationPath = config;
            Reload();
        }

        /// <summary>Reads the configuration file again; without one the application is unknown.</summary>
        public void Reload()
        {
            Application = null;
            if (String.IsNullOrEmpty(ConfigurationPath) || !File.Exists(Utils.LocalPath(ConfigurationPath))) return;
            Application = new SecurityConfigurationManager().ReadConfiguration(ConfigurationPath);
            Certificate = Application.ApplicationCertificate;
            TrustList = Application.TrustedPeerStore;
        }

        /// <summary>Writes the registration (name, executable, configuration file).</summary>
        public void Save(string filePath)
        {
            string path = Utils.LocalPath(filePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("ManagedApplication", Namespaces.OpcUaConfig));
            foreach (string[] kv in new[] { new[] { "DisplayName", DisplayName }, new[] { "ExecutablePath", ExecutablePath }, new[] { "ConfigurationPath", ConfigurationPath } })
                root.AppendChild(doc.CreateElement(kv[0], Namespaces.OpcUaConfig)).InnerText = kv[1] ?? "";
            doc.Save(path);
            SourceFile = new FileInfo(path);
        }

        public override string ToString() { return DisplayName; }
    }
}
