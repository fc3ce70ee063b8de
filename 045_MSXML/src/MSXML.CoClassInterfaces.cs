// The interop types that 045's classes and interfaces name but no file declares: the coclass interfaces
// (DOMDocument, DOMFreeThreadedDocument, XMLDocument, XMLHTTPRequest, each the IID of its default
// interface), the document events interface, and IXMLDOMComment and IXMLDOMNamedNodeMap, which are
// used only as types here.
namespace MSXML
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("2933BF81-7B36-11D2-B20E-00C04F983E60"), CoClass(typeof(DOMDocumentClass))]
    public interface DOMDocument : IXMLDOMDocument, XMLDOMDocumentEvents_Event
    {
    }

    [ComImport, Guid("2933BF81-7B36-11D2-B20E-00C04F983E60"), CoClass(typeof(DOMFreeThreadedDocumentClass))]
    public interface DOMFreeThreadedDocument : IXMLDOMDocument, XMLDOMDocumentEvents_Event
    {
    }

    [ComImport, Guid("2B8DE2FE-8D2D-11D1-B2FC-00C04FD915A9"), CoClass(typeof(XMLDocumentClass))]
    public interface XMLDocument : IXMLDocument2
    {
    }

    [ComImport, Guid("ED8C108D-4349-11D2-91A4-00C04F7969E8"), CoClass(typeof(XMLHTTPRequestClass))]
    public interface XMLHTTPRequest : IXMLHttpRequest
    {
    }

    /// <summary>The document's event source (ondataavailable, onreadystatechange); the classes here hook none.</summary>
    [ComVisible(false)]
    public interface XMLDOMDocumentEvents_Event
    {
    }

    public interface IXMLDOMComment : IXMLDOMCharacterData
    {
    }

    public interface IXMLDOMNamedNodeMap
    {
    }
}
