using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;

[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[DebuggerStepThroughAttribute()]
public class ETAPPDEQueryClient : ClientBase<IETAPPDEQuery>, IETAPPDEQuery
{

    public ETAPPDEQueryClient()
    {
    }

    public ETAPPDEQueryClient(string endpointConfigurationName) :
        base(endpointConfigurationName)
    {
    }

    public ETAPPDEQueryClient(string endpointConfigurationName, string remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public ETAPPDEQueryClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
        base(endpointConfigurationName, remoteAddress)
    {
    }

    public ETAPPDEQueryClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
        base(binding, remoteAddress)
    {
    }

    public System.Xml.XmlElement QueryGISETAPElementProperty(string OtiGUID)
    {
        return base.Channel.QueryGISETAPElementProperty(OtiGUID);
    }
}
