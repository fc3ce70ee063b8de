// Placeholder layouts of native types (stand-in; generated from the module's uses, no native code runs here).
public partial struct AFRABusArcFlash { }
public partial struct AFRABusPDArcFlashBase { }
public partial struct AFRADataStru { }
public partial struct AFRAHRLevelStru { }
public partial struct AFRAHeadr { }
public partial struct AFRAPDArcFlash { }
public partial struct AFRASeqOfOperArcFlash { }
public partial struct AFRAStudyCaseData { }
public partial struct CAFRADBI { }
public partial struct CArchive { }
public partial struct CAtlBaseModule { }
public partial struct CAtlStringMgr { }
public partial struct CAtlTransactionManager { }
public partial struct CComBSTR { }
public partial struct CComCriticalSection { }
public partial struct CComVariant { }
public partial struct CDumpContext { }
public partial struct CFileTimeSpan { }
public partial struct CHandle { }
public partial struct CNilStringData { }
public partial struct COleControlSite { }
public partial struct CRegKey { }
public partial struct CWin32Heap { }
public partial struct CWinFormsControlSite { }
public partial struct HINSTANCE__ { }
public partial struct HKEY__ { }
public partial struct LanguageSupport { }
public partial struct ThisModule { }
public partial struct WokrPermitElemStru { }
public partial struct _ATL_WIN_MODULE70 { }
public partial struct _Container_base12 { }
public partial struct _EXCEPTION_POINTERS { }
public partial struct _GUID { }
public partial struct _Ignore { }
public partial struct _Iterator_base0 { }
public partial struct _Nil { }
public partial struct _Nonscalar_ptr_iterator_tag { }
public partial struct _RTL_CRITICAL_SECTION { }
public partial struct _s__ThrowInfo { }
public partial struct bc { }
public partial struct ds { }
public partial struct dt { }
public partial struct du { }
public partial struct dv { }
public partial struct dw { }
public partial struct dx { }
public partial struct dy { }
public partial struct dz { }
public partial struct ea { }
public partial struct eb { }
public partial struct ec { }
public partial struct ed { }
public partial struct ee { }
public partial struct ef { }
public partial struct eg { }
public partial struct eq { }
public partial struct exception_ptr { }
public partial struct gb { }
public partial struct gc { }
public partial struct gd { }
public partial struct ge { }
public partial struct gf { }
public partial struct gg { }
public partial struct gh { }
public partial struct gi { }
public partial struct gj { }
public partial struct gk { }
public partial struct gl { }
public partial struct gm { }
public partial struct gn { }
public partial struct gr { }
public partial struct gs { }
public partial struct gt { }
public partial struct gu { }
public partial struct gv { }
public partial struct gw { }
public partial struct gz { }
public partial struct ha { }
public partial struct hb { }
public partial struct hc { }
public partial struct hd { }
public partial struct hg { }
public partial struct hh { }
public partial struct hk { }
public partial struct hl { }
public partial struct ho { }
public partial struct hp { }
public partial struct hq { }
public partial struct hs { }
public partial struct hx { }
public partial struct hy { }
public partial struct hz { }
public partial struct ia { }
public partial struct ib { }
public partial struct ic { }
public partial struct ih { }
public partial struct ij { }
public partial struct il { }
public partial struct io { }
public partial struct iq { }
public partial struct it { }
public partial struct iv { }
public partial struct ix { }
public partial struct iz { }
public partial struct jb { }
public partial struct jd { }
public partial struct jf { }
public partial struct jh { }
public partial struct jj { }
public partial struct jl { }
public partial struct jn { }
public partial struct jp { }
public partial struct jr { }
public partial struct jt { }
public partial struct jv { }
public partial struct jx { }
public partial struct jz { }
public partial struct kb { }
public partial struct kk { }
public partial struct kl { }
public partial struct km { }
public partial struct kn { }
public partial struct ko { }
public partial struct kp { }
public partial struct kq { }
public partial struct kt { }
public partial struct ku { }
public partial struct kv { }
public partial struct kw { }
public partial struct ky { }
public partial struct la { }
public partial struct lb { }
public partial struct lc { }
public partial struct st { }
public partial struct tagVARIANT { }
namespace ATL
{
    public partial struct CAtlComModule { }
    public partial struct IAtlStringMgr { }
    public partial struct bo { }
    public partial struct ep { }
}
namespace Microsoft.VisualC.MFC
{
    public static class NamespaceAnchor { }
}
namespace a
{
    public partial struct md { }
}
namespace b
{
    public static class NamespaceAnchor { }
}
namespace std
{
    public partial struct _Container_base0 { }
    public partial struct _Iterator_base12 { }
}
