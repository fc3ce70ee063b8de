/*
 * Keeps a list of OPC UA application entries and, for each, registers the executable with the OPC
 * UA configuration library and manages its application certificate and private key.
 * CreateManagedApp must run first to build ManagedApp. After that, FindCertificate reports key and
 * certificate status. CreateNewCertificate creates a certificate, writes it into the application's
 * config file, renames the store files to the application name, copies them to a shared folder,
 * grants a group read access to the key and sets up mutual trust with the local discovery server.
 * Errors reach the user through message boxes rather than exceptions. A static helper rewrites a
 * saved client session file so it matches a server certificate.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Opc.Ua;
using Opc.Ua.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Security.AccessControl;
using System.Linq;
using Lordelin.UAToolkit;
using System.Runtime.Serialization;
using Opc.Ua.Client;
using System.Text.RegularExpressions;
using System.Xml;
using System.Text;


namespace ETConfig
{
    /// <summary>
    /// One application entry. Only Active, AppName, RequiredGroup and AppLocation are written to
    /// XML; the other members are runtime state rebuilt from the OPC UA configuration.
    /// </summary>
    public class OPCUAData
    {
        [XmlAttribute]
        public bool Active { get; set; }
        [XmlAttribute]
        public string AppName { get; set; }
        /// <summary>
        /// Certificate and Key hold status text ("Available" or "Not Found") set by
        /// FindCertificate, not certificate data, so they are excluded from XML.
        /// </summary>
        [XmlIgnore]
        public string Certificate { get; set; }
        [XmlIgnore]
        public string Key { get; set; }
        [XmlAttribute]
        public string RequiredGroup { get; set; }
        [XmlAttribute]
        public string AppLocation { get; set; }
        [XmlIgnore]
        public ManagedApplication ManagedApp { get; set; }
        /// <summary>
        /// Non-public, so XmlSerializer never saves it. UpdateDomainComponent fills it and the next
        /// CreateNewCertificate reads it; when it is empty the machine's host name is used instead.
        /// </summary>
        List<string> DomainNames { get; set; }

        // used to XML serialize
        public OPCUAData()
        {          
            Active = false;
            AppName = "";
            Certificate = "";
            Key = "";
            RequiredGroup = "";
            AppLocation = "";
            ManagedApp = null;
            DomainNames = new List<string>();
        }

        public OPCUAData(bool active, string appName, string cert, string key,
                            string group, string appLocation, ManagedApplication app)
        {
            Active = active;
            AppName = appName;
            Certificate = cert;
            Key = key;
            RequiredGroup = group;
            AppLocation = appLocation;
            ManagedApp = app;
            DomainNames = new List<string>();
        }

        public void CreateManagedApp()
        {
            // Without an existing executable nothing is registered and ManagedApp stays as it was,
            // which may be null; later methods check for that.
            if (!File.Exists(AppLocation))
                return;

            if (ManagedApp == null)
                ManagedApp = new ManagedApplication();

            // The config file is expected next to the executable, e.g. C:\Apps\Srv.exe gives
            // C:\Apps\Srv.config.xml. If that file is absent, ConfigurationPath becomes empty.
            string configFile = Path.GetDirectoryName(AppLocation) + "\\" + Path.GetFileNameWithoutExtension(AppLocation) + ".config.xml";          
            ManagedApp.DisplayName = AppName;
            ManagedApp.ExecutablePath = AppLocation;
            ManagedApp.ConfigurationPath = File.Exists(configFile) ? configFile : "";
            ManagedApp.Certificate = null;
            ManagedApp.TrustList = null;

            // An application that was already saved is written back to its own file. Otherwise a
            // new file named after the executable, e.g. Srv.xml, is built from the per-user OPC
            // Foundation Applications folder path.
            string appFile = null;
            if (ManagedApp.SourceFile != null)
            {
                appFile = ManagedApp.SourceFile.FullName;
            }
            else
            {
                appFile = Utils.GetAbsoluteDirectoryPath(@"%LocalApplicationData%\OPC Foundation\Applications\", false, false, true);
                appFile += Path.GetFileNameWithoutExtension(AppLocation);
                appFile += ".xml";
            }

            ManagedApp.Save(appFile);
            ManagedApp.SetExecutableFile(AppLocation);
        }


        public void FindCertificate()
        {
            // Reload refreshes the configuration first. Find(true) asks for the certificate
            // together with its private key. If that fails, plain Find() checks for the
            // certificate alone, so the results are both "Available", certificate "Available" with
            // key "Not Found", or both "Not Found". If there is no application, both fields keep
            // their old values.
            if (ManagedApp != null && ManagedApp.Application != null)
            {
                ManagedApp.Reload();

                X509Certificate2 certificate = ManagedApp.Certificate.Find(true);
                if (certificate == null)
                {
                    Key = "Not Found";
                    Certificate = "Not Found";

                    X509Certificate2 certFound = ManagedApp.Certificate.Find();
                    if (certFound != null)
                        Certificate = "Available";

                    return;
                }

                Key = "Available";
                Certificate = "Available";
            }
        }


        public void CreateNewCertificate()
        {
            try
            {
                if (ManagedApp == null)
                    return;
                
                ManagedApp.Reload();
                // The store location, URI and subject for the new certificate all come from the
                // application's config file, so an application that the SDK cannot read is refused
                // before anything is created.
                if (!ManagedApp.IsSdkCompatible)
                {
                    MessageBox.Show("Unable to create certificate.  Check the application config.xml file");
                    return;
                }

                // get the store information from the current certificate.
                string storeType = ManagedApp.Certificate.StoreType;
                string storePath = ManagedApp.Certificate.StorePath;
                string applicationUri = ManagedApp.Application.Uri;
                string applicationName = ManagedApp.Application.Name;
                string subject = ManagedApp.Application.ApplicationCertificate.SubjectName;

                // get the domain names.
                string[] domainNames = null;

                // Domain names become the certificate's host entries; with none set, e.g. on a
                // machine named HOST2, the list is just { "HOST2" }.
                if (DomainNames.Count <= 0)
                    domainNames = new string[] { Dns.GetHostName() };
                else
                    domainNames = DomainNames.ToArray();

                // create the certificate.
                ushort keySize = 2048;
                // 2048-bit key, valid for 60 months. pfxFile is fixed to "PFX", so the comparison
                // with "PEM" passes false.
                ushort lifeTimeInMonths = 60;
                string pfxFile = "PFX";

                X509Certificate2 certificate = CertificateFactory.CreateCertificate(
                    storeType,
                    storePath,
                    null,
                    applicationUri,
                    applicationName,
                    subject,
                    domainNames,
                    keySize,
                    lifeTimeInMonths,
                    false,
                    pfxFile == "PEM",
                    "",
                    "");

                if (certificate == null)
                    return;

                // update the certificate.
                CertificateStoreIdentifier store = new CertificateStoreIdentifier();
                store.StorePath = storePath;
                store.StoreType = storeType;

                // This writes the new thumbprint into the config file. It may replace the
                // application name and URI with values from the certificate, so the name is read
                // again below.
                UpdateApplicationCertificate(ManagedApp.Application, store, certificate);

                //Change the file name to the application name as well
                applicationName = ManagedApp.Application.Name;
                // The store first holds the files as "Name [thumbprint].der" and ".pfx". Renaming
                // them to "Name.der" and "Name.pfx" gives the fixed names that the shared-folder
                // copy, the key ACL and the shared-folder delete all expect.
                string certificateFileFromStore = applicationName + " [" + certificate.Thumbprint + "].der";
                string privateKeyFileFromStore = applicationName + " [" + certificate.Thumbprint + "].pfx";
                string altDirCert = Utils.GetAbsoluteDirectoryPath(storePath, false, false, true) + "\\certs\\";
                string altDirKey = Utils.GetAbsoluteDirectoryPath(storePath, false, false, true) + "\\private\\";

                RenameFile(altDirCert + certificateFileFromStore, applicationName + ".der");
                RenameFile(altDirKey + privateKeyFileFromStore, applicationName + ".pfx");
                // copy to the shared folder.
                string sourceCert = altDirCert + applicationName + ".der";
                // The shared target is SharedFolderPath\UA\CertificateStores\certs\Name.der, e.g.
                // \\HOST2\UA\CertificateStores\certs\Srv.der. Its directory is created on demand
                // and any existing file is overwritten.
                string targetCert = SharedFolderPath + @"\UA\CertificateStores\certs\" + applicationName + ".der";

                if (File.Exists(sourceCert))
                {
                    var info = new FileInfo(targetCert);
                    info.Directory.Create();
                    File.Copy(sourceCert, targetCert, true);
                }

                string sourceKey = altDirKey + applicationName + ".pfx";
                string targetKey = SharedFolderPath + @"\UA\CertificateStores\private\" + applicationName + ".pfx";

                if (File.Exists(sourceKey))
                {
                    var info = new FileInfo(targetKey);
                    info.Directory.Create();
                    File.Copy(sourceKey, targetKey, true);
                }

                // add access control for for private key
                SetPrivateKeyAccessControl(RequiredGroup);

                // set the discovery server as the default trust.
                string discoveryServer = Utils.FindInstalledFile("Opc.Ua.DiscoveryServer.exe");

                // The ACL step above runs on the renamed local .pfx. Without the discovery server
                // only the trust step is skipped, and the certificate already created stays in
                // place.
                if (discoveryServer == null)
                {
                    MessageBox.Show("Could not find the discovery server. Please confirm that it is installed.", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A temporary registration of the discovery server executable supplies its
                // certificate and trust list for the mutual trust setup.
                ManagedApplication discoveryApp = new ManagedApplication();
                discoveryApp.SetExecutableFile(discoveryServer);

                // setup trust relationship.
                if (!SetupTrustRelationship(ManagedApp, discoveryApp))
                {
                    MessageBox.Show(String.Format("Fail to register {0} with Local Discovery Server", ManagedApp.Application.Name));
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the method, so later steps such as the shared copy, the key
                // ACL and trust setup do not run. An access-denied error is reported as the
                // certificate staying local only.
                if (ex is UnauthorizedAccessException)
                    MessageBox.Show(ex.Message + "\nCertificate and key will be created in local machine only");
                else
                    MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Puts each application's certificate into the other's trust list, unless a certificate
        /// with the same thumbprint is already there. It returns false only when one of the two has
        /// no certificate. A null trust list is skipped and still counts as success.
        /// </summary>
        bool SetupTrustRelationship(ManagedApplication application1, ManagedApplication application2)
        {
            X509Certificate2 certificate1 = application1.Certificate.Find();

            if (certificate1 == null)
            {
                MessageBox.Show(application1.ToString() + " does not have a certificate defined.",
                    "Setup Trust Relationship", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            X509Certificate2 certificate2 = application2.Certificate.Find();

            if (certificate2 == null)
            {
                MessageBox.Show(application2.ToString() + " does not have a certificate defined.",
                    "Setup Trust Relationship", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // add certificate 2 to the trust list.
            if (application1.TrustList != null)
            {
                var certStore = application1.TrustList.OpenStore();

                try
                {
                    if (certStore.FindByThumbprint(certificate2.Thumbprint) == null)
                    {
                        // The copy is built from RawData, the DER encoding, so the trust store
                        // receives only the public certificate and never a private key.
                        certStore.Add(new X509Certificate2(certificate2.RawData));
                    }
                }
                finally
                {
                    certStore.Close();
                }
            }

            // add certificate 1 to the trust list.
            if (application2.TrustList != null)
            {
                var certStore = application2.TrustList.OpenStore();

                try
                {
                    if (certStore.FindByThumbprint(certificate1.Thumbprint) == null)
                    {
                        certStore.Add(new X509Certificate2(certificate1.RawData));
                    }
                }
                finally
                {
                    certStore.Close();
                }
            }

            return true;
        }


        /// <summary>
        /// Replaces the application's certificate reference. It rejects certificates without a
        /// private key. It deletes the old certificate when its thumbprint differs, takes the name
        /// from the subject's CN and the URI from the certificate, then writes the config file and
        /// reloads ManagedApp.
        /// </summary>
        void UpdateApplicationCertificate(SecuredApplication application, CertificateStoreIdentifier store, X509Certificate2 certificate)
        {
            // check for private key.
            if (!certificate.HasPrivateKey)
            {
                MessageBox.Show("Cannot use a certificate without an accessible private key.",
                    "Import Certificate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // delete existing application certificate.
            CertificateIdentifier id = application.ApplicationCertificate;

            if (id != null)
            {
                //Find the certificate based on the thumbprint
                X509Certificate2 existing = id.Find();

                // The same thumbprint means the certificate is being re-assigned, so nothing is
                // deleted.
                if (existing != null && existing.Thumbprint != certificate.Thumbprint)
                {
                    DeleteApplicationCertificate(application, existing);
                    // Shared file names come from ManagedApp.Application.Name, which has not yet
                    // been changed here, so the files deleted are the ones under the old name.
                    DeleteCertificateAndKeyInSharedFolder();
                }
            }

            // update the application name and -if necessary- the application URI.
            List<string> fields = Utils.ParseDistinguishedName(certificate.Subject);

            // The first CN field wins, e.g. "CN=Srv, DC=host2" sets the name to "Srv"; without a
            // CN the name is left unchanged.
            foreach (string field in fields)
            {
                if (field.StartsWith("CN="))
                {
                    application.Name = field.Substring(3);
                    break;
                }
            }

            string applicationUri = Utils.GetApplicationUriFromCertficate(certificate);

            if (applicationUri != null)
            {
                application.Uri = applicationUri;
            }

            // A fresh identifier holds only the store location, subject and thumbprint, so the
            // config file names the certificate instead of embedding it.
            application.ApplicationCertificate = new CertificateIdentifier();
            application.ApplicationCertificate.StorePath = store.StorePath;
            application.ApplicationCertificate.StoreType = store.StoreType;
            application.ApplicationCertificate.SubjectName = certificate.Subject;
            application.ApplicationCertificate.Thumbprint = certificate.Thumbprint;
            
            // update the configuration file.
            SecurityConfigurationManager configManager = new SecurityConfigurationManager();
            configManager.WriteConfiguration(application.ConfigurationFile, application);

            // reload the configuration.
            ManagedApp.Reload();
        }


        /// <summary>
        /// Removes the certificate by thumbprint from the application's own store, warning on
        /// failure, and then from its trusted peer store, if one is set, where failures are
        /// ignored.
        /// </summary>
        void DeleteApplicationCertificate(SecuredApplication application, X509Certificate2 certificate)
        {
            ICertificateStore store = application.ApplicationCertificate.OpenStore();

            try
            {
                store.Delete(certificate.Thumbprint);
            }
            catch (Exception)
            {
                MessageBox.Show("Delete application certificate failed.", 
                    "Delete Certificate", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }
            finally
            {
                store.Close();
            }

            if (application.TrustedPeerStore != null)
            {
                store = application.TrustedPeerStore.OpenStore();
                try
                {
                    store.Delete(certificate.Thumbprint);
                }
                catch (Exception)
                {
                }
                finally
                {
                    store.Close();
                }
            }
        }

        /// <summary>
        /// Deletes the certificate being managed.
        /// </summary>
        /// <param name="deleteShared">if set to true then the certificate/key are deleted from the shared folder as well.</param>
        public void DeleteCertificateAndKey(bool deleteShared)
        {
                // Only the local copy found by thumbprint is deleted. The shared-folder files are
                // removed whenever a certificate identifier exists, even if no local certificate
                // was found.
                if (ManagedApp != null && ManagedApp.Application != null)
                {
                    CertificateIdentifier id = ManagedApp.Application.ApplicationCertificate;

                    if (id != null)
                    {
                        //Use the certificare based on the thumbprint from the local store
                        X509Certificate2 certificate = id.Find();

                        if (certificate != null)
                        {
                            DeleteApplicationCertificate(ManagedApp.Application,  certificate);
                        }

                        if (deleteShared)
                            DeleteCertificateAndKeyInSharedFolder();
                    }
                }
        }

        /// <summary>
        /// Adds the file access control to a custom group. 
        /// </summary>
        private void AddAccessControl(string filePath, string groupAccess)
        {
            // A null or blank group means no ACL change, so callers can pass RequiredGroup
            // unchecked.
            if (groupAccess == null)
                return;

            if (groupAccess.Trim() == "")
                return;

            try
            {
                var fileInfo = new FileInfo(filePath);

                if (fileInfo.Exists)
                {
                    var acl = File.GetAccessControl(fileInfo.FullName);
                    // Adds an Allow ReadAndExecute rule for the group to the file's existing ACL;
                    // existing rules stay in place.
                    acl.AddAccessRule(new FileSystemAccessRule(groupAccess, FileSystemRights.ReadAndExecute, AccessControlType.Allow));
                    fileInfo.SetAccessControl(acl);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to add access control: " + ex.Message);
            }
        }



        /// <summary>
        /// Sets the access control for the private key.
        /// </summary>
        public void SetPrivateKeyAccessControl(string groupAccess)
        {
            // The key path is <store>\private\<Name>.pfx, so this only finds the key after
            // CreateNewCertificate has renamed it or a key with that name has been downloaded.
            // ManagedApp must be non-null.
            if (ManagedApp.Certificate == null)
                return;

            // get the private key file.
            string privateKeyFilePath = Utils.GetAbsoluteDirectoryPath(ManagedApp.Certificate.StorePath, false, false, true) + @"\private\" + GetDefaultPrivateKeyFileName();

            if (File.Exists(privateKeyFilePath))
            {
                AddAccessControl(privateKeyFilePath, groupAccess);
            }
        }


        /// <summary>
        /// Returns "Name.der", or an empty string when no application is loaded; the .pfx variant
        /// below follows the same rule.
        /// </summary>
        public string GetDefaultCertificateFileName()
        {
            string appFileName = "";
            if (ManagedApp != null && ManagedApp.Application != null)
            {
                appFileName = ManagedApp.Application.Name + ".der";
            }

            return appFileName;
        }


        public string GetDefaultPrivateKeyFileName()
        {
            string appFileName = "";
            if (ManagedApp != null && ManagedApp.Application != null)
            {
                appFileName = ManagedApp.Application.Name + ".pfx";
            }

            return appFileName;
        }


        /// <summary>
        /// Delete the certificate/key from the shared folder.
        /// </summary>
        void DeleteCertificateAndKeyInSharedFolder()
        {
            // Skipped when SharedFolderPath is empty. Files that are missing are not errors, and
            // any failure is shown instead of thrown.
            if (SharedFolderPath.Length > 0)
            {
                try
                {
                    string targetCert = SharedFolderPath + @"\UA\CertificateStores\certs\" + GetDefaultCertificateFileName();

                    FileInfo info = new FileInfo(targetCert);

                    if (info.Exists)
                    {
                        info.Delete();
                    }

                    string targetKey = SharedFolderPath + @"\UA\CertificateStores\private\" + GetDefaultPrivateKeyFileName();

                    FileInfo infoTargetKey = new FileInfo(targetKey);

                    if (infoTargetKey.Exists)
                    {
                        infoTargetKey.Delete();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to delete shared files.\n" + ex.Message);
                }
            }
        }


        /// <summary>
        /// Downloads the specified certificate.
        /// </summary>
        /// <param name="sourceFile">The source file.</param>
        public void DownloadCertificate(string sourceFile)
        {
            // Copies a certificate file into the store's certs folder under its own file name,
            // creating the folder and overwriting an existing file.
            if (File.Exists(sourceFile))
            {
                // create the target file path.
                string targetFile = Utils.GetAbsoluteDirectoryPath(ManagedApp.Certificate.StorePath, false, false, true) + @"\certs\" + Path.GetFileName(sourceFile);

                FileInfo info = new FileInfo(targetFile);
                info.Directory.Create();

                File.Copy(sourceFile, targetFile, true);
            }
        }


        /// <summary>
        /// Downloads the specified private key.
        /// </summary>
        /// <param name="sourceFile">The source file.</param>
        public void DownloadPrivateKey(string sourceFile)
        {
            if (File.Exists(sourceFile))
            {
                // create the target file path.
                string targetFile = Utils.GetAbsoluteDirectoryPath(ManagedApp.Certificate.StorePath, false, false, true) + @"\private\" + Path.GetFileName(sourceFile);

                FileInfo info = new FileInfo(targetFile);
                info.Directory.Create();

                File.Copy(sourceFile, targetFile, true);
                // Downloaded keys get the same group read access that CreateNewCertificate grants.
                AddAccessControl(targetFile, RequiredGroup);
            }
        }


        /// <summary>
        /// Assigns the certificates for the specified applicaition.
        /// </summary>
        /// <param name="certName">The certName.</param>
        public void AssignCertificate(string certName)
        {
            // Looks up a certificate in the application's store by friendly name, ignoring case,
            // against the file name without its extension, e.g. "Srv.pfx" matches "srv". The first
            // match becomes the application certificate, and nothing changes if none matches.
            CertificateStoreIdentifier store = new CertificateStoreIdentifier();
            store.StoreType = ManagedApp.Certificate.StoreType;
            store.StorePath = ManagedApp.Certificate.StorePath;

            // remove the extension.
            string certNameWithoutExtension = Path.GetFileNameWithoutExtension(certName);

            try
            {
                // open a store in the target cert.
                using (var ourCertificatestore = store.OpenStore())
                {
                    // enumerate certificates.
                    X509Certificate2 foundCert = null;

                    foreach (X509Certificate2 cert in ourCertificatestore.Enumerate())
                    {
                        if (cert.FriendlyName.ToLower() == certNameWithoutExtension.ToLower())
                        {
                            foundCert = cert;
                            break;
                        }
                    }

                    if (foundCert != null)
                    {
                        UpdateApplicationCertificate(ManagedApp.Application, store, foundCert);

                        CertificateIdentifier id = new CertificateIdentifier();

                        id.StoreType = ManagedApp.Certificate.StoreType;
                        id.StorePath = ManagedApp.Certificate.StorePath;
                        // The identifier holds the certificate object itself, so the in-memory
                        // ManagedApp.Certificate points straight at the chosen certificate.
                        id.Certificate = foundCert;

                        ManagedApp.Certificate = id;
                    }
                }
            }
            catch(Exception error)
            {
                MessageBox.Show("An error occurred opening the store: " + error.Message);
            }
        }


        public void UpdateDomainComponent(string Domain)
        {
            if (ManagedApp == null)
                return;

            string[] domainNames= null;
            // Entries are split on ',' or ';' with empty pieces dropped, e.g. "plant.local;host2"
            // gives two names; blank input gives the host name. Input made only of separators
            // gives zero names and changes nothing.
            if (Domain.Trim() == "")
                domainNames = new string[] { Dns.GetHostName() };
            else
                domainNames = Domain.Split(new char[] {',', ';'}, StringSplitOptions.RemoveEmptyEntries);

            if (domainNames.Length > 0)
            {
                DomainNames= domainNames.ToList<string>();

                // update the application URI.
                ManagedApp.Application.Uri = String.Format("urn:{0}:{1}", domainNames[0], AppName);

                // create a new certificate identifier.
                CertificateIdentifier certificate = ManagedApp.Application.ApplicationCertificate;

                // Only the first domain name is used: AppName "Srv" with "plant.local" gives URI
                // "urn:plant.local:Srv" and subject "CN=Srv/DC=plant.local". The store and
                // thumbprint carry over, and the new subject takes effect in the next certificate
                // created.
                ManagedApp.Application.ApplicationCertificate = new CertificateIdentifier();
                ManagedApp.Application.ApplicationCertificate.StorePath = certificate.StorePath;
                ManagedApp.Application.ApplicationCertificate.StoreType = certificate.StoreType;
                ManagedApp.Application.ApplicationCertificate.Thumbprint = certificate.Thumbprint;
                ManagedApp.Application.ApplicationCertificate.SubjectName = Utils.Format("CN={0}/DC={1}", AppName, domainNames[0]);

                // update the configuration file.
                SecurityConfigurationManager configManager = new SecurityConfigurationManager();
                configManager.WriteConfiguration(ManagedApp.Application.ConfigurationFile, ManagedApp.Application);

                // reload the configuration.
                ManagedApp.Reload();
            }
        }

        /// <summary>
        /// Updates the endpoint hostname.
        /// </summary>
        /// <param name="fileName">The file.</param>
        /// <param name="requiredSecurityGroup">The required security group.</param>
        /// <param name="serverCertificate">The server certificate.</param>
        public static void UpdateSessionInfo(string fileName, string requiredSecurityGroup, X509Certificate2 serverCertificate)
        {
            // Rewrites a saved client session file so its endpoint targets the given server
            // certificate. It does nothing without a certificate, and a null group counts as no
            // group.
            if (serverCertificate == null)
                return;

            if (requiredSecurityGroup == null)
                requiredSecurityGroup = "";

             // load the file specified on the command line.
            ConnectionData data = new ConnectionData();

            ConfiguredEndpoint endpoint = null;
            SubscriptionCollection subscriptions = null;
            // The file is fully loaded here before XmlWriter.Create below truncates and rewrites
            // the same path.
            data.LoadSessionData(fileName, ref endpoint, ref subscriptions);

            endpoint.Description.ServerCertificate = serverCertificate.RawData;

            string subject = serverCertificate.Subject;
            string[] subjectFields = subject.Split(',');
            
            string hostname = string.Empty;
           
            // The host name comes from a DC field in the first or second comma-separated subject
            // part, e.g. "CN=Srv, DC=host2" gives "host2". Without one, only the certificate is
            // replaced and the URLs stay unchanged.
            if (subjectFields[0].Contains("DC="))
                hostname = subjectFields[0].Replace("DC=", "").Trim();
            else if (subjectFields.Length > 1 && subjectFields[1].Contains("DC="))
                hostname = subjectFields[1].Replace("DC=", "").Trim();

            if (!string.IsNullOrEmpty(hostname))
            {
                string originalHostname = endpoint.EndpointUrl.Host;
                string uri = endpoint.EndpointUrl.AbsoluteUri;
                // Every occurrence of the old host, ignoring case, is replaced in the endpoint
                // URL, the server URI and each discovery URL, so all three name the same host.
                uri = Regex.Replace(uri, originalHostname, hostname, RegexOptions.IgnoreCase);

                endpoint.EndpointUrl = new Uri(uri);
                // update server uri in endpoint
                string serverUri = endpoint.Description.Server.ApplicationUri;
                endpoint.Description.Server.ApplicationUri = Regex.Replace(serverUri, originalHostname, hostname, RegexOptions.IgnoreCase);

                // update discovery url.
                for (int index = 0; index < endpoint.Description.Server.DiscoveryUrls.Count; index++)
                {
                    string url = endpoint.Description.Server.DiscoveryUrls[index];
                    endpoint.Description.Server.DiscoveryUrls[index] = Regex.Replace(url, originalHostname, hostname, RegexOptions.IgnoreCase);
                }
            }

            XmlWriterSettings settings = new XmlWriterSettings();

            settings.Indent = true;
            settings.OmitXmlDeclaration = false;
            settings.Encoding = Encoding.UTF8;

            XmlWriter writer = XmlWriter.Create(fileName, settings);
            SubscriptionCollection subscriptions2 = new SubscriptionCollection(subscriptions);
            try
            {
                writer.WriteStartElement("LordelinUAClientData");

                // A blank group is stored as an empty string, which the session data treats as no
                // required group.
                if (string.IsNullOrEmpty(requiredSecurityGroup.Trim()))
                    data.RequiredSecurityGroupToConnect = string.Empty;
                else
                    data.RequiredSecurityGroupToConnect = requiredSecurityGroup;

                // The output is the root element, then the endpoint with its updated extension,
                // then the subscriptions. Serialization errors are swallowed, and the writer is
                // closed in every case.
                endpoint.UpdateExtension<EndpointExtensions>(null, data.EndpointExtension);
                DataContractSerializer serializer = new DataContractSerializer(typeof(ConfiguredEndpoint));
                serializer.WriteObject(writer, endpoint);

                DataContractSerializer serializer2 = new DataContractSerializer(typeof(SubscriptionCollection));
                serializer2.WriteObject(writer, subscriptions2);

                writer.WriteEndElement();
            }
            catch (Exception)
            {  }
            finally
            {
                writer.Close();
            }
        }

        private static void RenameFile(string filePath, string appName)
        {
            // File.Move fails when the target exists, so any existing file with the new name is
            // deleted first; a missing source is ignored.
            if (File.Exists(filePath))
            {
                //Get the directory name
                string folder = Path.GetDirectoryName(filePath);

                //Check if any file exist with new name, if so then delete it.
                if (File.Exists(folder + @"\" + appName))
                    File.Delete(folder + @"\" + appName);
                //Rename file
                File.Move(filePath, folder + @"\" + appName);

            }
        }

        /// <summary>
        /// Static, so it is shared by all entries and never written to XML. The default is the
        /// machine's UNC root, e.g. \\HOST2.
        /// </summary>
        [XmlIgnore]
        public static string SharedFolderPath = @"\\" + Dns.GetHostName();
    }

    /// <summary>
    /// XML Configuration
    /// </summary>
    [Serializable()]
    [XmlRoot("OPCUACertificate")]
    public class OPCUACertificateConfig
    {
        /// <summary>
        /// Each entry is written as an OPCUAData child element of the OPCUACertificate root, with
        /// the remaining fields as root attributes.
        /// </summary>
        [XmlElement("OPCUAData")]
        public OPCUAData[] Items;
        [XmlAttribute]
        public string SharedPath;
        [XmlAttribute]
        public string ConfigurationType;

        [XmlAttribute]
        public string UAServerDomain;

        // Used to Serialize
        public OPCUACertificateConfig()
        {
            Items = null;
            SharedPath = "";
            ConfigurationType = "";
            UAServerDomain = "";
        }
    }
}
