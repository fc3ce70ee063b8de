/*
 * Wraps a native TM trip record. CTMMagnetic holds the magnetic trip settings as public fields
 * behind read-only getters. CManagedLibAccTripTM owns the native LibAccTripTM pointer together
 * with managed thermal and magnetic views. CSingleTonManagedLibAccTripTM.Instance lazily creates
 * one wrapper, then allocates, constructs and attaches the native object, and Dispose(true) later
 * destroys and frees it.
 */
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace DraleLix;
/// <summary>
/// Getters return the public fields directly, so collection objects are shared with callers rather
/// than copied.
/// </summary>
internal class CTMMagnetic : ITMMagnetic
{
	public bool avail;

	public FixedAdjustType magType;

	public CRange tripsRange;

	public StringCollection tripsStr;

	public SingleCollection tripsNum;

	public StringCollection tripsLabel;

	public virtual bool Avail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return avail;
		}
	}

	public virtual FixedAdjustType MagType => magType;

	public virtual IRange TripsRange => tripsRange;

	public virtual StringCollection TripsStrList => tripsStr;

	public virtual SingleCollection TripsNumList => tripsNum;

	public virtual StringCollection TripsLabelList => tripsLabel;

	public CTMMagnetic()
	{
		// All collections start empty and magType starts as FIXED, so an unpopulated instance
		// reads as unavailable with no trips.
		avail = false;
		magType = FixedAdjustType.FIXED;
		tripsRange = new CRange();
		tripsStr = new StringCollection();
		tripsNum = new SingleCollection();
		tripsLabel = new StringCollection();
	}
}
public partial class CManagedLibAccTripTM : CManagedLibAcc
{
	/// <summary>
	/// Freed by ReleaseNativeTrip, which nulls it so repeated disposal does nothing.
	/// </summary>
	public unsafe LibAccTripTM* m_libAccTripTM;

	public string m_tripID;

	public float m_amp;

	public AmpsUnits m_ampsUnit;

	public ITMThermal m_thermal;

	public ITMMagnetic m_magnetic;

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

	public string TMID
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

	public AmpsUnits AmpsUnit => m_ampsUnit;

	public ITMThermal Thermal => m_thermal;

	public ITMMagnetic Magnetic => m_magnetic;

	public unsafe CManagedLibAccTripTM()
		: base()
	{
		bool constructed = false;
		try
		{
			m_libAccTripTM = null;
			m_tripID = "";
			// Amp reads -1 and AmpsUnit reads NotDefined until these fields are assigned.
			m_amp = -1f;
			m_ampsUnit = AmpsUnits.NotDefined;
			m_thermal = null;
			m_magnetic = null;
			constructed = true;
		}
		finally
		{
			// constructed is still false only if an assignment above threw; the base part is then
			// disposed at once, since the caller never receives a reference to dispose.
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	private unsafe void ReleaseNativeTrip()
	{
		LibAccTripTM* ptr = m_libAccTripTM;
		if (ptr != null)
		{
			NativeLib.DestructLibAccTripTM(ptr);
			NativeLib.Delete(ptr);
			m_libAccTripTM = null;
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
	/// Only the disposing path frees the native trip; the finalizer path runs the base cleanup
	/// alone.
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
public class CSingleTonManagedLibAccTripTM : CManagedLibAccTripTM
{
	private static CSingleTonManagedLibAccTripTM s_singleTonManagedLibAccTripTM;

	public CSingleTonManagedLibAccTripTM()
	{
	}

	/// <summary>
	/// CManagedLibAccTripTM has no static Instance, so this cache holds the only wrapper built
	/// here. A null from New leaves it cached with a null pointer, and if construction throws, the
	/// block is freed and the exception propagates.
	/// </summary>
	public static unsafe CSingleTonManagedLibAccTripTM Instance()
	{
		if (s_singleTonManagedLibAccTripTM == null)
		{
			s_singleTonManagedLibAccTripTM = new CSingleTonManagedLibAccTripTM();
			LibAccTripTM* memory = (LibAccTripTM*)NativeLib.New(48u);
			bool constructed = false;
			LibAccTripTM* trip;
			try
			{
				if (memory != null)
				{
					trip = NativeLib.ConstructLibAccTripTM(memory);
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
			s_singleTonManagedLibAccTripTM.m_libAccTripTM = trip;
		}
		return s_singleTonManagedLibAccTripTM;
	}
}
