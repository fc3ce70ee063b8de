/*
 * Models a pickup element whose minimum and maximum limits are TripCurveBand curves, and the
 * behaviour of such a band inside a linked chain of bands reached through previous and next
 * references. Each band keeps a pickup setting and pinned, latched and chained flags, and can hold
 * a chain target link. From these it works out its chain start and end points and its intercepts
 * with neighbouring bands. It also decides which neighbouring curves it obscures and where its
 * size handle sits. Changing the pinned or chained flag pushes an update to a following
 * EquationCurveElement.
 */
using System;
using System.Drawing;
using LorraTix;

namespace FenbeRex
	{
	public class TripCurveElement3 : PickupElement
		{
		public TripCurveElement3( ProtectionCoordinationElement ParentSST ) : base(ParentSST)
			{
			// CreateTripLimits is virtual and runs here, inside the base part of construction, so
			// an override runs before any derived constructor body and must not depend on fields
			// that body sets.
			CreateTripLimits( ParentSST );
			}

		internal override object Clone()
			{
			return null;
			}

		/// <summary>
		/// Both limits share the same parent and use this element as their owner. Derived types
		/// override this method to use another band type.
		/// </summary>
		protected virtual void CreateTripLimits( ProtectionCoordinationElement ParentSST )
			{
			m_MinimumTrip	= new TripCurveBand(ParentSST, this);
			m_MaximumTrip	= new TripCurveBand(ParentSST, this);
			}

		internal override CGraphElement OwnerElement
			{
			set
			{
			// The base setter runs first. The single handle is then built from m_SSTtop, drags
			// horizontally and calls StartSelectLongTimePickup.
			base.OwnerElement = value;
			
			m_SizeHandles = new SizeHandleControl[] {
            new HorizontalResizeHandle(m_SSTtop, new RefreshRequestHandler(m_SSTtop.StartSelectLongTimePickup))
            };

			}
			}
		}

	public class TripCurveBand : AdjustableOverloadUnit, IInterceptableElement
		{
		protected	bool		chainEnabled;
		/// <summary>
		/// Backing value for Pickup.
		/// </summary>
		protected	float		bandSetting;
		protected	bool		isPinned;
		protected	bool		isLatched;
		protected	bool		isChained;
		/// <summary>
		/// When the band is not chained, CalculateDataPoints marks the bands between the following
		/// band and this link as obscured.
		/// </summary>
		protected	BandLinkController	chainTarget;
		protected	PickupElement		pickupOwner;
		private		bool		isCopy;
		/// <summary>
		/// Starts true. IsElementVisible reads it only when the parent keeps the lowest curve, and
		/// RefreshPath forces it on for a moment.
		/// </summary>
		protected	bool		visibleOverride	= true;

		public TripCurveBand( CompositeGraphElement ParentShape, PickupElement PickupElement ) : base(ParentShape,PickupElement)
			{
			m_CanCombine = true;
			// The owning pickup element is kept so that MinimumPickup and MaximumPickup can read
			// its range.
			pickupOwner = PickupElement;
			}
			
		/// <summary>
		/// The flags are copied by value, but chainTarget is copied as a reference, so the copy
		/// points to the same link object. pickupOwner, isCopy and visibleOverride are not copied.
		/// </summary>
		internal void CopyFrom(TripCurveBand Other)
			{
			base.CopyFrom(Other);
			chainEnabled		= Other.chainEnabled;
			bandSetting			= Other.bandSetting;
			isPinned			= Other.isPinned;
			isLatched			= Other.isLatched;
			isChained			= Other.isChained;
			chainTarget			= Other.chainTarget;
			}

		internal override void Copy(CGraphElement Other)
			{
			// Only a TripCurveBand source gets the band-specific copy. Any other type gets the
			// base copy only.
			if(Other is TripCurveBand)
				{
				CopyFrom((TripCurveBand)Other);
				return;
				}
			
			base.Copy(Other);
			}

		internal override bool AllowSmoothing()
			{
			ProtectionCoordinationElement coordination = Parent as ProtectionCoordinationElement;
			// Smoothing is turned off whenever the parent keeps the lowest curve. The cast assumes
			// ParentBlock is a ProtectionCoordinationElement.
			if(coordination.UseKeepLowestCurve)
				{
				return false;
				}

			return base.AllowSmoothing ();
			}

		internal float Pickup
			{
			get{ return bandSetting; }
			set{ bandSetting = value; }
			}

		internal bool IsLatched
			{
			get{ return isLatched; }
			set{ isLatched = value; }
			}

		/// <summary>
		/// Returns false unless both a previous and a next enabled band exist and both give valid
		/// log Y values at this band's current value.
		/// </summary>
		internal bool IsNextBandHigher()
			{
			CurveElement2 prev = GetPreviousEnabledBand();

			if(prev != null)
				{
				CurveElement2 next = GetNextEnabledBand();
			
				if(next != null)
					{
					float fVal = LocalScaledCurrentValue;
					float prevY = prev.GetYValue(fVal);
					float nextY = next.GetYValue( fVal );

					if(CMathLib.ValidLogFloat(prevY) && CMathLib.ValidLogFloat(nextY))
						{
						// If the next band is not definite and a BandLinkController sits two
						// references further on, that link replaces next when its intercept with
						// next lies left of the current value.
						if(!next.Definite() && next.NextBandRef != null)
							{
							BandLinkController link = next.NextBandRef.NextBandRef as BandLinkController;
							if(link != null)
								{
								PointF ptIntercept = PointF.Empty;
								if(next.CalculateIntercept((ConstantCurrentLine)link, ref ptIntercept) && !CMathLib.FloatGE(ptIntercept.X, fVal))
									{
									next = link;
									nextY = next.GetYValue(fVal);
									}
								}
							}

						// When both bands are definite the next band must be strictly higher. For
						// example, prevY 0.5 and nextY 0.5 gives false, but if either band is not
						// definite the same values give true.
						if(prev.Definite() && next.Definite())
							return !CMathLib.FloatLE(nextY,prevY);

						return CMathLib.FloatGE(nextY,prevY);
						}
					}
				}
			return false;
			}

		internal bool IsChained
			{
			get{ return isChained; }
			set
				{
				isChained = value;
				// The chained flag is pushed to a following equation curve through UseCurve.
				EquationCurveElement next = NextBandRef as EquationCurveElement;
				if(next != null)
					next.UseCurve(value);
				}
			}

		/// <summary>
		/// Walks the enabled pickups that follow this band. A band's start is the chain start X of
		/// its next enabled band, or its own current value if there is none. Returns true as soon
		/// as another pickup starts at or left of this one; for example, another start of 600
		/// against this start of 800 gives true. The walk ends when a pickup has no next band.
		/// </summary>
		internal bool HasOverlappingPickup()
			{
			for(GraphFaultElement pickup = NextBandRef.GetNextEnabledPickup(); pickup != null; pickup = ((CurveElement2)pickup).NextBand.GetNextEnabledPickup())
				{
				float thisStart = LocalScaledCurrentValue;
				CurveElement2 next = GetNextEnabledBand();
				if(next != null)
					thisStart = next.DefaultChainStartpoint.X;

				float otherStart = pickup.LocalScaledCurrentValue;
				CurveElement2 otherNext = pickup.GetNextEnabledBand();
				if(otherNext != null)
					otherStart = otherNext.DefaultChainStartpoint.X;

				if(CMathLib.FloatLE(otherStart, thisStart))
					return true;

				if(((CurveElement2)pickup).NextBand == null)
					break;
				}
			return false;
			}

		internal override void CalculateDataPoints( Size ptOffset, bool bUpdateChainLimits )
			{
			// A chained band obscures the bands up to the next enabled pickup. Otherwise, a set
			// chain target bounds the span that is obscured. The marking runs before the base
			// point calculation.
			if(isChained)
				{
				GraphFaultElement nextPickup = NextBandRef.GetNextEnabledPickup();
				CurveElement2.MarkObscuredBetween(NextBandRef, (CurveElement2)nextPickup);
				}
			else if(chainTarget != null)
				{
				CurveElement2.MarkObscuredBetween(NextBandRef, chainTarget);
				}

			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
			}

		internal override bool CalculateIntercept( ConstantCurrentLine Other, ref PointF pt )
			{
			// For a RelayCurve, the relay computes the intercept from its own side, given this
			// band.
			if(Other is RelayCurve)
				return Other.CalculateIntercept((GraphFaultElement)this, ref pt);

			return base.CalculateIntercept(Other, ref pt);
			}

		internal override Point CalculateSizeHandleLocation()
			{
			// A pinned band puts its handle at the X of the first display point, with Y midway
			// between the first and last display Y, each clamped to the Y axis. For example, 50
			// and 250 give 150. With fewer than two points the result is Point.Empty.
			if(IsPinned)
				{
				Point ptHandle = Point.Empty;
				if(DisplayPoints != null && 1 < DisplayPoints.Length)
					{
					float top		= CMathLib.MakeValueInRange(DisplayPoints[0].Y, (float)YAxis.Top, (float)YAxis.Bottom);
					float bottom	= CMathLib.MakeValueInRange(DisplayPoints[DisplayPoints.Length - 1].Y, (float)YAxis.Top, (float)YAxis.Bottom);
					ptHandle = new Point((int)Math.Round((double)DisplayPoints[0].X), (int)Math.Round((top + bottom) / 2d));
					}
				return ptHandle;
				}

			return base.CalculateSizeHandleLocation();
			}

		internal override bool ChainSmoothing
			{
			get { return false; }
			}

		internal override bool ConnectToPreviousWithLine
			{
			get
				{
				// An unlatched band that has a previous enabled band is always joined to it with a
				// line.
				if(!IsLatched && GetPreviousEnabledBand() != null)
					return true;

				return base.ConnectToPreviousWithLine;
				}
			}
			
		internal override PointF DefaultChainEndpoint
			{
			get
				{
				// A pinned band ends at DefaultChainFactor times the axis maximum; with a maximum
				// of 1000 that is 700.
				if(IsPinned)
					return new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue * DefaultChainFactor );

				CurveElement2 next = NextBand;
				PointF ptEnd;

				if(next != null)
					{
					// The intercept with the next band is used only when that band joins back with
					// a line. If there is no intercept, the pinned-style point is the fallback.
					if(next.ConnectToPreviousWithLine)
						{
						ptEnd = PointF.Empty;

						if(CalculateIntercept(next,ref ptEnd) )
							return ptEnd;

						return new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue * DefaultChainFactor );
						}
					}
				else if(NextBandRef is EquationCurveElement)
					{
					return new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue );
					}

				// This is also reached when a next band exists but does not join with a line.
				ptEnd = new PointF( LocalScaledCurrentValue, s_MinimumYValue );
				return ptEnd;
				}
			}
			
		internal override PointF DefaultChainStartpoint
			{
			get
				{
				// A pinned band, or a band with no previous enabled band, starts at the top of the
				// Y axis.
				if(IsPinned)
					return new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue );

				CurveElement2 prev = GetPreviousEnabledBand();

				if(prev == null)
					return new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue );

				// From here the plain PreviousBand links are walked, skipping pinned
				// TripCurveBands, so the intercept is taken with the first band that is not
				// pinned.
				prev = PreviousBand;
				TripCurveBand band;
				while(prev is TripCurveBand)
					{
					band = prev as TripCurveBand;
					if (band.IsPinned)
						prev = prev.PreviousBand;
					else
						break;
					}

				PointF ptStart;
				if(prev != null)
					{
					ptStart = PointF.Empty;

					if(CalculateIntercept(prev,ref ptStart) )
						return ptStart;
					}

				ptStart = base.DefaultChainStartpoint;
				// An empty base start point falls back to the top of the Y axis at this band's
				// current value.
				if(ptStart.IsEmpty)
					ptStart = new PointF( LocalScaledCurrentValue, YAxisMaxGraphValue );
				return ptStart;
				}
			}

		/// <summary>
		/// Among the later BandLinkControllers that are present, enabled and definite, finds the
		/// one whose intercept with the previous enabled band has the smallest X. Returns null when
		/// there is no previous band or when no link qualifies.
		/// </summary>
		internal BandLinkController FindInterceptBand()
			{
			CurveElement2 prev = GetPreviousEnabledBand();
			BandLinkController found = null;

			if(prev != null)
				{
				float fVal = LocalScaledCurrentValue;
				PointF ptClosest = new PointF(float.MaxValue, 0f);

				for(CurveElement2 band = NextBandRef; band != null; band = band.NextBandRef)
					{
					BandLinkController link = band as BandLinkController;
					if(PresentAndEnabled(link) && link.Definite())
						{
						PointF ptIntercept = PointF.Empty;
						if(prev.CalculateIntercept((ConstantCurrentLine)link, ref ptIntercept))
							{
							// The search stops at the first intercept at or right of this band's
							// current value.
							if(CMathLib.FloatGE(ptIntercept.X, fVal))
								break;

							// Only a strictly smaller X replaces the current best, so on a tie the
							// earlier link is kept.
							if(!CMathLib.FloatLE(ptClosest.X, ptIntercept.X))
								{
								found = link;
								ptClosest = ptIntercept;
								}
							}
						}
					}
				}
			return found;
			}

		internal void RefreshPath(Size ptOffset)
			{
			// Unpinned bands are left alone. A pinned band is unpinned, unobscured and forced
			// visible for the duration of UpdatePath, then all three states are restored. The
			// field is written rather than IsPinned, so the following equation curve's lower limit
			// is not refreshed by the toggle.
			if(isPinned)
				{
				bool wasObscured = m_IsObscured;
				isPinned = false;
				IsObscured = false;
				bool wasVisible = visibleOverride;
				visibleOverride = true;
				UpdatePath(ptOffset, true);
				isPinned = true;
				IsObscured = wasObscured;
				visibleOverride = wasVisible;
				}
			}

		internal override GraphFaultElement GetNextEnabledPickup()
			{
			// The band returns itself when it is available and enabled. Otherwise the base search
			// runs.
			if(AvailableAndEnabledFlag())
				return this;

			return base.GetNextEnabledPickup();
			}

		internal override GraphFaultElement GetPreviousEnabledPickup()
			{
			if(AvailableAndEnabledFlag())
				return this;

			return base.GetPreviousEnabledPickup();
			}

		internal override bool IncludeForTripCalculation()
			{
			ValueFormatter owner = Owner;
			// This is true only when an owner exists and its calculation mode is ArcFlash or
			// CableAmpacity.
			return owner != null && (owner.GetCalculationMode() == CalculationMode.ArcFlash || owner.GetCalculationMode() == CalculationMode.CableAmpacity);
			}

		internal BandLinkController ChainTarget
			{
			get{ return chainTarget; }
			set{ chainTarget = value; }
			}

		public override bool IsElementVisible
			{
			get
				{
				ProtectionCoordinationElement coordination = Parent as ProtectionCoordinationElement;
				// When the parent keeps the lowest curve, a cleared override hides the band.
				// Otherwise a pinned band is always hidden.
				if(coordination != null && coordination.UseKeepLowestCurve && !VisibleElementOverride)
					return VisibleElementOverride;

				return !IsPinned && base.IsElementVisible;
				}
			}

		internal override float MaxSmoothingRadius
			{
			get
				{
				// The ratio is chain start Y over chain end Y; for example, 100 and 20 give 5. If
				// the following band is obscured, the intercept with the band after it replaces
				// the end, when that intercept exists.
				if(NextBandRef.IsObscured)
					{
					CurveElement2 next = NextBand.GetNextEnabledBand();
					PointF ptIntercept = PointF.Empty;
					if(CalculateIntercept(next, ref ptIntercept))
						return ChainStartValue.Y / ptIntercept.Y;
					}
				return ChainStartValue.Y / ChainEndValue.Y;
				}
			}

		internal override float MaximumPickup
			{
			get { return pickupOwner.MaximumPickup; }
			}

		internal override float MinimumPickup
			{
			get { return pickupOwner.MinimumPickup; }
			}

		internal override bool ObscureEqualValues
			{
			get { return true; }
			}

		internal override bool ObscuresPrevious( CurveElement2 Prev )
			{
			return false;
			}

		internal override void SetObscureFlag( CGraphElement Current, CGraphElement Prev )
			{
			// A preceding EquationCurve2 is marked obscured only when this band's current value is
			// strictly left of that curve's chain start, beyond float tolerance. For example, 400
			// against 500 marks it. Otherwise its flag is left unchanged.
			if(Prev is EquationCurve2)
				{
				EquationCurve2 prevCurve = (EquationCurve2)Prev;
				float fVal = LocalScaledCurrentValue;
				float fStart = ((CurveElement2)prevCurve).ChainStart.X;
				if(!CMathLib.FloatEqual(fVal, fStart) && fVal < fStart)
					{
					prevCurve.IsObscured = true;
					return;
					}
				}
			else
				{
				base.SetObscureFlag(Current, Prev);
				}
			}

		internal bool IsPinned
			{
			get{ return isPinned; }
			set
				{
				isPinned = value;
				// A following equation curve refreshes its lower limit from the pickup whenever
				// the pin state changes.
				EquationCurveElement next = NextBandRef as EquationCurveElement;
				if(next != null)
					next.RefreshLowerLimitFromPickup();
				}
			}

		internal bool HasVisibleHandle()
			{
			// Chained or latched bands always show a handle. Otherwise the next enabled band's
			// SimpleHandleTest at this band's current value decides.
			if(isChained || isLatched)
				return true;

			CurveElement2 next = GetNextEnabledBand();
			if(next != null && next.SimpleHandleTest(LocalScaledCurrentValue))
				return true;

			return false;
			}

		public bool VisibleElementOverride
			{
			get { return visibleOverride; }
			set { visibleOverride = value; }
			}

		public bool CalculateNextIntercept( CurveElement2 Other, float StartX, float EndX, ref PointF NextPoint )
			{
			// The point counts only if an intercept exists at or right of StartX. On failure
			// NextPoint is reset to Empty.
			if(CalculateIntercept(Other, ref NextPoint) && CMathLib.FloatGE(NextPoint.X, StartX))
				return true;

			NextPoint = PointF.Empty;
			return false;
			}

		public bool IsCopy
			{
			get { return isCopy; }
			set{ isCopy = value; }
			}

		/// <summary>
		/// Scales the Y axis maximum for the default chain endpoint of a pinned band.
		/// </summary>
		internal static readonly float DefaultChainFactor = 0.7f;
		}
	}
