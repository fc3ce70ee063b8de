using System;
using System.Collections;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A pickup of an electromechanical trip: a current setting, free within a range or picked
	/// from discrete values, drawn as a lower and an upper pickup line at the tolerance limits
	/// of the setting. The owner is told through Notify when the setting changes.
	/// </summary>
	public abstract class PickupElementBase : EmTripElement
	{
		protected CurveElement2 UpperCurve;
		protected CurveElement2 LowerCurve;
		protected VoidHandler m_Notify;
		protected IFloatSetting[] m_Range;
		protected float m_PickupCurrent = CGraphElement.UnknownValue;
		protected string m_PickupCurrentName = string.Empty;
		protected float m_MinimumPickupCurrent = CGraphElement.UnknownValue;
		protected float m_MaximumPickupCurrent = CGraphElement.UnknownValue;

		internal PickupElementBase(ElectroMechanicalTrip ParentEM, VoidHandler Notify)
			: base(ParentEM)
		{
			m_Notify = Notify;
			InitializeCurves();
		}

		internal void CopyFromPickup(PickupElementBase Other)
		{
			CopyFromTrip(Other);
			m_Range = Other.m_Range;
			m_PickupCurrent = Other.m_PickupCurrent;
			m_PickupCurrentName = Other.m_PickupCurrentName;
			m_MinimumPickupCurrent = Other.m_MinimumPickupCurrent;
			m_MaximumPickupCurrent = Other.m_MaximumPickupCurrent;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is PickupElementBase)
			{
				CopyFromPickup((PickupElementBase)Other);
				return;
			}
			base.Copy(Other);
		}

		/// <summary>Builds the two pickup lines; both hang on the primary size handle.</summary>
		internal virtual void InitializeCurves()
		{
			UpperCurve = new AdjustableOverloadUnit(GetPrimarySizeHandle(), this);
			LowerCurve = new AdjustableOverloadUnit(GetPrimarySizeHandle(), this);
		}

		internal CompositeGraphElement GetPrimarySizeHandle()
		{
			return OwnerEm;
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return LowerCurve; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return UpperCurve; }
		}

		/// <summary>The setting, in multiples of the element's multiplier.</summary>
		internal float PickupCurrent
		{
			get { return m_PickupCurrent; }
			set
			{
				m_PickupCurrent = value;
				m_PickupCurrentName = NameOf(value);
				Changed();
			}
		}

		internal float ShortTimePickupCurrent
		{
			get { return PickupCurrent; }
			set { PickupCurrent = value; }
		}

		internal float InstantaneousCurrent
		{
			get { return PickupCurrent; }
			set { PickupCurrent = value; }
		}

		/// <summary>Sets the value while dragging: the curves follow, the owner is not told.</summary>
		internal void SetPickupCurrent(float Value)
		{
			m_PickupCurrent = Value;
			m_PickupCurrentName = NameOf(Value);
			OwnerEm.CalculateDataPoints(OwnerEm.StdOffset, true);
		}

		internal void SetShortTimePickupCurrent(float Value)
		{
			SetPickupCurrent(Value);
		}

		internal void SetInstantaneousCurrent(float Value)
		{
			SetPickupCurrent(Value);
		}

		/// <summary>The discrete setting by name; an unknown name leaves the setting as it is.</summary>
		internal string PickupCurrentName
		{
			get { return m_PickupCurrentName; }
			set
			{
				IFloatSetting setting = Find(value);
				if (null != setting)
				{
					m_PickupCurrentName = setting.Name;
					m_PickupCurrent = setting.NominalValue;
					Changed();
				}
			}
		}

		internal float MinimumPickupCurrent
		{
			get { return m_MinimumPickupCurrent; }
			set { m_MinimumPickupCurrent = value; }
		}

		internal float MaximumPickupCurrent
		{
			get { return m_MaximumPickupCurrent; }
			set { m_MaximumPickupCurrent = value; }
		}

		/// <summary>The valid settings: several discrete values, or one continuous range.</summary>
		internal void SetRange(IFloatSetting[] Values)
		{
			m_Range = Values;
			if (null != Values && 0 < Values.Length)
			{
				if (DiscreteSelection)
				{
					m_MinimumPickupCurrent = Values[0].NominalValue;
					m_MaximumPickupCurrent = Values[Values.Length - 1].NominalValue;
				}
				else
				{
					m_MinimumPickupCurrent = Values[0].MinimumValue;
					m_MaximumPickupCurrent = Values[0].MaximumValue;
				}
			}
		}

		internal override bool DiscreteSelection
		{
			get
			{
				return null != m_Range && 0 < m_Range.Length
					&& !(1 == m_Range.Length && m_Range[0].MinimumValue < m_Range[0].MaximumValue);
			}
		}

		internal override bool ValidRange
		{
			get
			{
				if (DiscreteSelection)
				{
					return null != Find(m_PickupCurrentName) || null != FindValue(m_PickupCurrent);
				}
				return CMathLib.ValidLogFloat(m_PickupCurrent)
					&& (!CMathLib.ValidLogFloat(m_MinimumPickupCurrent) || CMathLib.FloatGE(m_PickupCurrent, m_MinimumPickupCurrent))
					&& (!CMathLib.ValidLogFloat(m_MaximumPickupCurrent) || CMathLib.FloatLE(m_PickupCurrent, m_MaximumPickupCurrent));
			}
		}

		/// <summary>
		/// Matches the setting to the valid ones: a discrete setting takes the entry of its name,
		/// else of its value. False when nothing matches.
		/// </summary>
		internal bool MatchPickup()
		{
			if (!DiscreteSelection)
			{
				return ValidRange;
			}
			IFloatSetting setting = Find(m_PickupCurrentName) ?? FindValue(m_PickupCurrent);
			if (null == setting)
			{
				return false;
			}
			m_PickupCurrentName = setting.Name;
			m_PickupCurrent = setting.NominalValue;
			return true;
		}

		/// <summary>The pickup on the plot: its current in amps at the top of the pickup line.</summary>
		internal PointF PickupPoint
		{
			get
			{
				PointF[] points = (null == UpperCurve) ? null : UpperCurve.DataPoints;
				float y = (null != points && 0 < points.Length) ? points[0].Y : GetYAxisMaxValue();
				return new PointF(m_PickupCurrent * ScaleFactor, y);
			}
		}

		/// <summary>The pickup in amps, the current a protected cable must carry.</summary>
		internal float CableInom
		{
			get { return CMathLib.ValidLogFloat(m_PickupCurrent) ? m_PickupCurrent * ScaleFactor : CGraphElement.UnknownValue; }
		}

		internal override Point CalculateSizeHandleLocation()
		{
			return LongTimeCurveElement.AverageHandle(LowerCurve, UpperCurve);
		}

		/// <summary>The lines stand at the tolerance limits of the setting.</summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			IFloatSetting setting = FindValue(m_PickupCurrent);
			if (null == setting && null != m_Range && 1 == m_Range.Length)
			{
				setting = m_Range[0];
			}
			LowerCurve.CurrentValue = (null == setting) ? m_PickupCurrent : setting.GetMinimumValue(m_PickupCurrent);
			UpperCurve.CurrentValue = (null == setting) ? m_PickupCurrent : setting.GetMaximumValue(m_PickupCurrent);
		}

		protected void Changed()
		{
			if (null != m_Notify)
			{
				m_Notify();
			}
		}

		private string NameOf(float Value)
		{
			IFloatSetting setting = DiscreteSelection ? FindValue(Value) : null;
			return (null == setting) ? string.Empty : setting.Name;
		}

		private IFloatSetting Find(string Name)
		{
			if (null != m_Range && !string.IsNullOrEmpty(Name))
			{
				foreach (IFloatSetting setting in m_Range)
				{
					if (setting.Name == Name)
					{
						return setting;
					}
				}
			}
			return null;
		}

		private IFloatSetting FindValue(float Value)
		{
			if (null != m_Range)
			{
				foreach (IFloatSetting setting in m_Range)
				{
					if (CMathLib.FloatEqual(setting.NominalValue, Value))
					{
						return setting;
					}
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The long time region of an electromechanical trip: minimum and maximum curves, a pickup
	/// setting and a band; a band that brings its own points replaces the curves.
	/// </summary>
	public class LongTimeCurveElement : TripCurveElement2
	{
		protected IDiscreteSetting[] m_PickupRange;
		protected IPointSetting[] m_Bands;
		protected float m_PickupCurrent = CGraphElement.UnknownValue;
		protected string m_PickupCurrentName = string.Empty;
		protected float m_Band = CGraphElement.UnknownValue;
		protected string m_BandName = string.Empty;

		internal LongTimeCurveElement(ElectroMechanicalTrip ParentEM)
			: base(ParentEM)
		{
		}

		internal override void Copy(CGraphElement Other)
		{
			base.Copy(Other);
			LongTimeCurveElement other = Other as LongTimeCurveElement;
			if (null != other)
			{
				m_PickupRange = other.m_PickupRange;
				m_Bands = other.m_Bands;
				m_PickupCurrent = other.m_PickupCurrent;
				m_PickupCurrentName = other.m_PickupCurrentName;
				m_Band = other.m_Band;
				m_BandName = other.m_BandName;
			}
		}

		internal float LongTimePickupCurrent
		{
			get { return m_PickupCurrent; }
			set
			{
				SetLongTimePickupCurrent(value);
				OwnerEm.LongTimePickupChanged();
			}
		}

		internal void SetLongTimePickupCurrent(float Value)
		{
			m_PickupCurrent = Value;
			m_PickupCurrentName = PickupName(Value);
		}

		/// <summary>The discrete pickup by name; an unknown name leaves the setting as it is.</summary>
		internal string LongTimePickupCurrentName
		{
			get { return m_PickupCurrentName; }
			set
			{
				float value1;
				if (FindPickup(value, out value1))
				{
					m_PickupCurrentName = value;
					m_PickupCurrent = value1;
					OwnerEm.LongTimePickupChanged();
				}
			}
		}

		internal void SetPickupRange(IDiscreteSetting[] Values)
		{
			m_PickupRange = Values;
		}

		internal float LongTimeBand
		{
			get { return m_Band; }
			set
			{
				SetLongTimeBand(value);
				OwnerEm.LongTimeBandChanged();
			}
		}

		internal void SetLongTimeBand(float Value)
		{
			m_Band = Value;
			IPointSetting band = FindBand(m_Bands, null, Value);
			m_BandName = (null == band) ? string.Empty : band.Name;
			ApplyBand(band);
		}

		internal string LongTimeBandName
		{
			get { return m_BandName; }
			set
			{
				IPointSetting band = FindBand(m_Bands, value, CGraphElement.UnknownValue);
				if (null != band)
				{
					m_BandName = band.Name;
					m_Band = band.Value;
					ApplyBand(band);
					OwnerEm.LongTimeBandChanged();
				}
			}
		}

		internal void SetBand(IPointSetting[] Values)
		{
			m_Bands = Values;
		}

		internal override bool DiscreteSelection
		{
			get { return null != m_Bands && 1 < m_Bands.Length; }
		}

		/// <summary>True when the pickup is one of the valid settings (or within the range).</summary>
		internal bool MatchLongTimePickup()
		{
			if (null == m_PickupRange || 0 == m_PickupRange.Length)
			{
				return true;
			}
			float value1;
			if (FindPickup(m_PickupCurrentName, out value1))
			{
				m_PickupCurrent = value1;
				return true;
			}
			foreach (IDiscreteSetting setting in m_PickupRange)
			{
				if (CMathLib.ValueInRange(m_PickupCurrent, setting.Minimum, setting.Maximum))
				{
					m_PickupCurrentName = PickupName(m_PickupCurrent);
					return true;
				}
			}
			return false;
		}

		/// <summary>True when the band is one of the valid bands (or there are none to match).</summary>
		internal bool MatchLongTimeBand()
		{
			if (null == m_Bands || 0 == m_Bands.Length)
			{
				return true;
			}
			IPointSetting band = FindBand(m_Bands, m_BandName, m_Band);
			if (null == band)
			{
				return false;
			}
			m_BandName = band.Name;
			m_Band = band.Value;
			return true;
		}

		internal float CableInom
		{
			get { return CMathLib.ValidLogFloat(m_PickupCurrent) ? m_PickupCurrent * ScaleFactor : CGraphElement.UnknownValue; }
		}

		/// <summary>The points the curve is edited at: the maximum curve as plotted.</summary>
		internal PointF[] Points
		{
			get
			{
				PointF[] points = (null == MaxCurve) ? null : MaxCurve.DataPoints;
				return points ?? new PointF[0];
			}
		}

		internal Point GetAverageSizeHandle()
		{
			return AverageHandle(MinCurve, MaxCurve);
		}

		/// <summary>The handle midway between the first points of the two curves.</summary>
		internal Point GetAverageFirstPointHandle()
		{
			PointF[] min = (null == MinCurve) ? null : MinCurve.DataPoints;
			PointF[] max = (null == MaxCurve) ? null : MaxCurve.DataPoints;
			if (null == min || null == max || 0 == min.Length || 0 == max.Length)
			{
				return GetAverageSizeHandle();
			}
			PointF middle = CMathLib.AverageLog(new PointF[] { min[0], max[0] });
			return new Point((int)Math.Round(XAxis.ToFormPoint(middle.X, PhaseBaseVoltage)) + StdOffset.Width,
				(int)Math.Round(YAxis.ConvertToForm(middle.Y)) + StdOffset.Height);
		}

		private void ApplyBand(IPointSetting Band)
		{
			if (null != Band && null != Band.MinimumValues && null != Band.MaximumValues
				&& 0 < Band.MinimumValues.Length && 0 < Band.MaximumValues.Length)
			{
				SetMinimumPoints(Band.MinimumValues);
				SetMaximumPoints(Band.MaximumValues);
			}
		}

		private string PickupName(float Value)
		{
			if (null != m_PickupRange)
			{
				foreach (IDiscreteSetting setting in m_PickupRange)
				{
					if (null == setting.Values || null == setting.Names)
					{
						continue;
					}
					for (int i = 0; i < setting.Values.Length && i < setting.Names.Length; i++)
					{
						if (CMathLib.FloatEqual(setting.Values[i], Value))
						{
							return setting.Names[i];
						}
					}
				}
			}
			return string.Empty;
		}

		private bool FindPickup(string Name, out float Value)
		{
			Value = CGraphElement.UnknownValue;
			if (null != m_PickupRange && !string.IsNullOrEmpty(Name))
			{
				foreach (IDiscreteSetting setting in m_PickupRange)
				{
					if (null == setting.Values || null == setting.Names)
					{
						continue;
					}
					int index = Array.IndexOf(setting.Names, Name);
					if (0 <= index && index < setting.Values.Length)
					{
						Value = setting.Values[index];
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>The band of the name, else of the value; null when none.</summary>
		internal static IPointSetting FindBand(IPointSetting[] Bands, string Name, float Value)
		{
			if (null == Bands)
			{
				return null;
			}
			foreach (IPointSetting band in Bands)
			{
				if (!string.IsNullOrEmpty(Name) && band.Name == Name)
				{
					return band;
				}
			}
			foreach (IPointSetting band in Bands)
			{
				if (CMathLib.FloatEqual(band.Value, Value))
				{
					return band;
				}
			}
			return null;
		}

		/// <summary>Midway between the size handles of two curves, or the one that has a handle.</summary>
		internal static Point AverageHandle(CGraphElement First, CGraphElement Second)
		{
			Point first = (null == First) ? Point.Empty : First.CalculateSizeHandleLocation();
			Point second = (null == Second) ? Point.Empty : Second.CalculateSizeHandleLocation();
			return CMathLib.AverageNotEmpty(first, second);
		}
	}

	/// <summary>
	/// The short time region of an electromechanical trip: minimum and maximum curves from the
	/// short time pickup, whose points come with the selected band.
	/// </summary>
	public class ShortTimeCurveElement : TripCurveElement2
	{
		protected ShortTimePickupElement m_Pickup;
		protected IPointSetting[] m_Bands;
		protected float m_Band = CGraphElement.UnknownValue;
		protected string m_BandName = string.Empty;

		internal ShortTimeCurveElement(ElectroMechanicalTrip ParentEM, ShortTimePickupElement Pickup)
			: base(ParentEM)
		{
			m_Pickup = Pickup;
		}

		internal override void InitializeCurves()
		{
			MinCurve = new TccCurve(GetOwnerEm(), this);
			MaxCurve = new TccCurve(GetOwnerEm(), this);
		}

		internal override void Copy(CGraphElement Other)
		{
			base.Copy(Other);
			ShortTimeCurveElement other = Other as ShortTimeCurveElement;
			if (null != other)
			{
				m_Bands = other.m_Bands;
				m_Band = other.m_Band;
				m_BandName = other.m_BandName;
			}
		}

		internal float ShortTimeBand
		{
			get { return m_Band; }
			set
			{
				SetShortTimeBand(value);
				OwnerEm.ShortTimeBandChanged();
			}
		}

		internal void SetShortTimeBand(float Value)
		{
			m_Band = Value;
			IPointSetting band = LongTimeCurveElement.FindBand(m_Bands, null, Value);
			m_BandName = (null == band) ? string.Empty : band.Name;
			ApplyBand(band);
		}

		internal string ShortTimeBandName
		{
			get { return m_BandName; }
			set
			{
				IPointSetting band = LongTimeCurveElement.FindBand(m_Bands, value, CGraphElement.UnknownValue);
				if (null != band)
				{
					m_BandName = band.Name;
					m_Band = band.Value;
					ApplyBand(band);
					OwnerEm.ShortTimeBandChanged();
				}
			}
		}

		internal void SetBand(IPointSetting[] Values)
		{
			m_Bands = Values;
		}

		internal override bool DiscreteSelection
		{
			get { return null != m_Bands && 1 < m_Bands.Length; }
		}

		internal bool MatchShortTimeBand()
		{
			if (null == m_Bands || 0 == m_Bands.Length)
			{
				return true;
			}
			IPointSetting band = LongTimeCurveElement.FindBand(m_Bands, m_BandName, m_Band);
			if (null == band)
			{
				return false;
			}
			m_BandName = band.Name;
			m_Band = band.Value;
			ApplyBand(band);
			return true;
		}

		internal PointF[] Points
		{
			get
			{
				PointF[] points = (null == MaxCurve) ? null : MaxCurve.DataPoints;
				return points ?? new PointF[0];
			}
		}

		internal Point GetAverageSizeHandle()
		{
			return LongTimeCurveElement.AverageHandle(MinCurve, MaxCurve);
		}

		private void ApplyBand(IPointSetting Band)
		{
			if (null != Band && null != Band.MinimumValues && null != Band.MaximumValues
				&& 0 < Band.MinimumValues.Length && 0 < Band.MaximumValues.Length)
			{
				SetMinimumPoints(Band.MinimumValues);
				SetMaximumPoints(Band.MaximumValues);
			}
		}
	}

	/// <summary>
	/// The short time delay of an electromechanical trip: a horizontal band between the
	/// minimum and maximum clearing times of the selected delay.
	/// </summary>
	public class ShortTimeDelayElement : EmTripElement
	{
		protected AdjustableTripUnit m_MinimumDelay;
		protected AdjustableTripUnit m_MaximumDelay;
		protected VoidHandler m_Notify;
		protected IFloatSetting[] m_Delays;
		protected float m_Delay = CGraphElement.UnknownValue;
		protected string m_DelayName = string.Empty;

		internal ShortTimeDelayElement(ElectroMechanicalTrip ParentEM, VoidHandler Notify)
			: base(ParentEM)
		{
			m_Notify = Notify;
			m_MinimumDelay = new AdjustableTripUnit(ParentEM, this);
			m_MaximumDelay = new AdjustableTripUnit(ParentEM, this);
		}

		internal override void Copy(CGraphElement Other)
		{
			base.Copy(Other);
			ShortTimeDelayElement other = Other as ShortTimeDelayElement;
			if (null != other)
			{
				m_Delays = other.m_Delays;
				m_Delay = other.m_Delay;
				m_DelayName = other.m_DelayName;
			}
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumDelay; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumDelay; }
		}

		internal float ShortTimeHorizontalBand
		{
			get { return m_Delay; }
			set
			{
				SetShortTimeHorizontalBand(value);
				if (null != m_Notify)
				{
					m_Notify();
				}
			}
		}

		internal void SetShortTimeHorizontalBand(float Value)
		{
			m_Delay = Value;
			IFloatSetting delay = Find(null, Value);
			m_DelayName = (null == delay) ? string.Empty : delay.Name;
		}

		internal string ShortTimeHorizontalBandName
		{
			get { return m_DelayName; }
			set
			{
				IFloatSetting delay = Find(value, CGraphElement.UnknownValue);
				if (null != delay)
				{
					m_DelayName = delay.Name;
					m_Delay = delay.NominalValue;
					if (null != m_Notify)
					{
						m_Notify();
					}
				}
			}
		}

		internal void SetDelayRanges(IFloatSetting[] Values)
		{
			m_Delays = Values;
		}

		internal override bool DiscreteSelection
		{
			get { return null != m_Delays && 1 < m_Delays.Length; }
		}

		internal bool MatchShortTimeDelay()
		{
			if (null == m_Delays || 0 == m_Delays.Length)
			{
				return true;
			}
			IFloatSetting delay = Find(m_DelayName, m_Delay);
			if (null == delay)
			{
				return false;
			}
			m_DelayName = delay.Name;
			m_Delay = delay.NominalValue;
			return true;
		}

		/// <summary>The delay band at the left edge of the plot, where it is edited.</summary>
		internal PointF[] Points
		{
			get
			{
				PointF[] points = m_MaximumDelay.DataPoints;
				return points ?? new PointF[0];
			}
		}

		internal override Point CalculateSizeHandleLocation()
		{
			return LongTimeCurveElement.AverageHandle(m_MinimumDelay, m_MaximumDelay);
		}

		/// <summary>Two flat lines at the tolerance limits of the delay time.</summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			IFloatSetting delay = Find(m_DelayName, m_Delay);
			if (null == delay && null != m_Delays && 1 == m_Delays.Length)
			{
				delay = m_Delays[0];
			}
			float minimum = (null == delay) ? m_Delay : delay.GetMinimumValue(m_Delay);
			float maximum = (null == delay) ? m_Delay : delay.GetMaximumValue(m_Delay);
			m_MinimumDelay.SetData(MagneticDelayCurve.ClearingLine(new PointF(100.0f, minimum), 0.0f, ScaleFactor));
			m_MaximumDelay.SetData(MagneticDelayCurve.ClearingLine(new PointF(100.0f, maximum), 0.0f, ScaleFactor));
		}

		private IFloatSetting Find(string Name, float Value)
		{
			if (null == m_Delays)
			{
				return null;
			}
			foreach (IFloatSetting delay in m_Delays)
			{
				if (!string.IsNullOrEmpty(Name) && delay.Name == Name)
				{
					return delay;
				}
			}
			foreach (IFloatSetting delay in m_Delays)
			{
				if (CMathLib.FloatEqual(delay.NominalValue, Value))
				{
					return delay;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The instantaneous delay of an electromechanical trip: a clearing line through the maximum
	/// clearing time point with the given log-log slope.
	/// </summary>
	public class InstantaneousDelayElement : EmTripElement
	{
		protected CurveElement2 m_MinimumDelay;
		protected CurveElement2 m_MaximumDelay;
		protected PointF m_MaximumClearingTime = new PointF(100.0f, CGraphElement.UnknownValue);
		protected float m_Slope;

		internal InstantaneousDelayElement(ElectroMechanicalTrip ParentEM)
			: base(ParentEM)
		{
			m_MinimumDelay = new AdjustableTripUnit(ParentEM, this);
			m_MaximumDelay = new AdjustableTripUnit(ParentEM, this);
		}

		internal override void Copy(CGraphElement Other)
		{
			base.Copy(Other);
			InstantaneousDelayElement other = Other as InstantaneousDelayElement;
			if (null != other)
			{
				m_MaximumClearingTime = other.m_MaximumClearingTime;
				m_Slope = other.m_Slope;
			}
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumDelay; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumDelay; }
		}

		internal float Slope
		{
			get { return m_Slope; }
			set { m_Slope = value; }
		}

		/// <summary>Current (multiples) and time of the end point of the clearing line.</summary>
		internal PointF MaximumClearingTime
		{
			get { return m_MaximumClearingTime; }
			set { m_MaximumClearingTime = value; }
		}

		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			PointF[] points = MagneticDelayCurve.ClearingLine(m_MaximumClearingTime, m_Slope, ScaleFactor);
			m_MinimumDelay.SetData(points);
			m_MaximumDelay.SetData(points);
		}
	}

	/// <summary>
	/// Rounds the corner between a pickup and its delay: the inner and outer offsets are the
	/// radii of the minimum and maximum smoothing curves.
	/// </summary>
	public abstract class SmoothingElementBase : TripCurvePair
	{
		protected CompositeGraphElement m_Owner;
		protected TripCurvePair m_Pickup;
		protected TripCurvePair m_Delay;
		protected CurveElement2 m_MinimumSmoothing;
		protected CurveElement2 m_MaximumSmoothing;
		protected float m_InnerOffset;
		protected float m_OuterOffset;

		protected SmoothingElementBase(CompositeGraphElement Owner, TripCurvePair Pickup, TripCurvePair Delay)
			: this(Owner, Pickup, Delay, Owner.Properties)
		{
		}

		protected SmoothingElementBase(CompositeGraphElement Owner, TripCurvePair Pickup, TripCurvePair Delay, CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Owner = Owner;
			m_Pickup = Pickup;
			m_Delay = Delay;
			m_MinimumSmoothing = new SmoothingCurve(Owner, this);
			m_MaximumSmoothing = new SmoothingCurve(Owner, this);
		}

		internal void CopyFrom(SmoothingElementBase Other)
		{
			base.Copy(Other);
			m_InnerOffset = Other.m_InnerOffset;
			m_OuterOffset = Other.m_OuterOffset;
		}

		internal override void Copy(CGraphElement Other)
		{
			if (Other is SmoothingElementBase)
			{
				CopyFrom((SmoothingElementBase)Other);
				return;
			}
			base.Copy(Other);
		}

		internal override CompositeGraphElement Parent
		{
			get { return m_Owner; }
		}

		internal override CurveElement2 MinimumTrip
		{
			get { return m_MinimumSmoothing; }
		}

		internal override CurveElement2 MaximumTrip
		{
			get { return m_MaximumSmoothing; }
		}

		internal float InnerOffset
		{
			get { return m_InnerOffset; }
			set { m_InnerOffset = value; }
		}

		internal float OuterOffset
		{
			get { return m_OuterOffset; }
			set { m_OuterOffset = value; }
		}

		/// <summary>The smoothing curves take their radii from the offsets.</summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker = Blocker;
			if (null != blocker)
			{
				blocker.SetBlocked(true);
				return;
			}
			m_MinimumSmoothing.SmoothingRadius = m_InnerOffset;
			m_MaximumSmoothing.SmoothingRadius = m_OuterOffset;
		}
	}

	/// <summary>Smoothing between a pickup and a delay of an electromechanical trip.</summary>
	public class SmoothingElement : SmoothingElementBase
	{
		internal SmoothingElement(ElectroMechanicalTrip ParentEM, PickupElementBase Pickup, EmTripElement Delay)
			: base(ParentEM, Pickup, Delay)
		{
		}

		internal override object Clone()
		{
			return null;
		}
	}
}
