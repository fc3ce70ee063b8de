/*
 * Defines a WCF service contract with one operation that takes a GUID string and returns an
 * XmlElement.
 */
using System;
using System.ServiceModel;
using System.Xml;

namespace ETAPWCFServices
{
    [ServiceContract]
    public interface IETAPPDEQuery
    {
        [OperationContract]
        XmlElement QueryGISETAPElementProperty(String LordelinGUID);
    }
}
