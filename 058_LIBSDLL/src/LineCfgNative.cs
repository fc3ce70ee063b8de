using System;

// Stand-in for the native parts the line configuration sheet (LIBSDLL/LineCfgProp.cs) calls: the
// record fields it reads, its type codes and the value checks of the native module (placeholders
// that pass the value on unchanged). The two line geometry functions do the real calculation.

/// <summary>Line configuration types of the native line model.</summary>
public static class CXMitLineConfigTypes
{
	public enum ENUM
	{
		eCWHLineCfgType_ThreePhLine,
		eCWHLineCfgType_ThreePhGenLine,
		eCWHLineCfgType_ThreePhParaLine,
		eCWHLineCfgType_ThreePhGenParaLine
	}
}

/// <summary>The warehouse ID of a line configuration record (an ATL string handle).</summary>
public unsafe struct CWHLineCfgID
{
	public int m_nHandle;
	public char* lsMember { get { return AtlStrings.Get(m_nHandle); } }
}

/// <summary>
/// Fields of the 184-byte line configuration record. The texts sit where the quick pick reads them
/// (ID 12, type 64, phase 68, neutrals 72, groundings 76); the numbers in the rest of the record.
/// </summary>
public unsafe partial struct CWHLineCfgType
{
	public const int OffTypeEnum = 16, OffPhases = 20, OffCondPerPhase = 22, OffTransposed = 24, OffUnit = 28;
	public const int OffType = 64, OffPhase = 68, OffNeutral = 72, OffGrounding = 76;
	/// <summary>Separation, Height, D12, spacings AB/BC/CA, distances CN/GG/CG, Xa..Xg2, Ya..Yg2, GMD (22 floats).</summary>
	public const int OffFloats = 80;

	private byte* Raw { get { fixed (CWHLineCfgType* p = &this) return (byte*)p; } }
	public CWHLineCfgID ID { get { return *(CWHLineCfgID*)(Raw + 12); } }
	public ushort NumOfPhases { get { return *(ushort*)(Raw + OffPhases); } }
}

internal static partial class Module1
{
	// value checks of the native module: placeholders, the value passes unchanged
	internal static float erkl(float v) { return v; }
	internal static float erkm(float v) { return v; }
	internal static float erkn(float v) { return v; }
	internal static float erko(float v) { return v; }
	internal static float erkp(float v) { return v; }
	internal static float erkq(float v) { return v; }
	internal static float erkr(float v) { return v; }
	internal static float erks(float v) { return v; }
	internal static float erkt(float v) { return v; }
	internal static float erku(float v) { return v; }
	internal static float erkv(float v) { return v; }
	internal static float erkw(float v) { return v; }
	internal static float erkx(float v) { return v; }
	internal static float erky(float v) { return v; }
	internal static float erkz(float v) { return v; }
	internal static float erla(float v) { return v; }
	internal static float erlb(float v) { return v; }
	internal static float erlc(float v) { return v; }
	internal static float erld(float v) { return v; }
	internal static float erle(float v) { return v; }
	internal static float erlf(float v) { return v; }
	internal static float erlg(float v) { return v; }

	/// <summary>Distance between the points (x1, y1) and (x2, y2).</summary>
	internal static double erqj(float x1, float y1, float x2, float y2)
	{
		double dx = x2 - x1, dy = y2 - y1;
		return Math.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>Geometric mean distance of three spacings.</summary>
	internal static float erqk(double d1, double d2, double d3)
	{
		return (float)Math.Pow(d1 * d2 * d3, 1.0 / 3.0);
	}
}

namespace Lordelin.ATL { }
