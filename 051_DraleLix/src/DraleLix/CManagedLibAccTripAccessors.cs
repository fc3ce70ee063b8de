/*
 * Wraps native trip-unit library records for the SS, EM, MCP and LVCBR types in managed classes
 * that expose their settings through read-only interface properties. The pickup and band classes
 * are plain data holders: their fields are public, constructors fill them with empty collections,
 * and the interface getters hand back those same collection instances. Each CManagedLibAcc
 * subclass holds a pointer to a native object, which a static Instance method allocates,
 * constructs and caches once in a static field. Dispose(true) destroys and frees that native
 * object and then runs the base cleanup.
 */
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace DraleLix;
/// <summary>
/// Shared pickup data for the trip setting groups; subclasses add band fields or interface getters
/// over these same public fields.
/// </summary>
public class CSSTPkup
{
	public bool avail;

	public DiscreteContinuous pkupType;

	public MultiplierType pkupMultiplier;

	public CStep pkupsRange;

	public CRange pkupTolRange;

	public SingleCollection pkupsNum;

	public StringCollection pkupsLabel;

	public SingleCollection pkupTolMin;

	public SingleCollection pkupTolMax;

	public CSSTPkup()
	{
		// Every collection starts empty rather than null, so subclass getters can be enumerated
		// straight after construction; avail stays false until a caller sets it.
		avail = false;
		pkupType = DiscreteContinuous.DISCRETE;
		pkupMultiplier = MultiplierType.SENSOR;
		pkupsRange = new CStep();
		pkupTolRange = new CRange();
		pkupTolMin = new SingleCollection();
		pkupTolMax = new SingleCollection();
		pkupsNum = new SingleCollection();
		pkupsLabel = new StringCollection();
	}
}
/// <summary>
/// Adds band settings on top of the pickup data, for groups that have both pickups and bands.
/// </summary>
public class CSSTLTSTGRD : CSSTPkup
{
	public DiscreteContinuous bandType;

	public CStep bandsRange;

	public SingleCollection bandsNum;

	public StringCollection bandsLabel;

	public CSSTLTSTGRD()
	{
		// The base constructor runs first and builds the pickup collections, so after this point
		// both pickup and band collections exist and are empty.
		bandType = DiscreteContinuous.DISCRETE;
		bandsRange = new CStep();
		bandsNum = new SingleCollection();
		bandsLabel = new StringCollection();
	}
}
/// <summary>
/// Long-time view: every getter returns a field directly, so it reflects later writes to the public
/// fields and shares the same collection objects with callers.
/// </summary>
public class CSSTLTM : CSSTLTSTGRD, ISSTLTM
{
	/// <summary>
	/// Unlike CSSTSTMGRD, this class's constructor does not set i2t or i2tType, so they keep the
	/// runtime defaults (false and the enum's zero value) until assigned.
	/// </summary>
	public bool i2t;

	public I2tTypes i2tType;

	public virtual bool Avail
	{
		// Marshals the result as a one-byte bool for callers reached through interop.
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual IRange PkupTolRange => pkupTolRange;

	/// <summary>
	/// Returns the live collection, not a copy, so items a caller adds change this object's
	/// pickups.
	/// </summary>
	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual SingleCollection PkupTolMinList => pkupTolMin;

	public virtual SingleCollection PkupTolMaxList => pkupTolMax;

	public virtual DiscreteContinuous BandType => bandType;

	public virtual IStep BandsRange => bandsRange;

	public virtual SingleCollection BandsNumList => bandsNum;

	public virtual StringCollection BandsLabelList => bandsLabel;

	public virtual bool I2t
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return i2t;
		}
	}

	public virtual I2tTypes I2tType => i2tType;
}
/// <summary>
/// Short-time and ground view; ISSTSTMGRD is the interface type used for both the ShortTime and
/// Ground properties of the SS wrapper.
/// </summary>
internal class CSSTSTMGRD : CSSTLTSTGRD, ISSTSTMGRD
{
	public bool i2t;

