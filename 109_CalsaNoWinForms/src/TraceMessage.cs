/*
 * Holds the ten string fields of one trace record and converts them to and from two text forms.
 * FillFromXML parses XML by element name. GetXML returns the fields as markup, and GetXMLNode
 * builds the same tree inside a caller's XmlDocument, so all three share one Header, Message,
 * Footer layout. GetCommaDelimitedValues writes ten quoted values in a fixed order, and
 * FillFromCommaDelimited reads them back through SpecialSplit. Two parse flags carry state from an
 * element's start tag to its CDATA content, and Compare matches a keyword string against the
 * message text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace CalsaNo.WinForms
{
    /// <summary>
    /// Class to serialze/deserialize xml trace messages
    /// </summary>
    public class TraceMessage : IComparer<string>
    {
        //Trace Message Properties mapped from/to XML Node-Elements
        private string MessageId = null;
        /// <summary>
        /// Every field starts as null and stays null until a setter, FillFromXML or
        /// FillFromCommaDelimited assigns it.
        /// </summary>
        private string MessageSource = null;
        private string MessageEventType = null;
        private string MessageBody = null;
        private string MessageCallstack = null;
        private string MessageDateTime = null;
        private string MessageLogicalOperationStack = null;
        private string MessageProcessId = null;
        private string MessageThreadId = null;
        private string MessageTimestamp = null;

        //Local variables
        private bool IsMessageNode = false;
        /// <summary>
        /// Set when a Callstack start tag is read, so that the next CDATA node is stored as the
        /// call stack; IsMessageNode does the same for Message. Both live on the instance, not in
        /// FillFromXML, so they persist between calls.
        /// </summary>
        private bool IsCallstackNode = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceMessage()
        {
        }

        /// <summary>
        /// Accessor for property "Id" (Trace Message Id)
        /// </summary>
        public string Id
        {
            get
            { return MessageId; }
            set
            { MessageId = value;}
        }

        /// <summary>
        /// Accessor for property "Source" (Source of Trace Message)
        /// </summary>
        public string Source
        {
            get
            { return MessageSource; }
            set
            { MessageSource = value; }
        }

        /// <summary>
        /// Accesode for the property "EventType" (e.g Error, Debug, Critical)
        /// </summary>
        public string EventType
        {
            get
            { return MessageEventType; }
            set
            { MessageEventType = value; }
        }

        /// <summary>
        /// Accessor for the property "message" (Trace Message).
        /// </summary>
        public string Message
        {
            get
            { return MessageBody; }
            set
            { MessageBody = value; }
        }

        /// <summary>
        /// Accessor for the property "Callstack"
        /// </summary>
        public string Callstack
        {
            get
            { return MessageCallstack ; }
            set
            { MessageCallstack = value; }
        }

        /// <summary>
        /// Accessor for the property "DateTime" in the Trace message
        /// </summary>
        public string DateTime
        {
            get
            { return MessageDateTime; }
            set
            { MessageDateTime = value; }
        }
        
        /// <summary>
        /// Accessor for the property "LogicalOperationstack"
        /// </summary>
        public string LogicalOperationStack
        {
            get
            { return MessageLogicalOperationStack; }
            set
            { MessageLogicalOperationStack = value; }
        }

        /// <summary>
        /// Accessor for the property "ProcessId"
        /// </summary>
        public string ProcessId
        {
            get
            { return MessageProcessId; }
            set
            { MessageProcessId = value; }
        }

        /// <summary>
        /// Accessor for the property "ThreadId"
        /// </summary>
        public string ThreadId
        {
            get
            { return MessageThreadId; }
            set
            { MessageThreadId = value; }
        }

        /// <summary>
        /// Accessor for the property "Timestamp"
        /// </summary>
        public string Timestamp
        {
            get
            { return MessageTimestamp; }
            set
            { MessageTimestamp = value; }
        }

        /// <summary>
        /// Function to deserializ the xml to MessageProperties.
        /// </summary>
        /// <param name="XmlSource">string in xml format</param>
        public void FillFromXML(string XmlSource)
        {
            try
            {
                // Elements are matched by name alone, at any depth, so the Header and Footer
                // wrappers pass through unmatched. An element absent from the input leaves its
                // field with whatever value it had before.
                XmlReader reader = XmlReader.Create(new StringReader(XmlSource));

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.
                            {
                                switch (reader.Name)
                                {
                                    case "Source":
                                        // ReadString consumes the element's text content and
                                        // leaves the reader at its end tag, so the next Read moves
                                        // past this element.
                                        MessageSource = reader.ReadString();
                                        break;
                                    case "EventType":
                                        MessageEventType = reader.ReadString();
                                        break;
                                    case "MessageId":
                                        MessageId = reader.ReadString();
                                        break;
                                    case "Message":
                                        // Message and Callstack are taken from their CDATA child,
                                        // not from ReadString. This only raises a flag that the
                                        // CDATA case below consumes; plain text inside these
                                        // elements is not stored.
                                        IsMessageNode = true;
                                        break;
                                    case "Callstack":
                                        IsCallstackNode = true;
                                        break;
                                    case "DateTime":
                                        MessageDateTime = reader.ReadString();
                                        break;
                                    case "LogicalOperationStack":
                                        MessageLogicalOperationStack = reader.ReadString();
                                        break;
                                    case "ProcessId":
                                        MessageProcessId = reader.ReadString();
                                        break;
                                    case "ThreadId":
                                        MessageThreadId = reader.ReadString();
                                        break;
                                    case "Timestamp":
                                        MessageTimestamp = reader.ReadString();
                                        break;

                                }
                                break;
                            }
                        case XmlNodeType.CDATA:
                            {
                                // Each flag is cleared once its CDATA value is stored, so a later
                                // CDATA node elsewhere in the document does not overwrite the
                                // field.
                                if (IsMessageNode)
                                {
                                    MessageBody = reader.Value;
                                    IsMessageNode = false;
                                }
                                if (IsCallstackNode)
                                {
                                    MessageCallstack = reader.Value;
                                    IsCallstackNode = false;
                                }
                                break;
                            }
                    }
                }
            }
            catch
            {
                // Exceptions from malformed XML reach the caller unchanged, and fields read before
                // the error keep their new values.
                throw;
            }
        }

        /// <summary>
        /// Function to deserializ the string to MessageProperties.
        /// </summary>
        /// <param name="CommaDelimitedSource">string in comma delimited format</param>
        public void FillFromCommaDelimited(string CommaDelimitedSource)
        {
           
            // Null input throws here, outside the try. Empty input makes SpecialSplit return null,
            // and the Count access below then throws inside the try.
            List<string> traceMessageArray = SpecialSplit(CommaDelimitedSource);
            try
            {
                // This exception and any other in the block are swallowed by the empty catch, so
                // input that does not split into exactly ten parts leaves every field unchanged.
                // For example, a line of nine quoted values gives Count 9, and nothing is
                // assigned.
                if (traceMessageArray.Count != 10)
                    throw new Exception("Number of elements in the Comma Delimited strings not equal to 10 or you forgot to include elements within quot.");
                // The indexes follow the order that GetCommaDelimitedValues writes, with Id first
                // and Timestamp last; the two methods must change together.
                MessageId = traceMessageArray[0];
                MessageSource = traceMessageArray[1];
                MessageEventType = traceMessageArray[2];
                MessageBody = traceMessageArray[3];
                MessageCallstack = traceMessageArray[4];
                MessageDateTime = traceMessageArray[5];
                MessageLogicalOperationStack = traceMessageArray[6];
                MessageProcessId = traceMessageArray[7];
                MessageThreadId = traceMessageArray[8];
                MessageTimestamp = traceMessageArray[9];
            }
            catch
            {
 
            }
    }

        /// <summary>
        /// Returns the TraceMessage in its own serialized xml format.
        /// </summary>
        /// <returns></returns>
        public string GetXML()
        {
            try
            {
                // The tree is built with a scratch XmlDocument and never attached to it; only the
                // root element's markup is returned.
                XmlDocument xDoc = new XmlDocument();

                // Layout: TraceMessage contains Header (Source, EventType, MessageId), then
                // Message with the body as CDATA, then Footer (Callstack as CDATA, DateTime,
                // LogicalOperationStack, ProcessId, ThreadId, Timestamp). FillFromXML finds these
                // elements by name, so renaming one here stops it from being read back unless the
                // reader's case labels change too.
                XmlElement xRootElement = xDoc.CreateElement("TraceMessage");
                XmlNode xHeaderNode = xDoc.CreateNode(XmlNodeType.Element, "Header", "");
                xRootElement.AppendChild(xHeaderNode);

                XmlNode tempNode = xDoc.CreateNode(XmlNodeType.Element, "Source", "");
                tempNode.InnerText = MessageSource;
                xHeaderNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "EventType", "");
                tempNode.InnerText = MessageEventType;
                xHeaderNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "MessageId", "");
                tempNode.InnerText = MessageId;
                xHeaderNode.AppendChild(tempNode);

                XmlNode xBodyNode = xDoc.CreateNode(XmlNodeType.Element, "Message", "");
                // The body goes into a CDATA section, because FillFromXML takes this field only
                // from a CDATA node.
                XmlCDataSection cdata = xDoc.CreateCDataSection(MessageBody);
                xBodyNode.AppendChild(cdata);
                xRootElement.AppendChild(xBodyNode);


                XmlNode xFooterNode = xDoc.CreateNode(XmlNodeType.Element, "Footer", "");
                xRootElement.AppendChild(xFooterNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "Callstack", "");
                cdata = xDoc.CreateCDataSection(MessageCallstack);
                tempNode.AppendChild(cdata);
                xFooterNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "DateTime", "");
                tempNode.InnerText = MessageDateTime;
                xFooterNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "LogicalOperationStack", "");
                tempNode.InnerText = MessageLogicalOperationStack;
                xFooterNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "ProcessId", "");
                tempNode.InnerText = MessageProcessId;
                xFooterNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "ThreadId", "");
                tempNode.InnerText = MessageThreadId ;
                xFooterNode.AppendChild(tempNode);

                tempNode = xDoc.CreateNode(XmlNodeType.Element, "Timestamp", "");
                tempNode.InnerText = MessageTimestamp;
                xFooterNode.AppendChild(tempNode);

                // OuterXml includes the root tag itself, so the result is a single TraceMessage
                // element with no XML declaration.
                return xRootElement.OuterXml;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns an xmlnode containing message properties in the serialized xml format.
        /// </summary>
        /// <param name="Dom">Dom document with which the trace message node will be associated with</param>
        /// <returns></returns>
        public XmlNode GetXMLNode(XmlDocument Dom)
        {
            // Builds the same layout as GetXML; both methods must stay in step with each other and
            // with FillFromXML.
            try
            {
                // Nodes are created by the caller's document so that they can be inserted into it.
                // The returned element is not appended anywhere, so the caller must add it where
                // it belongs.
                XmlElement xRootElement = Dom.CreateElement("TraceMessage");
                XmlNode xHeaderNode = Dom.CreateNode(XmlNodeType.Element, "Header", "");
                xRootElement.AppendChild(xHeaderNode);

                XmlNode tempNode = Dom.CreateNode(XmlNodeType.Element, "Source", "");
                tempNode.InnerText = MessageSource;
                xHeaderNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "EventType", "");
                tempNode.InnerText = MessageEventType;
                xHeaderNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "MessageId", "");
                tempNode.InnerText = MessageId;
                xHeaderNode.AppendChild(tempNode);


                XmlNode xBodyNode = Dom.CreateNode(XmlNodeType.Element, "Message", "");
                XmlCDataSection cdata = Dom.CreateCDataSection(MessageBody);
                xBodyNode.AppendChild(cdata);
                xRootElement.AppendChild(xBodyNode);


                XmlNode xFooterNode = Dom.CreateNode(XmlNodeType.Element, "Footer", "");
                xRootElement.AppendChild(xFooterNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "Callstack", "");
                cdata = Dom.CreateCDataSection(MessageCallstack);
                tempNode.AppendChild(cdata);
                xFooterNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "DateTime", "");
                tempNode.InnerText = MessageDateTime;
                xFooterNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "LogicalOperationStack", "");
                tempNode.InnerText = MessageLogicalOperationStack;
                xFooterNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "ProcessId", "");
                tempNode.InnerText = MessageProcessId;
                xFooterNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "ThreadId", "");
                tempNode.InnerText = MessageThreadId;
                xFooterNode.AppendChild(tempNode);

                tempNode = Dom.CreateNode(XmlNodeType.Element, "Timestamp", "");
                tempNode.InnerText = MessageTimestamp;
                xFooterNode.AppendChild(tempNode);

                return xRootElement;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Comma Delimited values of the Trace Message.
        /// </summary>
        /// <returns></returns>
        public string GetCommaDelimitedValues()
        {
            StringBuilder sb = new  StringBuilder();
            // Example: Id "7", Source "App" and all other fields null give "7","App","","" and so
            // on: ten quoted values with commas only between them. A null field becomes an empty
            // pair of quotes. Values are not escaped, so a double quote inside a value is written
            // as it is.
            sb.Append("\"" + MessageId + "\",");
            sb.Append("\"" + MessageSource + "\",");
            sb.Append("\"" + MessageEventType + "\",");
            sb.Append("\"" + MessageBody + "\",");
            sb.Append("\"" + MessageCallstack + "\",");
            sb.Append("\"" + MessageDateTime + "\",");
            sb.Append("\"" + MessageLogicalOperationStack + "\",");
            sb.Append("\"" + MessageProcessId + "\",");
            sb.Append("\"" + MessageThreadId + "\",");
            sb.Append("\"" + MessageTimestamp + "\"");
            return sb.ToString();

        }


        /// <summary>
        /// Splitting Method that will close over while reading quoted elements in the comma-delimited line
        /// </summary>
        /// <param name="CommaDelimitedStr"></param>
        /// <returns></returns>
        private List<string> SpecialSplit(string CommaDelimitedStr)
        {

            // Empty input yields null rather than an empty list; FillFromCommaDelimited handles
            // that case only through its own catch.
            if (CommaDelimitedStr.Length == 0)
                return null;

            StringReader read_csv = new StringReader(CommaDelimitedStr);

            try
            {
                string textForReading = null;
                List<string> returnStrArray = new List<string>();
                int readNum;
                int previousNum = 0;
                // Read returns -1 at the end of the string; 44 is the comma and 34 the double
                // quote. previousNum starts at 0, so a comma at the very start is kept as text.
                while ((readNum = read_csv.Read()) != -1)
                {
                    // A comma ends a value only when it directly follows a quote, so a comma
                    // inside quotes stays part of the text, and every double quote is dropped
                    // wherever it appears. Trace for "a","b,c": a is collected, the comma after
                    // its closing quote emits "a", then b, the inner comma (preceded by b) and c
                    // are collected, and the end of input emits "b,c".
                    if ((readNum == 44 && previousNum == 34))
                    {
                        returnStrArray.Add(textForReading);
                        // Later values start from an empty string while the first starts from
                        // null, so an empty first value comes back as null and empty later ones as
                        // "".
                        textForReading = String.Empty;
                    }
                    else if (readNum != 34)
                        textForReading += Convert.ToChar(readNum);


                    previousNum = readNum;
                }
                // The last value has no comma after it, so it is added here. A space after a
                // separating comma is not trimmed and becomes part of the next value.
                returnStrArray.Add(textForReading);
                return returnStrArray;
            }
            catch
            {
                return null;
            }
            finally
            {
                read_csv.Close();
            }
        }

        /// <summary>
        /// Implementation of IComparer. Compares the Message Text of the Trace Message based on keyword.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(string x, string y)
        {
            // x is ignored: the result compares this instance's Message with y, case-insensitively
            // under the current culture, and is negative, zero or positive. Example: Message "Disk
            // Error" and y "disk error" give 0, while Message "Abc" and y "b" give a negative
            // value.
            return new System.Collections.CaseInsensitiveComparer().Compare(this.Message, y);
        }
    }
}
