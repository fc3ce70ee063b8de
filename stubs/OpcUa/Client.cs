// Stand-in of the OPC UA client API (Opc.Ua.Client): sessions and subscriptions kept in memory,
// saved and loaded as data contracts. Sessions are made by the stand-in server (StandInServer).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Opc.Ua.Client
{
    [DataContract(Namespace = Namespaces.OpcUaXsd)]
    public class MonitoredItem
    {
        [DataMember(Order = 1)] public string DisplayName { get; set; }
        [DataMember(Order = 2)] public string StartNodeId { get; set; }
        [DataMember(Order = 3)] public int SamplingInterval { get; set; }
    }

    [DataContract(Namespace = Namespaces.OpcUaXsd)]
    public class Subscription
    {
        public Subscription() { MonitoredItems = new List<MonitoredItem>(); }
        [DataMember(Order = 1)] public string DisplayName { get; set; }
        [DataMember(Order = 2)] public int PublishingInterval { get; set; }
        [DataMember(Order = 3)] public List<MonitoredItem> MonitoredItems { get; set; }

        public Session Session { get; internal set; }
        public bool Created { get; private set; }

        /// <summary>Creates the subscription on the session's server.</summary>
        public void Create()
        {
            if (Session == null || !Session.Connected) throw new InvalidOperationException("Subscription is not attached to a connected session.");
            Created = true;
        }
    }

    [CollectionDataContract(Name = "ListOfSubscription", Namespace = Namespaces.OpcUaXsd, ItemName = "Subscription")]
    public class SubscriptionCollection : List<Subscription>
    {
        public SubscriptionCollection() { }
        public SubscriptionCollection(IEnumerable<Subscription> items) : base(items) { }
    }

    public class Session
    {
        private readonly List<Subscription> m_subscriptions = new List<Subscription>();

        public Session(ConfiguredEndpoint endpoint, string userName, bool connected)
        {
            ConfiguredEndpoint = endpoint; UserName = userName; Connected = connected;
        }

        public ConfiguredEndpoint ConfiguredEndpoint { get; private set; }
        public string UserName { get; private set; }
        public bool Connected { get; private set; }
        public IEnumerable<Subscription> Subscriptions { get { return m_subscriptions; } }

        public bool AddSubscription(Subscription s)
        {
            if (m_subscriptions.Contains(s)) return false;
            s.Session = this; m_subscriptions.Add(s); return true;
        }

        public void Close() { Connected = false; }
    }
}
