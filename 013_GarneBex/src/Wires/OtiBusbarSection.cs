/*
 * Connector subclass that adds only XML type mapping, to the name BusbarSection in the schema
 * namespace given in the attribute.
 */
using System;
using System.Xml.Serialization;
using GarneBex.Core;

namespace GarneBex.Wires
{
    [Serializable()]
    [XmlType("BusbarSection",Namespace= "http://iec.ch/TC57/2001/CIM-schema-cim10#")]
    public class LordelinBusbarSection: LordelinConnector
    {
    }
}