	public I2tTypes i2tType;

	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual IRange PkupTolRange => pkupTolRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual SingleCollection PkupTolMinList => pkupTolMin;

	public virtual SingleCollection PkupTolMaxList => pkupTolMax;

	public virtual DiscreteContinuous BandType => bandType;

	public virtual IStep BandsRange => bandsRange;

	public virtual SingleCollection BandsNumList => bandsNum;

	public virtual StringCollection BandsLabelList => bandsLabel;

	public virtual bool I2t
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return i2t;
		}
	}

	public virtual I2tTypes I2tType => i2tType;

	public CSSTSTMGRD()
	{
		// Resets the I2t settings to off after the base constructors have built the pickup and
		// band collections.
		i2t = false;
		i2tType = I2tTypes.I2T_NONE;
	}
}
/// <summary>
/// Instantaneous view with pickups only; it derives from CSSTPkup, so it has no band fields.
/// </summary>
internal class CSSTINSTN : CSSTPkup, ISSTINSTN
{
	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual IRange PkupTolRange => pkupTolRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual SingleCollection PkupTolMinList => pkupTolMin;

	public virtual SingleCollection PkupTolMaxList => pkupTolMax;
}
public partial class CManagedLibAccTripSS : CManagedLibAcc
{
	/// <summary>
	/// Native trip owned by this wrapper. Instance sets it, and ReleaseNativeTrip frees it and
	/// nulls it so a repeat dispose does nothing.
	/// </summary>
	public unsafe LibAccTripSS* m_libAccTripSS;

	public string m_tripID;

	public float m_sensor;

	public SingleCollection m_plugs;

	public StringCollection m_plugsStr;

	public AmpsUnits m_plugUnit;

	public ISSTLTM m_longTime;

	public ISSTSTMGRD m_shortTime;

	public ISSTINSTN m_instantaneous;

	public ISSTSTMGRD m_ground;

	/// <summary>
	/// Cache for Instance. CSingleTonManagedLibAccTripSS keeps its own separate cache, so the two
	/// Instance methods return different objects.
	/// </summary>
	private static CManagedLibAccTripSS s_managedTripSS;

	/// <summary>
	/// Reads and writes m_mfr in CManagedLibAcc, so the value is shared with base-class code.
	/// </summary>
	public string mfr
	{
		get
		{
			return m_mfr;
		}
		set
		{
			m_mfr = value;
		}
	}

	public string model
	{
		get
		{
			return m_model;
		}
		set
		{
			m_model = value;
		}
	}

	/// <summary>
	/// Maps to m_tripID, which the constructor sets to an empty string.
	/// </summary>
	public string SensorID
	{
		get
		{
			return m_tripID;
		}
		set
		{
			m_tripID = value;
		}
	}

	/// <summary>
	/// Reads -1 until m_sensor is assigned, because the constructor starts it there.
	/// </summary>
	public float Sensor => m_sensor;

	public SingleCollection Plugs => m_plugs;

	public StringCollection PlugsStr => m_plugsStr;

	public AmpsUnits PlugUnit => m_plugUnit;

	public ISSTLTM LongTime => m_longTime;

	public ISSTSTMGRD ShortTime => m_shortTime;

	public ISSTINSTN Instantaneous => m_instantaneous;

	public ISSTSTMGRD Ground => m_ground;

