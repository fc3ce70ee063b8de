/*
 * Builds OPC UA client controls without a form, loads the client application configuration and
 * connects to a server described by saved session data, then attaches and creates the saved
 * subscriptions. The constructor creates the session tree, browse tree and notification list,
 * loads the configuration and hands everything to Initialize, which links the controls, hooks
 * certificate validation, loads cached endpoints and clears any session. Both load-and-connect
 * paths read an endpoint and subscriptions through m_cd.LoadSessionData, then call
 * ConnectWithDefaultServerConfigurations, which stores the new session and endpoint in m_cd.
 * User-facing text goes through ShowMessage, which uses message boxes or the console depending on
 * ShowMessageBoxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Security;

using Opc.Ua;
using Opc.Ua.Client;
using Opc.Ua.Client.Controls;
using Opc.Ua.Security;
using System.IO;

namespace Lordelin.UAToolkit
{
    public class SessionConnector
    {
        /// <summary>
        /// Holds the current session, current endpoint and the required security group;
        /// CurrentSession and CurrentEndpoint read and write straight through to it.
        /// </summary>
        private ConnectionData m_cd;
        /// <summary>
        /// Static, so every SessionConnector shares one configuration and each new instance
        /// overwrites the one stored by earlier instances.
        /// </summary>
        private static ApplicationConfiguration m_configuration;
        private ConfiguredEndpointCollection m_endpoints;
        private ServiceMessageContext m_context;

        private bool isConnected = false;
        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }

        /// <summary>
        /// Static and shared by all instances; this class only ever assigns Success, before
        /// connecting and after Initialize, so any other value it holds is assigned outside this
        /// class.
        /// </summary>
        public static ConnectionState connectionState { get; set; }

        public SessionTreeCtrl SessionsCTRL;
        public BrowseTreeCtrl BrowseCTRL;
        public NotificationMessageListCtrl NotificationsCTRL;
        private SplitContainer MainPN;

        private static Opc.Ua.Client.Controls.EndpointSelectorCtrl EndpointSelectorCTRL;

        /// <summary>
        /// When false, ShowMessage writes to the console instead of opening dialogs; the
        /// certificate prompt ignores this flag and always shows a dialog.
        /// </summary>
        public bool ShowMessageBoxes = true;

        public SessionConnector(bool showMessageBoxes)
        {
            ShowMessageBoxes = showMessageBoxes;


            MainPN = new SplitContainer();

            //
            // MainPN
            // 
           
            MainPN.Panel1.SuspendLayout();
            MainPN.Panel2.SuspendLayout();
            MainPN.SuspendLayout();
            MainPN.Dock = System.Windows.Forms.DockStyle.Fill;
            MainPN.Location = new System.Drawing.Point(0, 51);
            MainPN.Name = "MainPN";
            MainPN.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.MainPN.Panel2.Controls.Add(this.NotificationsCTRL);
            MainPN.Size = new System.Drawing.Size(1016, 661);
            MainPN.SplitterDistance = 433;
            MainPN.TabIndex = 8;
            MainPN.Panel1.ResumeLayout(false);
            MainPN.Panel2.ResumeLayout(false);
            MainPN.ResumeLayout(false);

            // 
            // SessionCTRL
            // 
            SessionsCTRL = new SessionTreeCtrl();

            // 
            // BrowseCTRL
            // 
            BrowseCTRL = new BrowseTreeCtrl();


            // 
            // NotificationsCTRL
            // 
            NotificationsCTRL = new NotificationMessageListCtrl();

            m_cd = new ConnectionData();

            // Configuration is loaded under this application name as a client, its instance
            // certificate is checked and the UA TCP override applied before the message context is
            // created from it.
            ApplicationConfiguration configuration = ApplicationConfiguration.Load("EtUaConsole", ApplicationType.Client);
            GuiUtils.CheckApplicationInstanceCertificate(configuration);
            GuiUtils.OverrideUaTcpImplementation(configuration);
            ServiceMessageContext context = configuration.CreateMessageContext();

            // Initialize receives the controls just created and reassigns the same fields, then
            // finishes wiring them and the configuration together.
            Initialize(context, configuration, BrowseCTRL, SessionsCTRL, NotificationsCTRL);
            
        }
           
        // Connect control with all the GUI 
        private void Initialize(ServiceMessageContext context, ApplicationConfiguration configuration, BrowseTreeCtrl btc, SessionTreeCtrl stc, NotificationMessageListCtrl nmlc)
        {
            BrowseCTRL = btc;
            SessionsCTRL = stc;
            NotificationsCTRL = nmlc;

            // Cross-links the controls: the session tree drives the browse tree and notification
            // list, and the browse tree refers back to the session tree.
            SessionsCTRL.AddressSpaceCtrl = BrowseCTRL;
            // Configuration and MessageContext start as null here and receive the real values
            // later in this method, once m_context and m_configuration are set.
            SessionsCTRL.Configuration = null;
            SessionsCTRL.Dock = System.Windows.Forms.DockStyle.Fill;
            SessionsCTRL.EnableDragging = false;
            SessionsCTRL.Location = new System.Drawing.Point(0, 0);
            SessionsCTRL.MessageContext = null;
            SessionsCTRL.Name = "SessionsCTRL";
            SessionsCTRL.NotificationMessagesCtrl = NotificationsCTRL;
            SessionsCTRL.ServerStatusCtrl = null;
            SessionsCTRL.Size = new System.Drawing.Size(298, 433);
            SessionsCTRL.TabIndex = 0;

            BrowseCTRL.AttributesCtrl = null;
            BrowseCTRL.Dock = System.Windows.Forms.DockStyle.Fill;
            BrowseCTRL.EnableDragging = false;
            BrowseCTRL.Location = new System.Drawing.Point(0, 0);
            BrowseCTRL.Name = "BrowseCTRL";
            BrowseCTRL.SessionTreeCtrl = SessionsCTRL;
            BrowseCTRL.Size = new System.Drawing.Size(714, 433);
            BrowseCTRL.TabIndex = 0;

            NotificationsCTRL.Dock = System.Windows.Forms.DockStyle.Fill;
            NotificationsCTRL.Instructions = "Create a subscription to see notifications";
            NotificationsCTRL.Location = new System.Drawing.Point(0, 0);
            NotificationsCTRL.MaxMessageCount = 10;
            NotificationsCTRL.Name = "NotificationsCTRL";
            NotificationsCTRL.Size = new System.Drawing.Size(1016, 224);
            NotificationsCTRL.TabIndex = 0;


            // Replaces the ConnectionData built in the constructor with a fresh, empty one.
            m_cd = new ConnectionData();
            m_context = context;
            m_configuration = configuration;
            SessionsCTRL.Configuration = m_configuration;
            SessionsCTRL.MessageContext = context;
            // Every certificate this configuration's validator rejects is passed to the handler
            // below, which can accept it after asking the user.
            configuration.CertificateValidator.CertificateValidation += new Opc.Ua.CertificateValidationEventHandler(CertificateValidator_CertificateValidation);


            EndpointSelectorCTRL = new EndpointSelectorCtrl();
       

            // Endpoints cached by the configuration are loaded, and their discovery URLs come from
            // the well-known list in the client configuration.
            m_endpoints = m_configuration.LoadCachedEndpoints(true);
            m_endpoints.DiscoveryUrls = configuration.ClientConfiguration.WellKnownDiscoveryUrls;
            EndpointSelectorCTRL.Initialize(m_endpoints, m_configuration);

         

            // no connection at this time.
            Disconnect();


            BrowseCTRL.MethodCalled += new MethodCalledEventHandler(BrowseCTRL_MethodCalled);

            // Leaves the shared state at Success once setup has finished.
            connectionState = ConnectionState.Success;
           
        }

        /// <summary>
        /// Builds a summary of the rejected certificate and asks the user whether to accept it;
        /// only a Yes answer sets e.Accept, so closing the dialog or any exception leaves the
        /// certificate rejected. The issuer line reads "Self-signed" when subject and issuer are
        /// equal.
        /// </summary>
        private void CertificateValidator_CertificateValidation(CertificateValidator validator, CertificateValidationEventArgs e)
        {
            try
            {
                StringBuilder buffer = new StringBuilder();

                buffer.AppendFormat("Certificate could not validated: {0}\r\n\r\n", e.Error.StatusCode);
                buffer.AppendFormat("Subject: {0}\r\n", e.Certificate.Subject);
                buffer.AppendFormat("Issuer: {0}\r\n", (e.Certificate.Subject == e.Certificate.Issuer) ? "Self-signed" : e.Certificate.Issuer);
                buffer.AppendFormat("Valid From: {0}\r\n", e.Certificate.NotBefore);
                buffer.AppendFormat("Valid To: {0}\r\n", e.Certificate.NotAfter);
                buffer.AppendFormat("Thumbprint: {0}\r\n\r\n", e.Certificate.Thumbprint);
                buffer.AppendFormat("Accept anyways?");

                if (MessageBox.Show(buffer.ToString(), "Certificate Issue", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Accept = true;
                }
            }
            catch (Exception exception)
            {
                // Errors from building the text or showing the dialog are reported instead of
                // propagating into the validator.
                ShowMessage(exception.Message, MessageBoxIcon.Error);
            }
        }



        // the currently connected session.

        public Session CurrentSession
        {
            get { return m_cd.Session; }
            set { m_cd.Session = value; }
        }

        public ConfiguredEndpoint CurrentEndpoint
        {
            get { return m_cd.Endpoint; }
            set { m_cd.Endpoint = value; }
        }

        /// <summary>
        /// Closes and forgets the current session if there is one; with no session it only clears
        /// the endpoint, so repeated calls do no harm.
        /// </summary>
        public void Disconnect()
        {
            if (CurrentSession != null)
            {
                CurrentSession.Close();
                CurrentSession = null;
            }

            CurrentEndpoint = null;
        }

        /// <summary>
        /// Caption is "Warning" for Exclamation, "Error" for Error and null for any other icon. In
        /// console mode an Error with text "x" prints "Error: x", while an Information message
        /// prints just the text.
        /// </summary>
        public void ShowMessage(string message, MessageBoxIcon iconType)
        {
            string caption = null;

            if (iconType == MessageBoxIcon.Exclamation)
            {
                caption = "Warning";
            }

            if (iconType == MessageBoxIcon.Error)
            {
                caption = "Error";
            }

            if (ShowMessageBoxes == true)
            {
                MessageBox.Show(message, caption, MessageBoxButtons.OK, iconType);
            }
            else
            {
                if (!String.IsNullOrEmpty(caption))
                {
                    Console.WriteLine("{0}: {1}", caption, message);
                }
                else
                {
                    Console.WriteLine("{0}", message);

                }
            }
        }


        /// <summary>
        /// Returns true only when a session was created, passed the browse control's connection
        /// check and, if a group is required, the user belongs to it; only then are the session and
        /// endpoint stored. A null endpoint returns false without any message and leaves
        /// IsConnected unchanged.
        /// </summary>
        private bool ConnectWithDefaultServerConfigurations(ConfiguredEndpoint endpoint, String username, String password)
        {
            if (endpoint == null)
            {
                return false;
            }

            string requiredSecurityGroupToConnect = m_cd.RequiredSecurityGroupToConnect;

            // reset - ensure we don't get into a weird state if we're disconnected and reconnect with same controls
            SessionsCTRL.Configuration = m_configuration;
            Session session = null;
            // Reset before the attempt, so a failure state left by an earlier attempt does not
            // pick the message shown below.
            connectionState = ConnectionState.Success;
            try
            {

                session = SessionsCTRL.ConnectWithDefaultConfigurationsConsoleWithUsernameAndPassword(endpoint, requiredSecurityGroupToConnect, username, password);

            }

            catch (Exception exc)
            {

                // Connection exceptions are reported and turned into a false result rather than
                // rethrown.
                ShowMessage("Failed to connect to UA Server. \n" + exc.Message, MessageBoxIcon.Error);
                IsConnected = false;
                return false;
            }

            if (session == null)
            {
                IsConnected = false;
                return false;
            }

            // When the browse control reports no usable connection, the message shown is chosen
            // from connectionState, with a generic one when neither known failure is set.
            if (!BrowseCTRL.isConnected(session, requiredSecurityGroupToConnect))
            {
                if (connectionState == ConnectionState.UAServerNotAvailable)
                {
                    ShowMessage("UA Server could be not available", MessageBoxIcon.Error);
                }
                else if (connectionState == ConnectionState.InvalidUserNameOrPassword)
                {
                    ShowMessage("Incorrect username or password, or the user is not authorized", MessageBoxIcon.Error);
                }
                else
                {
                    ShowMessage("Failed to connect to UA Server.", MessageBoxIcon.Error);
                }
                IsConnected = false;
                return false;
            }
            else
            {
                IsConnected = true;

                // A connected session still fails here if a required group is configured and the
                // user is not in it; the new session is then not stored as current.
                if (!String.IsNullOrEmpty(m_cd.RequiredSecurityGroupToConnect) &&
                    (!BrowseCTRL.userBelongsToThisGroup(m_cd.RequiredSecurityGroupToConnect)))
                {
                    String text = String.Format("Could not view subscriptions because the user does not belong to security group '{0}'.", m_cd.RequiredSecurityGroupToConnect);
                    ShowMessage(text, MessageBoxIcon.Error);
                    IsConnected = false;
                    return false;
                }
            }
            // The previous session is removed from the session tree before CurrentSession is
            // overwritten, because the old value is still needed for the Delete call.
            if (CurrentSession != null)
            {
                SessionsCTRL.Delete(CurrentSession);
            }
            // save the current session.
            CurrentSession = session;
            CurrentEndpoint = endpoint;

            return true;

        }

        void BrowseCTRL_MethodCalled(object sender, MethodCalledEventArgs e)
        {
        }

        /// <summary>
        /// Opens the file, delegates to the TextReader overload and disposes the reader afterwards,
        /// even when loading or connecting throws.
        /// </summary>
        public bool loadFile_Connect(string filename, String username, String password)
        {
            bool ok = false;
            using (StreamReader input = new StreamReader(filename))
            {

                ok = loadFile_Connect(input, username, password);

            }

            return ok;
        }
        public bool loadFile_Connect(TextReader tr, String username, String password)
        {
            ConfiguredEndpoint endpoint = null;
            SubscriptionCollection subscriptionsToAdd = null;
            // LoadSessionData fills endpoint and subscriptionsToAdd through ref; a false result
            // skips connecting and is returned as is.
            bool ok = m_cd.LoadSessionData(tr, ref endpoint, ref subscriptionsToAdd);
            if (ok)
            {

                ok = ConnectWithDefaultServerConfigurations(endpoint, username, password);
                if (ok)
                {
                    // All subscriptions are attached to the session first; they are created on the
                    // server only if the session reports itself connected.
                    foreach (Subscription s in subscriptionsToAdd)
                    {
                        CurrentSession.AddSubscription(s);
                    }

                    // create the items on the server
                    if (CurrentSession.Connected)
                    {
                        foreach (Subscription s in subscriptionsToAdd)
                        {
                            s.Create();
                        }
                    }
                }

            }

            return ok;
        }

        /// <summary>
        /// Unlike loadFile_Connect, credentials come from a login dialog, and the user is asked
        /// again after each failed attempt until IsConnected is true. Cancelling the dialog returns
        /// false; otherwise the result is the outcome of loading the session data.
        /// </summary>
        public bool ConnectToServerUsingXmlStream(TextReader tr)
        {
            ConfiguredEndpoint endpoint = null;
            SubscriptionCollection subscriptionsToAdd = null;
            bool ok = m_cd.LoadSessionData(tr, ref endpoint, ref subscriptionsToAdd);
            if (ok)
            {
                do {
                    string username = string.Empty, password = string.Empty;


                    // A new dialog is created on each pass, so every retry starts from empty
                    // username and password.
                    LoginDlg loginDlg = new LoginDlg();

                    if (loginDlg.getUsernameAndPassword(ref username, ref password) == true)
                    {
                        ConnectWithDefaultServerConfigurations(endpoint, username, password);
                    }
                    else
                    {
                        // User has abandoned connection efforts
                        return false;
                    }
                } while (!IsConnected);    


                // Reached only after a successful connection, so CurrentSession holds the session
                // that was just connected.
                foreach (Subscription s in subscriptionsToAdd)
                {
                    CurrentSession.AddSubscription(s);
                }

                // create the items on the server
                if (CurrentSession.Connected)
                {
                    foreach (Subscription s in subscriptionsToAdd)
                    {
                        s.Create();
                    }
                }
            }

            return ok;
        }
    }
}
