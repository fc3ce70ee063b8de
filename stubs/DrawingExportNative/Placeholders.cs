// Placeholder layouts of native types (stand-in; generated from the module's uses, no native code runs here).
public struct CRect { }
public struct D2D_MATRIX_3X2_F { }
public struct D2D_POINT_2F { }
public struct HBITMAP__ { }
public struct HINSTANCE__ { }
public struct ID2D1Bitmap { }
public struct ID2D1RenderTarget { }
public struct XamlCanvasData
{
    public struct CommandData { }
    public struct ShapeData { }
}
public struct _GUID { }
public struct _SECURITY_ATTRIBUTES { }
public struct _variant_t { }
public struct bn { }
public struct bu { }
public struct bv { }
public struct bw { }
public struct tagVARIANT { }
namespace ATL
{
    public struct ATLSTRINGRESOURCEIMAGE { }
    public struct CAtlException { }
    public struct CAtlStringMgr { }
    public struct CComBSTR { }
    public struct CNilStringData { }
    public struct CStringData { }
    public struct CWin32Heap { }
    public struct IAtlStringMgr { }
    public struct ba { }
    public struct bp { }
}
namespace D2D1
{
    public struct ColorF
    {
        public enum Enum { }
    }
    public struct Matrix3x2F { }
}
namespace D2D1CanvasData
{
    public struct PathData { }
}
namespace Gdiplus
{
    public struct EncoderParameters { }
    public struct GpImage { }
    public struct GpPath { }
    public struct GpStringFormat { }
    public struct GraphicsPath { }
    public struct Image { }
    public struct ImageCodecInfo { }
    public struct Point { }
    public struct PointF { }
    public struct Size { }
    public struct SizeF { }
    public struct StringFormat { }
}
namespace MSXML2
{
    public struct IXMLDOMDocument { }
    public struct IXMLDOMElement { }
    public struct IXMLDOMNamedNodeMap { }
    public struct IXMLDOMNode { }
}
namespace std
{
    public struct _Container_base0 { }
    public struct _Iterator_base0 { }
    public struct _Nonscalar_ptr_iterator_tag { }
    public struct _Scalar_ptr_iterator_tag { }
    public struct al { }
    public struct bc { }
    public struct be { }
    public struct bf { }
    public struct bl { }
    public struct bm { }
    public struct bo { }
    public struct bq { }
    public struct br { }
    public struct bs { }
    public struct bt { }
    public struct bx { }
    public struct bz { }
    public struct ca { }
    public struct cd { }
    public struct ce { }
    public struct cf { }
    public struct cj { }
    public struct ck { }
    public struct cl { }
    public struct cr { }
    public struct cu { }
    public struct ft { }
}
