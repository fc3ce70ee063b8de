/*
 * Provides an abstract trip band with minimum and maximum EquationCurveElement limits, driven in
 * one of two ways. After SetTripLimits installs equations, the nominal is an equation parameter,
 * rounded and labelled through a ParameterRange. After Bands is set, ActiveBand selects a setting
 * whose minimum and maximum points become the limits' last points. The continuous and discrete
 * flags decide whether a nominal is written into band 0 or matched against band values and names.
 * ValidRange requires one of these flags. The size handle is placed between the two limits.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
	{
	public abstract class TripBandElement : TripBandBase
		{
		protected EquationCurveElement	minimumTripElement;
		protected EquationCurveElement	maximumTripElement;
		internal IPointNominalSetting[]	bandArray;
		protected bool			hasBands;
		protected bool			isContinuous;
		protected bool			isDiscrete;
		protected bool			isSpecialBand;
		protected bool			isEquationDriven;
		protected bool			isModified;
		protected ParameterRange	valueConverter;
		/// <summary>
		/// A value of -1 means no band is selected.
		/// </summary>
		protected int			activeBandIndex = -1;

		public TripBandElement( ProtectionCoordinationElement ParentSST ) : base(ParentSST)
			{
			minimumTripElement	= new EquationCurveElement(ParentSST, this);
			maximumTripElement	= new EquationCurveElement(ParentSST, this);
			}

		internal void CopyFrom( TripBandElement Other )
			{
			// The limits copy state instead of sharing references. The band array is cloned
			// shallowly, and only band 0 is cloned deeply when continuous, so editing that nominal
			// on the copy leaves the original alone. ContinuousSelection reads the flag just
			// copied. valueConverter stays shared.
			base.CopyFrom((TripBandBase)Other);

			minimumTripElement.CopyStateFrom(Other.minimumTripElement);
			maximumTripElement.CopyStateFrom(Other.maximumTripElement);
	
			hasBands			= Other.hasBands;
			isContinuous		= Other.isContinuous;
			isDiscrete			= Other.isDiscrete;
			isSpecialBand		= Other.isSpecialBand;
			isEquationDriven	= Other.isEquationDriven;
			isModified			= Other.isModified;
			valueConverter		= Other.valueConverter;

			if(Other.bandArray != null)
				{
				bandArray = (IPointNominalSetting[])Other.bandArray.Clone();
				if(ContinuousSelection && hasBands)
					bandArray[0] = (IPointNominalSetting)bandArray[0].Clone();
				}
			else
				bandArray = null;

			activeBandIndex		= Other.activeBandIndex;
			}

		internal override void Copy(CGraphElement Other)
			{
			if(Other is TripBandElement)
				{
				CopyFrom((TripBandElement)Other);
				return;
				}
			base.Copy(Other);
			}

		internal virtual int ActiveBand
			{
			get { return activeBandIndex; }
			set
				{
				// The index is stored even when it is invalid. The limit curves change only when
				// bands exist and the index is in range, so -1 leaves them as they were.
				activeBandIndex = value;
				if(hasBands && CMathLib.ValidArrayIndex(bandArray, value))
					{
					PointF ptNominal = bandArray[value].NominalValue;
					((LineEquationElement)minimumTripElement).SetLastPoint(bandArray[value].GetMinimumValue(ptNominal));
					((LineEquationElement)maximumTripElement).SetLastPoint(bandArray[value].GetMaximumValue(ptNominal));
					}
				}
			}

		public override bool Available
			{
			// The element also needs bands or equations before it counts as available.
			get { return base.Available && (hasBands || isEquationDriven); }
			set { base.Available = value; }
			}

		internal float BandNominal
			{
			get
				{
				if(isEquationDriven)
					return minimumTripElement.GetEquationParameter();

				if(hasBands)
					{
					// An out-of-range index falls back to band 0. With neither equations nor bands
					// the value is -1.
					if(activeBandIndex >= 0 && activeBandIndex < bandArray.Length)
						return bandArray[activeBandIndex].NominalValue.Y;

					return bandArray[0].NominalValue.Y;
					}
				return -1f;
				}
			set
				{
				if(isEquationDriven)
					{
					float fRounded = value;
					if(valueConverter != null)
						fRounded = valueConverter.Round(value);

					maximumTripElement.SetEquationParameter(fRounded);
					minimumTripElement.SetEquationParameter(fRounded);
					return;
					}

				if(bandArray != null && 0 < bandArray.Length)
					{
					// In continuous mode the value becomes band 0's rounded nominal. In discrete
					// mode the first band whose nominal Y equals the value within float tolerance
					// is selected. If nothing matches, or there are no bands, ActiveBand becomes
					// -1.
					if(ContinuousSelection)
						{
						bandArray[0].SetNominalValue(value);
						ActiveBand = 0;
						return;
						}

					for(int i = 0; i < bandArray.Length; i++)
						{
						if(CMathLib.FloatEqual(bandArray[i].NominalValue.Y, value))
							{
							ActiveBand = i;
							return;
							}
						}
					}
				ActiveBand = -1;
				}
			}

		internal void ApplyValue( float fValue )
			{
			if(isEquationDriven)
				{
				BandNominal = fValue;
				return;
				}

			// This differs from the BandNominal setter only for continuous arrays, where it uses
			// SetNominalValueNoRounding. With no bands nothing changes, and ActiveBand is not
			// reset.
			if(bandArray != null && 0 < bandArray.Length)
				{
				if(ContinuousSelection)
					{
					bandArray[0].SetNominalValueNoRounding(fValue);
					ActiveBand = 0;
					return;
					}
				BandNominal = fValue;
				}
			}

		internal void SetTripLimits( CurveEquation Minimum, CurveEquation Maximum, ParameterRange Range )
			{
			isEquationDriven	= false;
			isModified			= false;
			valueConverter		= null;

			minimumTripElement.SetEquation(Minimum);
			maximumTripElement.SetEquation(Maximum);

			// Either equation on its own makes the element equation-driven. In that case this
			// element is enabled and the SST's horizontal band element is disabled.
			isEquationDriven = Minimum != null || Maximum != null;
			if(isEquationDriven)
				{
				Enabled = true;
				m_SSTtop.HorizontalBandElement.Enabled = false;
				}

			isModified = minimumTripElement.FirstGraphicsPoint() || maximumTripElement.FirstGraphicsPoint();
			valueConverter = Range;

			// A null range leaves both flags false, so ValidRange is false until
			// ApplyDiscreteFlags or Bands sets one of them.
			isContinuous	= false;
			isDiscrete		= false;
			if(Range != null)
				{
				isDiscrete		= Range.IsDiscrete();
				isContinuous	= !isDiscrete;
				}
			}

		internal string BandName
			{
			get
				{
				if(isEquationDriven)
					{
					// The label comes from the converter. Without a converter the name is empty.
					if(valueConverter != null)
						return valueConverter.LabelOf(minimumTripElement.GetEquationParameter());

					return string.Empty;
					}

				if(bandArray != null && 0 < bandArray.Length)
					{
					if(activeBandIndex >= 0 && activeBandIndex < bandArray.Length)
						return bandArray[activeBandIndex].Name;

					return bandArray[0].Name;
					}
				return string.Empty;
				}
			set
				{
				if(isEquationDriven)
					{
					// In equation mode only discrete selection takes a label, turning it into a
					// parameter value for both limits.
					if(DiscreteSelection)
						{
						float fValue = valueConverter.ValueOfLabel(value);
						maximumTripElement.SetEquationParameter(fValue);
						minimumTripElement.SetEquationParameter(fValue);
						}
					return;
					}

				if(bandArray != null && 0 < bandArray.Length)
					{
					if(ContinuousSelection)
						{
						try
							{
							// float.Parse follows the current culture. If it fails, the code falls
							// through and ActiveBand becomes -1.
							float fValue = float.Parse(value);
							bandArray[0].SetNominalValue(fValue);
							ActiveBand = 0;
							return;
							}
						catch
							{
							}
						}
					else
						{
						for(int i = 0; i < bandArray.Length; i++)
							{
							// Names match without regard to case, through ToUpper on both sides.
							if(bandArray[i].Name.ToUpper() == value.ToUpper())
								{
								ActiveBand = i;
								return;
								}
							}
						}
					}
				ActiveBand = -1;
				}
			}

		internal void SetLimitsValue( float fValue )
			{
			if(isEquationDriven)
				{
				// This applies only in equation mode. GetLimitsValue likewise returns UnknownValue
				// outside that mode.
				maximumTripElement.SetPowerEquationParameter(fValue);
				minimumTripElement.SetPowerEquationParameter(fValue);
				}
			}

		internal float GetLimitsValue()
			{
			if(isEquationDriven)
				return maximumTripElement.GetLimitMultiple();

			return CGraphElement.UnknownValue;
			}

		internal override Point CalculateSizeHandleLocation()
			{
			Point ptHandle = Point.Empty;
			// The handle stays Point.Empty unless the element is enabled, visible and has a valid
			// range.
			if(Enabled && IsElementVisible && ValidRange)
				{
				bool bOwnTrips = true;

				Point ptMin = Point.Empty;
				if(MinimumTrip.Enabled)
					ptMin = MinimumTrip.CalculateSizeHandleLocation();

				Point ptMax = Point.Empty;
				if(MaximumTrip.Enabled)
					ptMax = MaximumTrip.CalculateSizeHandleLocation();

				// If the maximum handle is missing, the handles of the horizontal band element's
				// two limits are used instead, provided both exist.
				if(ptMax.IsEmpty)
					{
					Point ptBandMin = Point.Empty;
					if(m_SSTtop.HorizontalBandElement.MinimumTrip.Enabled)
						ptBandMin = m_SSTtop.HorizontalBandElement.MinimumTrip.CalculateSizeHandleLocation();

					Point ptBandMax = Point.Empty;
					if(m_SSTtop.HorizontalBandElement.MaximumTrip.Enabled)
						ptBandMax = m_SSTtop.HorizontalBandElement.MaximumTrip.CalculateSizeHandleLocation();

					if(!ptBandMin.IsEmpty && !ptBandMax.IsEmpty)
						{
						bOwnTrips = false;
						ptMin = ptBandMin;
						ptMax = ptBandMax;
						}
					}

				// When only one handle exists, that handle is used as it is.
				if(ptMax.IsEmpty)
					return ptMin;

				if(ptMin.IsEmpty)
					return ptMax;

				ptHandle = CMathLib.Average(ptMin, ptMax);

				if(bOwnTrips)
					{
					// If the average point is not between the element's own two limits, it is
					// moved onto the limits again.
					if(!CMathLib.BelowPoints((PointF)ptHandle, MaximumTrip.DataPoints) || !CMathLib.AbovePoints((PointF)ptHandle, MinimumTrip.DataPoints))
						{
						PointF ptFirst	= MaximumTrip.DataPoints[0];
						PointF ptLast	= MaximumTrip.DataPoints[MaximumTrip.DataPoints.Length - 1];

						// If the maximum curve spans more height than width, Y is kept and X is
						// interpolated on each curve; otherwise X is kept and Y is interpolated.
						// For example, the points (100,50) and (120,300) give 20 < 250, so Y is
						// kept.
						if(Math.Abs(ptFirst.X - ptLast.X) < Math.Abs(ptFirst.Y - ptLast.Y))
							{
							ptMin.Y = ptMax.Y = ptHandle.Y;
							ptMax.X = (int)CMathLib.LinearInterpolateY((float)ptHandle.Y, MaximumTrip.DataPoints);
							ptMin.X = (int)CMathLib.LinearInterpolateY((float)ptHandle.Y, MinimumTrip.DataPoints);
							}
						else
							{
							ptMin.X = ptMax.X = ptHandle.X;
							ptMax.Y = (int)CMathLib.LinearInterpolate((float)ptHandle.X, MaximumTrip.DataPoints);
							ptMin.Y = (int)CMathLib.LinearInterpolate((float)ptHandle.X, MinimumTrip.DataPoints);
							}

						ptHandle = CMathLib.Average(ptMin, ptMax);
						}
					}
				}
			return ptHandle;
			}

		public override int CompareTo( object obj )
			{
			// A null argument sorts before this element, giving 1. Types other than
			// TripBandElement throw an ArgumentException.
			int nResult = 1;
			if(obj is TripBandElement)
				nResult = BandNominal.CompareTo(((TripBandElement)obj).BandNominal);
			else if(obj != null)
				throw new ArgumentException(string.Format(ResourceText.GetText("obj_type_is_not_of_type_CSSTBand"), obj.GetType().ToString()));

			return nResult;
			}

		public override bool ContinuousSelection
			{
			get { return isContinuous; }
			}

		internal override bool DiscreteSelection
			{
			get { return isDiscrete; }
			}

		internal bool IsEquationDriven
			{
			get { return isEquationDriven; }
			}

		internal bool IsModified
			{
			get { return isModified; }
			}

		internal bool HasAdjustableValues
			{
			get
				{
				// A modified element is never adjustable. Equation mode always is. A single band
				// is adjustable when it is not discrete. Several bands are adjustable when any of
				// them differs discretely from band 0.
				if(isModified)
					return false;

				if(isEquationDriven)
					return true;

				if(bandArray != null)
					{
					if(1 == bandArray.Length)
						return !bandArray[0].IsDiscrete();

					if(1 < bandArray.Length)
						{
						for(int i = 1; i < bandArray.Length; i++)
							{
							if(bandArray[0].DiscreteDifferent(bandArray[i]))
								return true;
							}
						}
					}
				return false;
				}
			}

		internal override bool IsElementAdjustable
			{
			get { return base.IsElementAdjustable && HasAdjustableValues; }
			}

		internal void SetTripEnabled( bool bEnabled )
			{
			maximumTripElement.SyncChainLimits(bEnabled);
			minimumTripElement.SyncChainLimits(bEnabled);
			}

		internal bool MaximumCurveFlag
			{
			get { return maximumTripElement.LastGraphicsPoint(); }
			}

		internal override CurveElement2 MaximumTrip
			{
			get { return maximumTripElement; }
			}			

		internal override CurveElement2 MinimumTrip
			{
			get{ return minimumTripElement; }
			}
		
		internal override void ResetFlags()
			{
			base.ResetFlags();

			ResetTripLimits();
			// Lower limits are refreshed from the pickup, curve use is turned off and both
			// smoothing radii are reset to UnknownValue.
			minimumTripElement.UseCurve(false);
			maximumTripElement.UseCurve(false);
			minimumTripElement.SmoothingRadius(CGraphElement.UnknownValue);
			maximumTripElement.SmoothingRadius(CGraphElement.UnknownValue);
			}

		/// <summary>
		/// Both casts require the limits to be LineEquationElement objects.
		/// </summary>
		internal void SetLimits( float fValue )
			{
			((LineEquationElement)minimumTripElement).SmoothingRadius(fValue);
			((LineEquationElement)maximumTripElement).SmoothingRadius(fValue);
			}

		internal void SetMinMax( float fMinimum, float fMaximum )
			{
			((LineEquationElement)minimumTripElement).SmoothingRadius(fMinimum);
			((LineEquationElement)maximumTripElement).SmoothingRadius(fMaximum);
			}

		internal ParameterRange ValueConverter
			{
			get { return valueConverter; }
			}

		public override CGraphElement TopForAutoStar
			{
			get { return maximumTripElement.TopForAutoStar; }
			}

		internal void ResetTripLimits()
			{
			maximumTripElement.RefreshLowerLimitFromPickup();
			minimumTripElement.RefreshLowerLimitFromPickup();
			}

		internal void ApplyDiscreteFlags( IFloatSetting[] Settings )
			{
			// This changes nothing once either flag is set. Several settings, or one setting that
			// is not an IDiscreteSetting, make the element discrete. A single IDiscreteSetting
			// makes it continuous. A null or empty array sets neither flag.
			if(!isDiscrete && !isContinuous)
				{
				if(Settings != null && 0 < Settings.Length)
					{
					if(1 < Settings.Length || !(Settings[0] is IDiscreteSetting))
						isDiscrete = true;
					}

				if(Settings != null && Settings.Length == 1 && Settings[0] is IDiscreteSetting)
					isContinuous = true;
				}
			}

		internal bool IsActiveBandValid()
			{
			// Equation mode is always valid. Otherwise an adjustable element needs a valid index,
			// and in continuous mode its nominal must come back from Limit unchanged.
			if(isEquationDriven)
				return true;

			if(HasAdjustableValues)
				{
				if(!CMathLib.ValidArrayIndex(bandArray, ActiveBand))
					return false;

				if(ContinuousSelection)
					{
					PointF ptNominal = bandArray[ActiveBand].NominalValue;
					return ptNominal == bandArray[ActiveBand].Limit(ptNominal);
					}
				}
			return true;
			}

		internal IPointNominalSetting[] Bands
			{
			get { return bandArray; }
			set
				{
				// Setting the bands recomputes hasBands and both mode flags, but ActiveBand keeps
				// its value. A single band is continuous when it is not discrete. With several
				// bands, the first one that differs discretely from band 0 makes the element
				// discrete and ends the scan.
				bandArray		= value;
				hasBands		= bandArray != null && 0 < bandArray.Length;
				isContinuous	= false;
				isDiscrete		= false;

				if(bandArray != null)
					{
					if(1 == bandArray.Length)
						isContinuous = !bandArray[0].IsDiscrete();

					if(1 < bandArray.Length)
						{
						isSpecialBand = bandArray[0] is ShortTimeI2tBand;
						for(int i = 1; i < bandArray.Length; i++)
							{
							if(bandArray[0].DiscreteDifferent(bandArray[i]))
								{
								isDiscrete = true;
								return;
								}
							}
						}
					}
				}
			}

		internal override bool ValidRange
			{
			// A range is valid only after one of the selection modes has been set.
			get { return isDiscrete || isContinuous; }
			}
		}
	}
