// Stand-in of the customised OPC UA client controls (Opc.Ua.Client.Controls) and of the UA server
// they connect to: no UA stack or server is rebuilt. The stand-in server (StandInServer) knows the
// users listed in OPCUA_STANDIN_USERS ("user:password:group|group;..."); it is "not available"
// when the endpoint URL's host is "unavailable".
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Opc.Ua.Client;

namespace Opc.Ua.Client.Controls
{
    public static class StandInServer
    {
        public class User { public string Password; public string[] Groups; }

        public static Dictionary<string, User> Users()
        {
            Dictionary<string, User> users = new Dictionary<string, User>();
            string spec = Environment.GetEnvironmentVariable("OPCUA_STANDIN_USERS") ?? "";
            foreach (string entry in spec.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = entry.Split(':');
                users[p[0]] = new User { Password = p.Length > 1 ? p[1] : "", Groups = p.Length > 2 ? p[2].Split('|') : new string[0] };
            }
            return users;
        }

        /// <summary>The customised controls report failures through the connector's shared connectionState.</summary>
        internal static void ReportState(string stateName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType("Lordelin.UAToolkit.SessionConnector", false);
                if (t == null) continue;
                PropertyInfo p = t.GetProperty("connectionState", BindingFlags.Public | BindingFlags.Static);
                if (p != null) p.SetValue(null, Enum.Parse(p.PropertyType, stateName), null);
            }
        }
    }

    public static class GuiUtils
    {
        public static void CheckApplicationInstanceCertificate(ApplicationConfiguration configuration) { }
        public static void OverrideUaTcpImplementation(ApplicationConfiguration configuration) { }

        public static void HandleException(string caption, MethodBase method, Exception e)
        {
            Console.Error.WriteLine("{0} ({1}): {2}", caption, method == null ? "" : method.Name, e.Message);
        }
    }

    public class MethodCalledEventArgs : EventArgs { }
    public delegate void MethodCalledEventHandler(object sender, MethodCalledEventArgs e);

    public class NotificationMessageListCtrl : UserControl
    {
        public string Instructions { get; set; }
        public int MaxMessageCount { get; set; }
    }

    public class EndpointSelectorCtrl : UserControl
    {
        public ConfiguredEndpointCollection Endpoints { get; private set; }
        public void Initialize(ConfiguredEndpointCollection endpoints, ApplicationConfiguration configuration) { Endpoints = endpoints; }
    }

    public class BrowseTreeCtrl : UserControl
    {
        public object AttributesCtrl { get; set; }
        public bool EnableDragging { get; set; }
        public SessionTreeCtrl SessionTreeCtrl { get; set; }
        public event MethodCalledEventHandler MethodCalled;
        private Session m_session;

        /// <summary>True when the session is connected; keeps it for the group check.</summary>
        public bool isConnected(Session session, string requiredSecurityGroup)
        {
            m_session = session;
            return session != null && session.Connected;
        }

        public bool userBelongsToThisGroup(string group)
        {
            StandInServer.User u;
            return m_session != null && m_session.UserName != null && StandInServer.Users().TryGetValue(m_session.UserName, out u)
                && Array.IndexOf(u.Groups, group) >= 0;
        }

        protected void OnMethodCalled() { if (MethodCalled != null) MethodCalled(this, new MethodCalledEventArgs()); }
    }

    public class SessionTreeCtrl : UserControl
    {
        public BrowseTreeCtrl AddressSpaceCtrl { get; set; }
        public ApplicationConfiguration Configuration { get; set; }
        public bool EnableDragging { get; set; }
        public ServiceMessageContext MessageContext { get; set; }
        public NotificationMessageListCtrl NotificationMessagesCtrl { get; set; }
        public object ServerStatusCtrl { get; set; }
        public List<Session> Sessions = new List<Session>();

        /// <summary>Opens a session on the stand-in server; a refused login gives an unconnected session.</summary>
        public Session ConnectWithDefaultConfigurationsConsoleWithUsernameAndPassword(ConfiguredEndpoint endpoint, string requiredSecurityGroup, string userName, string password)
        {
            if (endpoint == null || endpoint.Description == null) throw new ArgumentNullException("endpoint");
            if (endpoint.EndpointUrl.Host.Equals("unavailable", StringComparison.OrdinalIgnoreCase))
            {
                StandInServer.ReportState("UAServerNotAvailable");
                return new Session(endpoint, userName, false);
            }
            StandInServer.User u;
            bool ok = userName != null && StandInServer.Users().TryGetValue(userName, out u) && u.Password == password;
            if (!ok) StandInServer.ReportState("InvalidUserNameOrPassword");
            Session s = new Session(endpoint, userName, ok);
            Sessions.Add(s);
            return s;
        }

        public void Delete(Session session) { session.Close(); Sessions.Remove(session); }
    }

    /// <summary>Asks for user name and password; false when cancelled.</summary>
    public class LoginDlg : Form
    {
        private readonly TextBox m_user = new TextBox { Left = 90, Top = 10, Width = 150 };
        private readonly TextBox m_pwd = new TextBox { Left = 90, Top = 40, Width = 150, UseSystemPasswordChar = true };

        public LoginDlg()
        {
            Text = "Login"; Width = 270; Height = 150; FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Text = "OK", Left = 90, Top = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", Left = 170, Top = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "User", Left = 10, Top = 13 }, m_user, new Label { Text = "Password", Left = 10, Top = 43 }, m_pwd, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
        }

        public bool getUsernameAndPassword(ref string userName, ref string password)
        {
            m_user.Text = userName;
            if (ShowDialog() != DialogResult.OK) return false;
            userName = m_user.Text; password = m_pwd.Text;
            return true;
        }
    }
}
