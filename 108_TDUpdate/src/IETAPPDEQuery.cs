[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName = "IETAPPDEQuery")]
public interface IETAPPDEQuery
{
    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IETAPPDEQuery/QueryGISETAPElementProperty", ReplyAction = "http://tempuri.org/IETAPPDEQuery/QueryGISETAPElementPropertyResponse")]
    System.Xml.XmlElement QueryGISETAPElementProperty(string OtiGUID);
}