	public unsafe CManagedLibAccTripSS()
		: base()
	{
		// Guard for partial construction: an exception before the last assignment leaves it false,
		// and the finally block then runs base.Dispose(true) on the half-built object.
		bool constructed = false;
		try
		{
			m_libAccTripSS = null;
			m_tripID = "";
			m_sensor = -1f;
			m_plugs = null;
			m_plugsStr = null;
			m_plugUnit = AmpsUnits.NotDefined;
			m_longTime = null;
			m_shortTime = null;
			m_instantaneous = null;
			m_ground = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	private unsafe void ReleaseNativeTrip()
	{
		// The native destructor must run before Delete frees the memory; the field is nulled
		// afterwards so a second call skips both steps.
		LibAccTripSS* ptr = m_libAccTripSS;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripSS(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripSS = null;
		}
	}

	/// <summary>
	/// Lazily builds the single cached instance: the managed wrapper is created first, then native
	/// memory is requested and constructed in place.
	/// </summary>
	public static unsafe CManagedLibAccTripSS Instance()
	{
		if (s_managedTripSS == null)
		{
			s_managedTripSS = new CManagedLibAccTripSS();
			LibAccTripSS* memory = (LibAccTripSS*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripSS* trip;
			try
			{
				// If New returns null, the wrapper is still cached with a null native pointer, and
				// later calls return it unchanged.
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripSS(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				// constructed is still false here only when ConstructLibAccTripSS throws; the raw
				// block is freed and the exception propagates, while s_managedTripSS is already
				// set and its pointer is still null.
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			// The pointer is attached only after construction has finished, so the wrapper never
			// holds a half-constructed native object.
			s_managedTripSS.m_libAccTripSS = trip;
		}
		return s_managedTripSS;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsLibEntryExist()
	{
		// Both this and LastLibAccResult only expose base-class fields; nothing is computed here.
		return m_LibEntryExist;
	}

	public LibAccResult LastLibAccResult()
	{
		return m_LastAccResult;
	}

	/// <summary>
	/// A_ true frees the native trip and then runs base cleanup in finally, so that cleanup happens
	/// even if the native destructor throws. A_ false runs only the base cleanup and leaves the
	/// native trip alone.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_)
	{
		if (A_)
		{
			try
			{
				ReleaseNativeTrip();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
/// <summary>
/// Separate singleton subclass with its own static field, so it builds and owns a second native
/// trip apart from the base Instance.
/// </summary>
public class CSingleTonManagedLibAccTripSS : CManagedLibAccTripSS
{
	private static CSingleTonManagedLibAccTripSS s_singleTonManagedLibAccTripSS;

	public CSingleTonManagedLibAccTripSS()
	{
	}

	/// <summary>
	/// Hides the base Instance and repeats the allocate, construct and attach sequence; a null from
	/// New likewise leaves the cached instance with no native trip.
	/// </summary>
	public new static unsafe CSingleTonManagedLibAccTripSS Instance()
	{
		if (s_singleTonManagedLibAccTripSS == null)
		{
			s_singleTonManagedLibAccTripSS = new CSingleTonManagedLibAccTripSS();
			LibAccTripSS* memory = (LibAccTripSS*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripSS* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripSS(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			s_singleTonManagedLibAccTripSS.m_libAccTripSS = trip;
		}
		return s_singleTonManagedLibAccTripSS;
	}
}
/// <summary>
/// EM long-time view: it exposes pickups and band labels only, and the inherited band type, range
/// and numeric bands are held but have no getters here.
/// </summary>
internal class CEMLTM : CSSTLTSTGRD, IEMLTM
{
	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual StringCollection BandsLabelList => bandsLabel;
}
/// <summary>
/// Like CEMLTM, but it also exposes the band type and range; numeric band values and pickup
/// tolerances have no getters.
/// </summary>
internal class CEMSTM : CSSTLTSTGRD, IEMSTM
{
	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual DiscreteContinuous BandType => bandType;

	public virtual IStep BandsRange => bandsRange;

	public virtual StringCollection BandsLabelList => bandsLabel;
}
/// <summary>
/// Pickup-only view for the EM instantaneous group, without tolerance getters.
/// </summary>
internal class CEMINSTN : CSSTPkup, IEMINSTN
{
	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual MultiplierType PkupMultiplier => pkupMultiplier;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;
}
public partial class CManagedLibAccTripEM : CManagedLibAcc
{
	/// <summary>
	/// Native EM trip owned by this wrapper; ReleaseNativeTrip destroys and frees it on
	/// Dispose(true).
	/// </summary>
	public unsafe LibAccTripEM* m_libAccTripEM;

	public string m_tripID;

	public float m_amp;

	public IEMLTM m_longTime;

	public IEMSTM m_shortTime;

	public IEMINSTN m_instantaneous;

	public string mfr
	{
		get
		{
			return m_mfr;
		}
		set
		{
			m_mfr = value;
		}
	}

	public string model
	{
		get
		{
			return m_model;
		}
		set
		{
			m_model = value;
		}
	}

	public string EMID
	{
		get
		{
			return m_tripID;
		}
		set
		{
			m_tripID = value;
		}
	}

	/// <summary>
	/// Reads -1 until m_amp is assigned.
	/// </summary>
	public float Amp => m_amp;

	public IEMLTM LongTime => m_longTime;

	public IEMSTM ShortTime => m_shortTime;

	public IEMINSTN Instantaneous => m_instantaneous;

	public unsafe CManagedLibAccTripEM()
		: base()
	{
		bool constructed = false;
		try
		{
			m_libAccTripEM = null;
			m_tripID = "";
			m_amp = -1f;
			m_longTime = null;
			m_shortTime = null;
			m_instantaneous = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	private unsafe void ReleaseNativeTrip()
	{
		LibAccTripEM* ptr = m_libAccTripEM;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripEM(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripEM = null;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsLibEntryExist()
	{
		return m_LibEntryExist;
	}

	public LibAccResult LastLibAccResult()
	{
		return m_LastAccResult;
	}

	/// <summary>
	/// Same contract as the SS wrapper: the native trip is freed only on the disposing path, and
	/// finally makes sure the base cleanup runs.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_)
	{
		if (A_)
		{
			try
			{
				ReleaseNativeTrip();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
/// <summary>
/// CManagedLibAccTripEM has no static Instance, so this class holds the only cached EM wrapper and
/// its Instance needs no new modifier.
/// </summary>
public class CSingleTonManagedLibAccTripEM : CManagedLibAccTripEM
{
	private static CSingleTonManagedLibAccTripEM s_singleTonManagedLibAccTripEM;

	public CSingleTonManagedLibAccTripEM()
	{
	}

	public static unsafe CSingleTonManagedLibAccTripEM Instance()
	{
		if (s_singleTonManagedLibAccTripEM == null)
		{
			s_singleTonManagedLibAccTripEM = new CSingleTonManagedLibAccTripEM();
			LibAccTripEM* memory = (LibAccTripEM*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripEM* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripEM(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			s_singleTonManagedLibAccTripEM.m_libAccTripEM = trip;
		}
		return s_singleTonManagedLibAccTripEM;
	}
}
internal class CMCPINSTN : CSSTPkup, IMCPINSTN
{
	/// <summary>
	/// Defaults to false; the constructor does not set it.
	/// </summary>
	public bool limiter;

	public SingleCollection pkupsPercentTolMaxList;

	public SingleCollection pkupsPercentTolMinList;

	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual bool Limiter
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return limiter;
		}
	}

	public virtual DiscreteContinuous PkupType => pkupType;

	public virtual IStep PkupsRange => pkupsRange;

	public virtual SingleCollection PkupsNumList => pkupsNum;

	public virtual StringCollection PkupsLabelList => pkupsLabel;

	public virtual SingleCollection PkupsPercentTolMaxList => pkupsPercentTolMaxList;

	public virtual SingleCollection PkupsPercentTolMinList => pkupsPercentTolMinList;

	public CMCPINSTN()
	{
		// The percent tolerance lists start empty alongside the base pickup collections. This view
		// exposes no PkupMultiplier and no absolute tolerance lists.
		pkupsPercentTolMaxList = new SingleCollection();
		pkupsPercentTolMinList = new SingleCollection();
	}
}
public partial class CManagedLibAccTripMCP : CManagedLibAcc
{
	public unsafe LibAccTripMCP* m_libAccTripMCP;

	public string m_tripID;

	public float m_amp;

	/// <summary>
	/// This trip type has only an instantaneous group, unlike the four groups of the SS wrapper.
	/// </summary>
	public IMCPINSTN m_instantaneous;

	private static CManagedLibAccTripMCP s_managedTripMCP;

	public string mfr
	{
		get
		{
			return m_mfr;
		}
		set
		{
			m_mfr = value;
		}
	}

	public string model
	{
		get
		{
			return m_model;
		}
		set
		{
			m_model = value;
		}
	}

	public string MCPID
	{
		get
		{
			return m_tripID;
		}
		set
		{
			m_tripID = value;
		}
	}

	public float Amp => m_amp;

	public IMCPINSTN Instantaneous => m_instantaneous;

	public unsafe CManagedLibAccTripMCP()
		: base()
	{
		bool constructed = false;
		try
		{
			m_libAccTripMCP = null;
			m_tripID = "";
			m_amp = -1f;
			m_instantaneous = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	private unsafe void ReleaseNativeTrip()
	{
		LibAccTripMCP* ptr = m_libAccTripMCP;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripMCP(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripMCP = null;
		}
	}

	/// <summary>
	/// Same lazy allocate and construct sequence as the SS Instance, cached in s_managedTripMCP; if
	/// construction throws, the block is freed and the cached wrapper keeps a null pointer.
	/// </summary>
	public static unsafe CManagedLibAccTripMCP Instance()
	{
		if (s_managedTripMCP == null)
		{
			s_managedTripMCP = new CManagedLibAccTripMCP();
			LibAccTripMCP* memory = (LibAccTripMCP*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripMCP* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripMCP(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			s_managedTripMCP.m_libAccTripMCP = trip;
		}
		return s_managedTripMCP;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsLibEntryExist()
	{
		return m_LibEntryExist;
	}

	public LibAccResult LastLibAccResult()
	{
		return m_LastAccResult;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_)
	{
		if (A_)
		{
			try
			{
				ReleaseNativeTrip();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
}
public class CSingleTonManagedLibAccTripMCP : CManagedLibAccTripMCP
{
	private static CSingleTonManagedLibAccTripMCP s_singleTonManagedLibAccTripMCP;

	public CSingleTonManagedLibAccTripMCP()
	{
	}

	/// <summary>
	/// Hides the base Instance and uses its own cache, so it owns a native MCP trip distinct from
	/// the one CManagedLibAccTripMCP.Instance creates.
	/// </summary>
	public new static unsafe CSingleTonManagedLibAccTripMCP Instance()
	{
		if (s_singleTonManagedLibAccTripMCP == null)
		{
			s_singleTonManagedLibAccTripMCP = new CSingleTonManagedLibAccTripMCP();
			LibAccTripMCP* memory = (LibAccTripMCP*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripMCP* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripMCP(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			s_singleTonManagedLibAccTripMCP.m_libAccTripMCP = trip;
		}
		return s_singleTonManagedLibAccTripMCP;
	}
}
public partial class CManagedLibAccLVCBR : CManagedLibAcc
{
	protected unsafe LibAccTripLVCBR* m_libAccTripLVCBR;

	protected unsafe LibAccTripSS* m_libAccTripSS;

	protected LVCBType m_type;

	protected string m_maxkv;

	protected string m_pole;

	protected string m_size;

	protected IModelInfo m_modelInfo;

	/// <summary>
	/// Native CLvcbSCData owned by this wrapper, released together with the trip on both dispose
	/// paths.
	/// </summary>
	protected unsafe CLvcbSCData* m_lvcbSCData;

	protected bool m_Fused;

	public Standard standard
	{
		get
		{
			return m_standard;
		}
		set
		{
			m_standard = value;
		}
	}

	public ACDC acdc
	{
		get
		{
			return m_acdc;
		}
		set
		{
			m_acdc = value;
		}
	}

	public LVCBType type
	{
		get
		{
			return m_type;
		}
		set
		{
			m_type = value;
		}
	}

	public string mfr
	{
		get
		{
			return m_mfr;
		}
		set
		{
			m_mfr = value;
		}
	}

	public string model
	{
		get
		{
			return m_model;
		}
		set
		{
			m_model = value;
		}
	}

	public string maxkv
	{
		get
		{
			return m_maxkv;
		}
		set
		{
			m_maxkv = value;
		}
	}

	public string pole
	{
		get
		{
			return m_pole;
		}
		set
		{
			m_pole = value;
		}
	}

	public string size
	{
		get
		{
			return m_size;
		}
		set
		{
			m_size = value;
		}
	}

	public IModelInfo ModelInfo => m_modelInfo;

	public bool Fused
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_Fused;
		}
	}

	public unsafe CManagedLibAccLVCBR()
		: base()
	{
		bool constructed = false;
		try
		{
			// m_type is not assigned here, so it keeps its enum's zero value until the type setter
			// runs.
			m_libAccTripLVCBR = null;
			m_maxkv = "";
			m_pole = "";
			m_size = "";
			m_modelInfo = null;
			m_lvcbSCData = null;
			m_Fused = false;
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	/// <summary>
	/// Destructs and frees the trip first and then the CLvcbSCData block, nulling each pointer so a
	/// repeated call is a no-op; ReleaseNativeFinalizing does the same steps.
	/// </summary>
	private unsafe void ReleaseNativeDisposing()
	{
		LibAccTripLVCBR* ptr = m_libAccTripLVCBR;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripLVCBR(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripLVCBR = null;
		}
		CLvcbSCData* ptr3 = m_lvcbSCData;
		if (ptr3 != null)
		{
			NativeLib.DestructLvcbSCData(ptr3);
			NativeLib.Delete(ptr3);
			m_lvcbSCData = null;
		}
	}

	private unsafe void ReleaseNativeFinalizing()
	{
		LibAccTripLVCBR* ptr = m_libAccTripLVCBR;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripLVCBR(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripLVCBR = null;
		}
		CLvcbSCData* ptr3 = m_lvcbSCData;
		if (ptr3 != null)
		{
			NativeLib.DestructLvcbSCData(ptr3);
			NativeLib.Delete(ptr3);
			m_lvcbSCData = null;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsLibEntryExist()
	{
		return m_LibEntryExist;
	}

	public LibAccResult LastLibAccResult()
	{
		return m_LastAccResult;
	}

	/// <summary>
	/// Unlike the trip wrappers above, both branches release native memory before the base cleanup,
	/// and each branch puts that cleanup in a finally block.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_)
	{
		if (A_)
		{
			try
			{
				ReleaseNativeDisposing();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				ReleaseNativeFinalizing();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
public class CSingleTonManagedLibAccLVCBR : CManagedLibAccLVCBR
{
	private static CSingleTonManagedLibAccLVCBR s_singleTonManagedLibAccLVCBR;

	public CSingleTonManagedLibAccLVCBR()
	{
	}

	/// <summary>
	/// Attaches only the LVCBR trip; m_lvcbSCData stays null in this method, so Dispose has nothing
	/// to free there unless it is set elsewhere.
	/// </summary>
	public static unsafe CSingleTonManagedLibAccLVCBR Instance()
	{
		if (s_singleTonManagedLibAccLVCBR == null)
		{
			s_singleTonManagedLibAccLVCBR = new CSingleTonManagedLibAccLVCBR();
			LibAccTripLVCBR* memory = (LibAccTripLVCBR*)NativeLib.New(244u);
			bool constructed = false;
			LibAccTripLVCBR* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripLVCBR(memory);
					constructed = true;
				}
				else
				{
					trip = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
				{
					NativeLib.Delete(memory);
				}
			}
			s_singleTonManagedLibAccLVCBR.m_libAccTripLVCBR = trip;
		}
		return s_singleTonManagedLibAccLVCBR;
	}
}
