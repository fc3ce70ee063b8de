// Host side of part 059 (Lordelin.UAToolkit), standing in for the main application: the verb
// `uatoolkit save|load|connect <conn.xml> ...` over the connection file and the session connector.
// The UA server is the stand-in of stubs/OpcUa (users from OPCUA_STANDIN_USERS).
using System;
using Lordelin.UAToolkit;
using Opc.Ua;
using Opc.Ua.Client;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>
        /// uatoolkit save &lt;conn.xml&gt; &lt;endpointUrl&gt; [group] [subscription=node,node ...]
        /// uatoolkit load &lt;conn.xml&gt;
        /// uatoolkit connect &lt;conn.xml&gt; [user pwd]   (without user: the login dialog asks until it connects)
        /// </summary>
        public static int uatoolkit(string[] args)
        {
            if (args.Length < 2 || (args[0] == "save" && args.Length < 3))
            {
                Console.WriteLine("usage: MainApp uatoolkit save <conn.xml> <endpointUrl> [group] [subscription=node,node ...] | load <conn.xml> | connect <conn.xml> [user pwd]");
                return 1;
            }
            string file = args[1];
            switch (args[0])
            {
                case "save":
                {
                    ConfiguredEndpoint ep = new ConfiguredEndpoint(new EndpointDescription(args[2]) { TransportProfileUri = "uatcp" });
                    Session session = new Session(ep, null, true);
                    for (int i = 4; i < args.Length; i++)
                    {
                        string[] kv = args[i].Split(new[] { '=' }, 2);
                        Subscription s = new Subscription { DisplayName = kv[0], PublishingInterval = 1000 };
                        if (kv.Length > 1)
                            foreach (string node in kv[1].Split(','))
                                s.MonitoredItems.Add(new MonitoredItem { DisplayName = node, StartNodeId = node, SamplingInterval = 1000 });
                        session.AddSubscription(s);
                    }
                    ConnectionData cd = new ConnectionData { Endpoint = ep, Session = session, RequiredSecurityGroupToConnect = args.Length > 3 ? args[3] : "" };
                    bool ok = cd.SaveSessionData(file);
                    Console.WriteLine(ok ? "saved " + file : "not saved");
                    return ok ? 0 : 2;
                }
                case "load":
                {
                    ConnectionData cd = new ConnectionData();
                    ConfiguredEndpoint ep = null;
                    SubscriptionCollection subs = null;
                    if (!cd.LoadSessionData(file, ref ep, ref subs)) { Console.WriteLine("not loaded"); return 2; }
                    Console.WriteLine("endpoint: " + ep.Description.EndpointUrl);
                    Console.WriteLine("transport: " + ep.Description.TransportProfileUri);
                    Console.WriteLine("group: " + cd.RequiredSecurityGroupToConnect);
                    foreach (Subscription s in subs)
                    {
                        Console.Write("subscription: " + s.DisplayName);
                        foreach (MonitoredItem m in s.MonitoredItems) Console.Write(" " + m.StartNodeId);
                        Console.WriteLine();
                    }
                    return 0;
                }
                case "connect":
                {
                    SessionConnector sc = new SessionConnector(false);
                    bool ok;
                    if (args.Length >= 4)
                        ok = sc.loadFile_Connect(file, args[2], args[3]);
                    else
                        using (System.IO.StreamReader r = new System.IO.StreamReader(file))
                            ok = sc.ConnectToServerUsingXmlStream(r);
                    Console.WriteLine("connected: " + sc.IsConnected + ", state: " + SessionConnector.connectionState);
                    if (ok && sc.CurrentSession != null)
                        foreach (Subscription s in sc.CurrentSession.Subscriptions)
                            Console.WriteLine("subscription created: " + s.DisplayName + " " + s.Created);
                    return ok ? 0 : 2;
                }
            }
            Console.WriteLine("unknown: " + args[0]);
            return 1;
        }
    }
}
