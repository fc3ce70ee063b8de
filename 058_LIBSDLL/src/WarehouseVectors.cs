using System.Runtime.InteropServices;

// Native vectors of the warehouse records the line, train and transformer quick picks list (first, last, end of storage),
// and the native line maps the line impedance quick pick is handed (kept, not read).

/// <summary>Native vector of warehouse line phase conductor records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fsx
{
	public CWHLinePhaseType* _Myfirst;
	public CWHLinePhaseType* _Mylast;
	public CWHLinePhaseType* _Myend;
}

/// <summary>Native vector of warehouse line ground conductor records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fsy
{
	public CWHLineGrdType* _Myfirst;
	public CWHLineGrdType* _Mylast;
	public CWHLineGrdType* _Myend;
}

/// <summary>Native vector of warehouse line configuration records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fsz
{
	public CWHLineCfgType* _Myfirst;
	public CWHLineCfgType* _Mylast;
	public CWHLineCfgType* _Myend;
}

/// <summary>Native vector of warehouse transformer records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvn
{
	public CWHXfmrType* _Myfirst;
	public CWHXfmrType* _Mylast;
	public CWHXfmrType* _Myend;
}

/// <summary>Native vector of warehouse line impedance records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvo
{
	public CWHLineZType* _Myfirst;
	public CWHLineZType* _Mylast;
	public CWHLineZType* _Myend;
}

/// <summary>Native vector of warehouse train records.</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fvp
{
	public CWHTrainType* _Myfirst;
	public CWHTrainType* _Mylast;
	public CWHTrainType* _Myend;
}

namespace LIBCKTL3
{
	/// <summary>Native map of the line phase conductors by ID (handed to the quick pick, not read).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CPhaseMap { public int _Myhead; public int _Mysize; }

	/// <summary>Native map of the line ground conductors by ID (handed to the quick pick, not read).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CGroundMap { public int _Myhead; public int _Mysize; }

	/// <summary>Native map of the line configurations by ID (handed to the quick pick, not read).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct CCfgMap { public int _Myhead; public int _Mysize; }
}

/// <summary>Text of an ATL string of a record, under the name the train quick pick calls.</summary>
internal static unsafe partial class Module1
{
	internal static char* AUnicodeToString(ATL.ja* s)
	{
		return AtlStrings.Get(s->m_nHandle);
	}
}

namespace ATL
{
	internal unsafe partial struct ja
	{
		/// <summary>The string's characters (zero-terminated UTF-16).</summary>
		public char* m_Txt { get { return AtlStrings.Get(m_nHandle); } }
	}
}

// The named text fields of the records the quick picks read by name: the record's ID at offset 12 as in every
// warehouse record, the other texts from offset 32 in the order the phase conductor record keeps them.

unsafe partial struct CWHLineGrdType
{
	private fixed byte m_head[12];
	internal ATL.ja m_id;
	private fixed byte m_gap[16];
	internal ATL.ja m_source;
	internal ATL.ja m_sizePth;
	internal ATL.ja m_type;
	internal ATL.ja m_code;
	internal ATL.ja m_freq;
}

unsafe partial struct CWHXfmrType
{
	private fixed byte m_head[12];
	internal ATL.ja m_ID;
	private fixed byte m_gap[16];
	internal ATL.ja m_MFR;
	internal ATL.ja m_Model;
	internal ATL.ja m_CoreType;
	internal ATL.ja m_kVA;
	internal ATL.ja m_Voltage;
	internal ATL.ja m_Voltage2;
	internal ATL.ja m_Phase;
}

unsafe partial struct CWHTrainType
{
	private fixed byte m_head[12];
	internal ATL.ja m_strId;
	private fixed byte m_gap[16];
	internal ATL.ja m_strStandard;
	internal ATL.ja m_strUnit;
	internal ATL.ja m_strUnitLength;
	internal ATL.ja m_strResistance;
	internal ATL.ja m_strArea;
	internal ATL.ja m_strDepth;
	internal ATL.ja m_strFlangeWidth;
}
