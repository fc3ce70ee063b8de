namespace Lordelin.UAToolkit
{
    #region using statements

    using Opc.Ua;
    using Opc.Ua.Client;
    using Opc.Ua.Client.Controls;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml;

    #endregion using statements

    /// <summary>
    /// Stored as an endpoint extension, so the namespace and member name form part of the saved
    /// XML.
    /// </summary>
    [DataContract(Namespace = "Lordelin")]
    public class EndpointExtensions
    {
        [DataMember()]
        public string RequiredSecurityGroupToConnect;
    }

    /// <summary>
    /// A class used to serialize and deserialize 
    /// </summary>
    public class ConnectionData
    {
        private const string s_basetag = "LordelinUAClientData";

        private Session m_session;
        private ConfiguredEndpoint m_endpoint;
        private EndpointExtensions m_ee;

        public ConnectionData()
        {
            m_ee = new EndpointExtensions();
            this.RequiredSecurityGroupToConnect = String.Empty;
        }

        /// <summary>
        /// The client session 
        /// </summary>
        public Session Session
        {
            get { return this.m_session; }
            set { m_session = value; }
        }

        /// <summary>
        /// The endpoint reference
        /// </summary>
        public ConfiguredEndpoint Endpoint
        {
            get
            {
                return this.m_endpoint;
            }
            set
            {
                this.m_endpoint = value;
            }
        }

        public EndpointExtensions EndpointExtension
        {
            get
            {
                return this.m_ee;
            }
        }

        public String RequiredSecurityGroupToConnect
        {
            get { return this.m_ee.RequiredSecurityGroupToConnect; }
            set { this.m_ee.RequiredSecurityGroupToConnect = value; }
        }

        /// <summary>
        /// Save the Endpoint and the session's subscriptions as xml to the given file
        /// </summary>
        public bool SaveSessionData(string filePath)
        {
            bool retStatus = false;

            // Without both an endpoint and a session nothing is written and false is returned.
            if (this.Endpoint != null && this.Session != null)
            {
                XmlWriterSettings ws = new XmlWriterSettings();
                ws.Indent = true;  // This is the key line here: Indenting (and adding new lines after the elements
                ws.OmitXmlDeclaration = false;
                ws.Encoding = System.Text.Encoding.UTF8;
                // Create opens the file before the try block, so an error here propagates and
                // nothing is written.
                XmlWriter writer = XmlWriter.Create(filePath, ws);
                // Copies the session's subscriptions so the collection being serialized is
                // separate from the live list.
                SubscriptionCollection subscs = new SubscriptionCollection(this.m_session.Subscriptions);

                try
                {
                    writer.WriteStartElement(s_basetag);

                    // A null setter value is replaced with an empty string so the written
                    // extension always has a value.
                    if (this.RequiredSecurityGroupToConnect == null)
                    {
                        this.RequiredSecurityGroupToConnect = string.Empty;
                    }

                    // replace the former ee value as they might have been changed
                    this.m_endpoint.UpdateExtension<EndpointExtensions>(null, this.m_ee);

                    // endpoint
                    DataContractSerializer endpSerializer = new DataContractSerializer(typeof(ConfiguredEndpoint));
                    endpSerializer.WriteObject(writer, this.m_endpoint);

                    // subscriptions
                    DataContractSerializer subscsSerializer = new DataContractSerializer(typeof(SubscriptionCollection));
                    subscsSerializer.WriteObject(writer, subscs);

                    // clean-up
                    writer.WriteEndElement();

                    retStatus = true;
                }
                finally
                {
                    // Closing flushes the writer, so the file is complete only after this runs.
                    writer.Close();
                }
            }

            return retStatus;
        }

        /// <summary>
        /// loads the Opc Ua endpoint and subscriptions from the given file.
        /// </summary>
        public bool LoadSessionData(String filePath, ref ConfiguredEndpoint endpointFromXML, ref SubscriptionCollection subscriptions)
        {
            bool retStatus = false;

            using (StreamReader sr = new StreamReader(filePath))
            {
                retStatus = LoadSessionData(sr, ref endpointFromXML, ref subscriptions);
            }

            return retStatus;
        }

        public bool LoadSessionData(TextReader tr, ref ConfiguredEndpoint endpointFromXML, ref SubscriptionCollection subscriptions)
        {
            bool retStatus = false;
            XmlTextReader reader = null;

            try
            {
                reader = new XmlTextReader(tr);
                // Without a resolver, external entities and DTDs referenced by the file are not
                // fetched while parsing.
                reader.XmlResolver = null;
                // The file must start with the LordelinUAClientData element, then the endpoint,
                // then the subscriptions, in the order SaveSessionData writes them.
                reader.ReadStartElement(s_basetag);

                // deserialize EndpointDescription
                DataContractSerializer endpSerializer = new DataContractSerializer(typeof(ConfiguredEndpoint));
                endpointFromXML = endpSerializer.ReadObject(reader) as ConfiguredEndpoint;

                // improve user experience
                if (endpointFromXML != null)
                {
                    if (endpointFromXML.Description != null)
                    {
                        // Brings the saved transport profile URI into the SDK's standard form so
                        // it matches known profiles.
                        endpointFromXML.Description.TransportProfileUri = Profiles.NormalizeUri(endpointFromXML.Description.TransportProfileUri);
                    }

                    this.Endpoint = endpointFromXML;
                    // ParseExtension can return null when the endpoint has no matching extension,
                    // in which case a new empty extension is used instead.
                    this.m_ee = endpointFromXML.ParseExtension<EndpointExtensions>(null) ?? new EndpointExtensions();
                    // The endpoint from the file is used as saved and is not refreshed from the
                    // server before connecting.
                    this.Endpoint.UpdateBeforeConnect = false;
                }

                // deserialize subscriptions
                DataContractSerializer sessionDeserializer = new DataContractSerializer(typeof(SubscriptionCollection));
                // Any failure here still leaves endpointFromXML and this.Endpoint set from the
                // step above while the method returns false.
                subscriptions = (SubscriptionCollection)sessionDeserializer.ReadObject(reader);

                retStatus = true;
            }
            catch (Exception exception)
            {
                // Errors are reported to the user and swallowed, so callers only see a false
                // result.
                GuiUtils.HandleException("Parsing session information XML", MethodInfo.GetCurrentMethod(), exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return retStatus;
        }
    }
}
