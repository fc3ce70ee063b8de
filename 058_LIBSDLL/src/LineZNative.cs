using System.Runtime.InteropServices;

// Stand-in for the native maps and record fields the line impedance sheet (LIBSDLL/LineZProp.cs) uses.

/// <summary>
/// Fields of the 232-byte line impedance record: the texts where the quick pick reads them (ID 12,
/// option 32, phase conductor, ground conductor and configuration IDs 36-44, phase 48), frequency
/// and temperature, then the 18 impedances (R, X in ohm per unit length, Y in siemens per unit
/// length; aa bb cc ab bc ca each).
/// </summary>
unsafe partial struct CWHLineZType
{
	private fixed byte m_head[12];
	internal ATL.ja m_szWHID;
	private fixed byte m_gap[16];
	internal ATL.ja m_szOption;
	internal ATL.ja m_szPhaseID;
	internal ATL.ja m_szGrdID;
	internal ATL.ja m_szCfgID;
	internal ATL.ja m_szPhase;
	private fixed byte m_texts[20];
	internal float m_fFrequency;
	internal float m_fTemperature;
	internal fixed double m_Z[18];
}

namespace std {
/// <summary>Native map of the line phase conductor records by ID (here the records it holds, searched by ID).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fcc
{
	public CWHLinePhaseType* _Myfirst;
	public CWHLinePhaseType* _Mylast;
}

/// <summary>Native map of the line ground conductor records by ID.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fcd
{
	public CWHLineGrdType* _Myfirst;
	public CWHLineGrdType* _Mylast;
}

/// <summary>Native map of the line configuration records by ID.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fci
{
	public CWHLineCfgType* _Myfirst;
	public CWHLineCfgType* _Mylast;
}
}
