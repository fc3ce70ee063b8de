// Placeholder layouts of the native types of the track/timetable editor module (stand-in; no native code runs here).
    public struct CGISCoordinates { }
    public struct CGenerationCategory { }
    public struct COTIAttr { }
    public struct CPanelCF { }
    public struct CTrackEditorWrapper { }
    public struct CTrackGroupMember { }
    public struct CTrackRouteMember { }
    public struct CTrainConfigMember { }
    public struct CTrainStop { }
    public struct CTrainTrip { }
    public struct HWND__ { }
    public struct OtiDBID { }
namespace ATL
{
    public struct DatabaseSlot { }
}
namespace ETTrack
{
    /// <summary>The managed track editor's static hook: the open editor window, if any.</summary>
    public class TrackEditorCallback
    {
        public static TrackEditor m_editor;
    }

    /// <summary>The track editor window (plain form stand-in).</summary>
    public class TrackEditor : System.Windows.Forms.Form
    {
        public System.IntPtr GetWindowHandle() => Handle;
    }
}
namespace Gdiplus
{
    /// <summary>GDI+ ARGB colour: one packed 32-bit value.</summary>
    public struct Color { public uint Argb; }
}
namespace NativeInterop
{
    public struct SizedRecord24D { }
    public struct SizedRecord24G { }
    public struct SizedRecord24M { }
    public struct SizedRecord24Q { }
    public struct SizedRecord8B { }
    public struct _Container_base0 { }
    public struct _Nonscalar_ptr_iterator_tag { }
    public struct _Scalar_ptr_iterator_tag { }
    public struct alv { }
    public struct alz { }
    public struct ama { }
    public struct amb { }
    public struct ame { }
    public struct amf { }
    public struct amt { }
    public struct amu { }
    public struct avo { }
    public struct avq { }
    public struct avr { }
    public struct avs { }
    public struct awy { }
    public struct axp { }
    public struct axq { }
    public struct axr { }
    public struct ayc { }
    public struct aye { }
    public struct ayg { }
    public struct ayo { }
    public struct ft { }
    public struct na { }
    public struct nh { }
    public struct oh { }
    public struct oi { }
    public struct ok { }
    public struct oo { }
    public struct oq { }
    public struct ou { }
    public struct ow { }
    public struct piecewise_construct_t { }
    public struct py { }
    public struct pz { }
    public struct qa { }
    public struct sj { }
    public struct ui { }
}
