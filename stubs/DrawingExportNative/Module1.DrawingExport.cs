// Stand-in of the functions and data that 097_part's Module1 calls and that no folder holds (drawing/export module):
// the simple C runtime functions managed in their plain meaning, the rest of the C runtime and Win32 from the
// system libraries (DllImport); new/delete use the unmanaged heap; the
// module's own natives (obfuscated names) are placeholders that do nothing and return the default.
using System.Runtime.InteropServices;
using System;

internal partial class Module1
{
    // C++ operators new and delete: the unmanaged heap.
    internal static unsafe void delete(void* p) { if (p != null) System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)p); }
    // C runtime (the simple string, memory and math functions managed, in their plain meaning; the rest from
    // msvcrt) and Win32 functions (the system libraries themselves).
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int _vscwprintf(char* p0, sbyte* p1);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe double _wtoi(char* p0);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe double _wtoi(object p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);
    [DllImport("gdi32.dll")]
    internal static extern unsafe void DeleteObject(void* p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int FindResourceExW(HINSTANCE__* p0, int p1, ushort p2, ushort p3);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int FindResourceW(HINSTANCE__* p0, ushort p1, int p2);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe void* GdipAlloc(uint p0);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe int GdipCloneStringFormat(Gdiplus.GpStringFormat* p0, Gdiplus.GpStringFormat** p1);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe void GdipFree(void* p0);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe Gdiplus.Status GdipGetImageEncoders(uint p0, uint p1, Gdiplus.ImageCodecInfo* p2);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe Gdiplus.Status GdipGetImageEncodersSize(uint* p0, uint* p1);
    [DllImport("gdiplus.dll")]
    internal static extern unsafe Gdiplus.Status GdipSaveImageToFile(Gdiplus.GpImage* p0, char* p1, _GUID* p2, Gdiplus.EncoderParameters* p3);
    [DllImport("kernel32.dll")]
    internal static extern unsafe int GetModuleHandleW(void* p0);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void* HeapAlloc(int p0, uint p1, uint p2);
    [DllImport("kernel32.dll")]
    internal static extern unsafe void HeapFree(int p0, uint p1, void* p2);
    [DllImport("kernel32.dll")]
    internal static extern unsafe uint HeapSize(int p0, uint p1, void* p2);
    internal static unsafe int isdigit(char p0) => p0 >= '0' && p0 <= '9' ? 1 : 0;
    [DllImport("user32.dll")]
    internal static extern unsafe HBITMAP__* LoadBitmapW(object p0, ushort p1);
    internal static unsafe byte* memmove(void* p0, void* p1, uint p2) { System.Buffer.MemoryCopy((void*)p1, (void*)p0, (long)p2, (long)p2); return (byte*)p0; }
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void SysFreeString(char* p0);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);
    [DllImport("oleaut32.dll")]
    internal static extern unsafe void VariantInit(tagVARIANT* p0);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int vswprintf_s(char* p0, uint p1, char* p2, sbyte* p3);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int wcschr(char* p0, char p1);
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int wcscspn(char* p0, char* p1);
    internal static unsafe char* wcsrchr(char* p0, char p1) { char* last = null; for (char* s = p0; ; s++) { if (*s == p1) last = s; if (*s == 0) return last; } }
    [DllImport("msvcrt.dll")]
    internal static extern unsafe int wcsspn(char* p0, char* p1);
    internal static unsafe char* wcsstr(char* p0, char* p1) { for (char* s = p0; *s != 0 || *p1 == 0; s++) { int i = 0; while (p1[i] != 0 && s[i] == p1[i]) i++; if (p1[i] == 0) return s; if (*s == 0) break; } return null; }
    internal static unsafe int wmemcpy_s(char* p0, uint p1, char* p2, uint p3) { if (p0 == null || p3 > p1) return 22; System.Buffer.MemoryCopy(p2, p0, (long)p1 * 2, (long)p3 * 2); return 0; }
    // The module's own natives, absent here: placeholders that do nothing and return the default.
    internal static unsafe bool ti;
    internal static unsafe int var;
    internal static unsafe void _com_issue_error(int p0) { }
    internal static unsafe void abn(D2D1CanvasData.PathData* p0, D2D1CanvasData.PathData* p1) { }
    internal static unsafe void abp(XamlCanvasData.ShapeData* p0, XamlCanvasData.ShapeData* p1) { }
    internal static unsafe void acu(XamlCanvasData.ShapeData* p0) { }
    internal static unsafe ID2D1Bitmap* ads(ID2D1RenderTarget* p0, HBITMAP__* p1, CRect p2) => default;
    internal static unsafe int adx(ATL.ba* p0, char* p1) => default;
    internal static unsafe void aep(std.bl* p0, std.bl* p1) { }
    internal static unsafe void afc(std.bo* p0, std.bo* p1) { }
    internal static unsafe void agn(ATL.bp* p0, ATL.IAtlStringMgr* p1) { }
    internal static unsafe void agn(ATL.bp* p0, char* p1, int p2, ATL.IAtlStringMgr* p3) { }
    internal static unsafe void ago(ATL.bp* p0) { }
    internal static unsafe void agp(ATL.bp* p0, ATL.bp* p1) { }
    internal static unsafe void ahf(std.br* p0, uint p1) { }
    internal static unsafe void aho(std.bl* p0, uint p1) { }
    internal static unsafe void ahx(std.bm* p0, uint p1) { }
    internal static unsafe void ahy(std.bm* p0) { }
    internal static unsafe void aii(std.bo* p0, uint p1) { }
    internal static unsafe void aij(std.bo* p0) { }
    internal static unsafe void ajf(ATL.ba* p0, HINSTANCE__* p1, uint p2) { }
    internal static unsafe void aji(ATL.bp* p0, char* p1, int p2) { }
    internal static unsafe char* ajl(ATL.bp* p0, int p1) => default;
    internal static unsafe ATL.CStringData* ajn(ATL.CStringData* p0) => default;
    internal static unsafe XamlCanvasData.CommandData* avi(XamlCanvasData.CommandData* p0, XamlCanvasData.CommandData* p1, XamlCanvasData.CommandData* p2, std.cr* p3, std._Nonscalar_ptr_iterator_tag p4) => default;
    internal static unsafe HINSTANCE__* avu(uint p0, uint p1) => default;
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* awb(HINSTANCE__* p0, object p1, uint p2) => default;
    internal static unsafe ATL.IAtlStringMgr* axg() => default;
    internal static unsafe void axq(int p0) { }
    internal static unsafe void aze(std.bo* p0, std.bo* p1) { }
    internal static unsafe void bha(std._Container_base0* p0) { }
    internal static unsafe void D2D1MakeRotateMatrix(float p0, D2D_POINT_2F p1, D2D_MATRIX_3X2_F* p2) { }
}
