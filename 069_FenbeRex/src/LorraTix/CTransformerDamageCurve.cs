/*
 * Builds a transformer damage plot as a graph element attached to a transformer, plus the small
 * curve element that holds its geometry. CTransformerDamageCurve forwards almost every rating and
 * setting to its parent transformer. CalculateFLA derives full-load amps, and CalculateDataPoints
 * turns impedance, category, standard, cooling type and fault frequency into two point sets: a
 * smooth curve kept in m_Curve and straight segments kept in m_Lines. Both children are
 * DamageCurveElement instances that register themselves with this element and count as disabled
 * until they hold at least two points. Bounds, X extents, integration points and painting all
 * combine the two children, so they only have meaning after CalculateDataPoints has run.
 */
namespace LorraTix
{
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using FenbeRex;

	/// <summary>
	/// Keeps no ratings of its own: nearly every property reads or writes the parent transformer,
	/// so edits made here change the transformer and every other element that reads it.
	/// </summary>
	public class CTransformerDamageCurve : IntegratedCurveElement
	{
		/// <summary>
		/// These four invariant curve names are not read anywhere in this class.
		/// </summary>
		internal static readonly string DamageCurveName = "Transformer Damage Curve";
		internal static readonly string ExtraCurveName = "Transformer Extra Curve";
		internal static readonly string DamageInfrequentCurveName = "Transformer Damage Infrequent Curve";
		internal static readonly string ExtraInfrequentCurveName = "Transformer Extra Infrequent Curve";

		/// <summary>
		/// Localized names feed GetElementName; the invariant names further down feed GetIndex and
		/// GetBaseIndex.
		/// </summary>
		internal static readonly string Withstand100LocalizedName = ResourceText.GetText("OtiGr_Withstand_100");
		internal static readonly string ShiftedWithstandLocalizedName = ResourceText.GetText("OtiGr_Withstand_Shifted");
		internal static readonly string ShiftedWithstandDisplayName = ResourceText.GetText("OtiGr_Withstand_Shifted");
		internal static readonly string Withstand100Name = "100% Withstand";
		internal static readonly string ShiftedWithstandName = "Shifted Withstand";
		internal static readonly string InfrequentName = "Infrequent";
		internal static readonly string FrequentName = "Frequent";
		internal static readonly string InfrequentLocalizedName = ResourceText.GetText("OtiGr_Infrequent");
		internal static readonly string FrequentLocalizedName = ResourceText.GetText("OtiGr_Frequent");
		/// <summary>
		/// Holds the interpolated part of the plot; it is filled only for liquid-filled
		/// transformers outside the IEC standard and is emptied in every other case.
		/// </summary>
		public DamageCurveElement m_Curve = null;
		/// <summary>
		/// Holds the straight segments built in the Points list of CalculateDataPoints, in every
		/// standard and transformer type.
		/// </summary>
		public DamageCurveElement m_Lines = null;
		protected CTransformer m_ParentTransformer;
		/// <summary>
		/// Chooses between the shifted and the 100% name in GetElementName, GetIndex and
		/// GetBaseIndex.
		/// </summary>
		internal bool IsShifted = false;
		/// <summary>
		/// Unlike most state here, the fault frequency belongs to this element and not to the
		/// parent; CopyState carries it across.
		/// </summary>
		internal TransformerFaultFrequencyEnum faultFrequency = TransformerFaultFrequencyEnum.Infrequent;
		

		/// <summary>
		/// Both children share this element's properties object and add themselves to this element
		/// as they are built. The label type follows the parent's concrete class, so a parent that
		/// is neither class leaves Label unset here.
		/// </summary>
		public CTransformerDamageCurve(	CGraphElementProperties Properties, CTransformer Parent, bool Shifted)
						: base(Properties)
		{
            m_ParentTransformer = Parent;
			InitializeComponent();

			m_Curve = new DamageCurveElement(m_Properties, this);
			// Only the curve child is flagged to be drawn as a curve; the segment child keeps the
			// default.
			m_Curve.UseCurve = true;
			m_Lines = new DamageCurveElement(m_Properties, this);

			if(Parent is CTransformer2w) Label = new Transformer2wLabel(this);
			if(Parent is CTransformer3w) Label = new Transformer3wLabel(this);

            m_Properties.m_ElementType = this.GetType();

			LinePen = m_Properties.GetPen();
			FillBrush = m_Properties.GetFillBrush();

			// Registers this element with the parent transformer so it becomes one of the
			// transformer's plotted children.
			Parent.Add(this);
			IsShifted = Shifted;		
		}

		public override DamageElementType AutoStarDamageElementType
		{
			get {return m_ParentTransformer.AutoStarDamageElementType;}
			set {}
		}
 
		[Editable]
		public override float BasekV {get {return m_ParentTransformer.BasekV;}}

		[PropertyFlag]
		public float MaxFLA 
		{
			get {return m_ParentTransformer.MaxFLA;}
			set {m_ParentTransformer.MaxFLA = value;}
		}

		[Editable]
		public float ZBaseFLA
		{
			get {return m_ParentTransformer.ZBaseFLA;}
			set {m_ParentTransformer.ZBaseFLA = value;}
		}

		/// <summary>
		/// Uses I = kVA / (kV * sqrt 3) when Phase is 0 and I = kVA / kV otherwise. For example,
		/// 1000 kVA at 13.8 kV with Phase 0 gives 1000 / (13.8 * 1.732) ≈ 41.8 A. Every result is
		/// written through a forwarding setter, so the values land on the parent transformer. Float
		/// division by a zero kV yields infinity or NaN, not an exception.
		/// </summary>
		internal virtual void CalculateFLA()
		{
			float ScalekV;

			if(0 == Phase)
			{
				FullLoadAmps	    = kVA / (kV * (float)Math.Sqrt(3.0));
				ZBaseFLA	    = ZBasekVA / (kV * (float)Math.Sqrt(3.0));
				ScalekV			= kV;
				MaxFLA          = MaxkVA/ (ScalekV * (float)Math.Sqrt(3.0));

				PrimaryFLA		= PrimkVA/ (PrimkV * (float)Math.Sqrt(3.0));
				SecondaryFLA	= SeckVA / (SeckV * (float)Math.Sqrt(3.0));
				TertiaryFLA	    = TerkVA / (TerkV * (float)Math.Sqrt(3.0));

				PrimMaxFLA		= PrimMaxkVA/ (PrimkV * (float)Math.Sqrt(3.0));
				SecMaxFLA		= SecMaxkVA / (SeckV * (float)Math.Sqrt(3.0));
				TerMaxFLA	    = TerMaxkVA / (TerkV * (float)Math.Sqrt(3.0));
			}
			else
			{
				FullLoadAmps	= kVA / kV; 
				ZBaseFLA		= ZBasekVA / kV;

				ScalekV		= kV;
				MaxFLA		= MaxkVA / ScalekV;

				PrimaryFLA   = PrimkVA / PrimkV;
				SecondaryFLA = SeckVA / SeckV;
				TertiaryFLA  = TerkVA / TerkV;

				PrimMaxFLA  = PrimMaxkVA / PrimkV;
				SecMaxFLA   = SecMaxkVA / SeckV;
				TerMaxFLA   = TerMaxkVA / TerkV;				
			}
		}

		/// <summary>
		/// Rebuilds both point sets from the current parent settings, refreshes bounds and the
		/// drawing path, then updates label tags. When a blocker is attached, nothing is computed
		/// and the element is only marked blocked.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker Blk = Blocker;
			
			#region Block unrepresented feeders
			if(null == Blk)
			#endregion
			{
				ArrayList Points = new ArrayList();
				ArrayList Line;

				// Must run first, because ZBaseFLA, which every point below scales by, is set by
				// CalculateFLA.
				CalculateFLA();

				float z = this.Zt;
				if (TransformerCategoryEnum.I != Category && TransformerFaultFrequencyEnum.Frequent == FaultFrequency)
				{
					if (z < 0.04f)
						z = 0.04f;
				}

				// z3 is ZBaseFLA / z in amps and ka1 is the same value in kA. For example,
				// ZBaseFLA = 1000 and z = 0.05 give z2 = 0.0025, z3 = 20000 and ka1 = 20.
				float z2 = z * z;
				float z3 = ZBaseFLA / z;
				float ka1 = z3 / 1000;
				float kA1 = kA;
				float z4 = z;
				// When a valid fault current kA lower than ka1 is set, z4 becomes the impedance
				// that produces exactly that current. Continuing the example, kA = 10 gives z4 =
				// 1000 / 10 / 1000 = 0.1, so z5 = 10000 and z6 = 0.01; otherwise z4 stays equal to
				// z and z5 equals z3.
				if (CMathLib.ValidLogFloat(kA1) && kA1 < ka1)
				{
					z4 = ZBaseFLA / kA1 / 1000;
				}
				if (TransformerCategoryEnum.I != Category && TransformerFaultFrequencyEnum.Frequent == FaultFrequency)
				{
					if (z4 < 0.04f)
						z4 = 0.04f;
				}
				float z5 = ZBaseFLA / z4;
				float z6 = z4 * z4;

				// The IEC branch builds no curve, only a two-point segment list starting at 2.0 on
				// the Y axis.
				if(StandardEnum.IEC == Standard)
				{
					m_Curve.SetData(new PointF[0]);
					float XR = XoverR;
					float value = m_ParentTransformer.GetMeasuredYValue(z4);

					// For category I, when the measured value is no more than 5% of Zt, the point
					// is based on Zt and the positive-sequence X/R instead.
					if(TransformerCategoryEnum.I == Category && CMathLib.FloatLE(value, 0.05f * Zt))
					{
						LogTemporaryMessage(String.Format("XFMR ({0}) - Zs less then 5% of Zt for category I transformer.", this.DamageSideString));
						z4 = Zt;
						XR = PosXoverR;
					}

					float x0 = ZBaseFLA/ (float)z4;
					Points.Add(new PointF(x0, 2.0f));
							
					// X/R is capped at the largest X in the reference table, so the interpolation
					// never reads past the table's end.
					float tmp = CTransformer.ReferenceCurvePoints[CTransformer.ReferenceCurvePoints.Length-1].X;

					if (tmp < XR)
					{
						XR = tmp;
					}

					float fc = CMathLib.LinearInterpolate(XR, CTransformer.ReferenceCurvePoints);

					// Category III with an X/R beyond the table's range uses a fixed factor
					// instead of the interpolated one.
					if (TransformerCategoryEnum.III == Category &&
						 (tmp < XoverR))
					{
						fc = 2.69f;
					}

                    if (Category.Equals(TransformerCategoryEnum.I))
					{
                        Points.Add(new PointF(x0 * fc, 0.500f));
					}
					else
					{
                        Points.Add(new PointF(x0 * fc, 0.250f));
					}

				}
				else if(TransformerTypeEnum.LiquidFilled == XfrmType)
				{
					// Fixed curve points at 2, 3 and 5 times ZBaseFLA. The category cases below
					// may trim this list so that it ends where the straight segments begin.
					Line = new ArrayList(new PointF[]
					{	
						new PointF( 2.0f * ZBaseFLA, 1800.0f),
						new PointF( 3.0f * ZBaseFLA,  300.0f),
						new PointF( 5.0f * ZBaseFLA,   50.0f)
					});

					// Every category starts its segment list at the curve's end point. A
					// frequent-fault branch clears it again when its vertical segment falls below
					// that X.
					Points.Add(new PointF(5.0f * ZBaseFLA, 50.0f));

					switch(Category)
					{
					case TransformerCategoryEnum.I:
						{
							// For example, z = 0.05 gives 1250 * 0.0025 = 3.125, which exceeds
							// 2.0, so the fixed end point at 25 * ZBaseFLA is used. z = 0.03 gives
							// 1.125, so the end point becomes (z3, 1.125).
							float tmp = 1250.0f * z2;

							if(tmp <= 2.0f)
							{
								Points.Add(new PointF(z3, tmp));
							}
							else
							{
								Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							}
							break;
						}
					case TransformerCategoryEnum.II:
						{									
							// With ZBaseFLA = 1000 and z = 0.2: z3 = 5000 and tmpA = 3500 < 5000,
							// so the list is cleared and becomes (3500, 102.04), (3500, 4.08),
							// (5000, 2.0).
							if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
							{
								float tmpA = 0.7f * z3;
								if ((5.0f * ZBaseFLA) > tmpA)
								{
									Points.Clear();
								}
								Points.Add(new PointF(tmpA, 2551.0f * z2));
								Points.Add(new PointF(tmpA, 4.08f));
								Points.Add(new PointF(z3, 2.0f));
							}
							else
							{
								Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							}
							break;

						}
					case TransformerCategoryEnum.III:
						{
							if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
							{
								float tmpB = 0.5f * z5;
								if ((5.0f * ZBaseFLA) > tmpB)
								{
									Points.Clear();
								}
								Points.Add(new PointF(tmpB, 5000.0f * z6));
								Points.Add(new PointF(tmpB, 8.0f));
								Points.Add(new PointF(z5, 2.0f));
							}
							else
							{
								Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							}
							break;
						}
					case TransformerCategoryEnum.IV:
						{
							// Category IV always uses the frequent-fault shape, whatever
							// FaultFrequency says.
							float tmpB = 0.5f * z5;
							if ((5.0f * ZBaseFLA) > tmpB)
							{
								Points.Clear();
							}
							Points.Add(new PointF(tmpB, 5000.0f * z6));
							Points.Add(new PointF(tmpB, 8.0f));
							Points.Add(new PointF(z5, 2.0f));
							break;
						}
					}


					// Joins curve and segments when the vertical segment lies left of the curve's
					// 5 * ZBaseFLA end. The curve is log-interpolated at that X, its points beyond
					// it are dropped from the end, the interpolated point is appended, and it also
					// replaces Points[0]. In the z = 0.2 example, the point at 5000 is removed and
					// (3500, value at 3500) is added.
					if(3 <= Points.Count)
					{
						PointF ExhibitPointAhead = (PointF)Points[1]; 

						if((5.0f * ZBaseFLA) > ExhibitPointAhead.X)
						{
							float tmp = CMathLib.LinearInterpolateLog(ExhibitPointAhead.X, Line);

							for(int i = Line.Count-1; 0 <= i; --i)
							{
								PointF Pt = (PointF)Line[i];
								// A curve point already at that X means the curve ends there, so
								// nothing is appended.
								if(CMathLib.FloatEqual(Pt.X, ExhibitPointAhead.X)) break;
								if(Pt.X > ExhibitPointAhead.X)
								{
                                    Line.RemoveAt(i);
								}
								else
								{
									Line.Add(new PointF(ExhibitPointAhead.X, tmp));
									break;
								}
							}

							Points[0] = (object)new PointF(ExhibitPointAhead.X, tmp);
						}
					}
	
					m_Curve.SetData(Scale(Line));
				}
				else
				{
					// The non-liquid branch builds no curve; its segments start at 3.5 * ZBaseFLA
					// and 102.0.
					m_Curve.SetData(new PointF[0]);

					float arc = 3.5f* ZBaseFLA;

					switch(Category)
					{
					case TransformerCategoryEnum.I:
						{
							Points.Add(new PointF(arc, 102.0f));
							Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							break;
						}
					case TransformerCategoryEnum.II:
						{
							Points.Add(new PointF(arc, 102.0f));
							if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
							{
								float tmpA = 0.7f * z3;
								// As in the liquid-filled case, a vertical segment left of the
								// start point replaces the whole list.
								if (arc > tmpA)
								{
									Points.Clear();
								}
								Points.Add(new PointF(tmpA, 2551.0f * z2));
								Points.Add(new PointF(tmpA, 4.08f));
								Points.Add(new PointF(z3, 2.0f));
							}
							else
							{
								Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							}
							break;
						}
					// Categories III and IV share one branch here, so category IV follows
					// FaultFrequency in this case.
					case TransformerCategoryEnum.III:
					case TransformerCategoryEnum.IV:
						{
							Points.Add(new PointF(arc, 102.0f));
							if (FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
							{
								float tmpB = 0.5f*z5;
								if (arc > tmpB)
								{
									Points.Clear();
								}
								Points.Add(new PointF(tmpB, 5000.0f*z6));
								Points.Add(new PointF(tmpB, 8.0f));
								Points.Add(new PointF(z5, 2.0f));
							}
							else
							{
								Points.Add(new PointF(25.0f * ZBaseFLA, 2.0f));
							}
							break;
						}
					}
				}

				// The curve child also needs at least two points to count as enabled, so its
				// emptied data in the IEC and non-liquid branches keeps it disabled.
				m_Curve.Enabled = AnyChildPresentAndEnabled();
				m_Lines.SetData(Scale(Points));
				// The cached bounds cover both children and are taken after both have their new
				// data.
				cachedBounds = RectangleF.Union(m_Lines.Bounds, m_Curve.Bounds);

				// For frequent faults, a vertical step left of ZBaseFLA in the scaled segments is
				// reported as an impedance error. The whole plot is then emptied, which leaves
				// both children disabled.
				if(TransformerFaultFrequencyEnum.Frequent == FaultFrequency)
				{
					PointF[] pts = m_Lines.GetCurrentUnit();
					if(null != pts)
					{
						for(int i = 1; i < pts.Length; ++i)
						{
							if(pts[i].X == pts[i-1].X && pts[i].X < ZBaseFLA)
							{
								LogTemporary(
									String.Format
									(
										ResourceText.GetText("XFMR_Impedance_not_valid"),
										DamageSideString
									)
								);
								m_Curve.Enabled = false;
								m_Lines.SetData(new PointF[0]);
								break;
							}
						}
					}
				}
				
				// The path is rebuilt only after every data change above, including the emptying
				// done by the frequent-fault check.
				UpdatePath(ptOffset, true);

				if(AllowLabelUpdate())
				{
					// The shift tag shows only when ShiftFactor differs from 1.0, and the
					// connector strings show only when Phase is 0.
					m_Label.SetTagStatus
						("ShiftFactor", !CMathLib.FloatEqual(this.ShiftFactor, 1.0f));	

					DisableAutoShiftStrings();	

					m_Label.SetTagStatus
						((System.Collections.ICollection)CTransformer.s_ConnectorStrings, 0 == Phase);
				
					m_Label.UpdateStrings();
				}
			}
			#region Block unrepresented feeders
 			else
			{
				Blk.SetBlocked(true);
			}
			#endregion
		}

		[Editable]
		public TransformerCategoryEnum Category { get {return m_ParentTransformer.Category;} }

		/// <summary>
		/// A copy from another damage curve takes its point data and fault frequency. Any other
		/// element falls back to the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if(Other is CTransformerDamageCurve)
				CopyState((CTransformerDamageCurve)Other);
			else
				base.Copy(Other);
		}

		internal void CopyState(CTransformerDamageCurve o)
		{
			m_Curve.CopyFrom(o.m_Curve);
			m_Lines.CopyFrom(o.m_Lines);
			this.faultFrequency = o.faultFrequency;
			base.CopyCurveSettings(o);
		}

		internal override CGraphElement CurveTop {get {return this;}}

		public string DamageSideString {get {return m_ParentTransformer.DamageSideString;}}

		/// <summary>
		/// Places the label at the average of the segment points, with X pushed right by 1.5 times
		/// the calculated shift factor. The shifted variant is moved 7 units further on Y,
		/// presumably so the two labels do not overlap. Without segment points, the base position
		/// is used.
		/// </summary>
		internal override PointF DefaultLabelPosition
		{
			get
			{
				if(null != m_Lines.GetCurrentUnit() && 0 < m_Lines.GetCurrentUnit().Length)
				{
					PointF pt = CMathLib.Average(m_Lines.GetCurrentUnit());
					pt.X *= 1.5f * CalculatedShiftFactor;

					if(m_Properties.m_DisplayName == ShiftedWithstandDisplayName)
						pt.Y += 7.0f;

					return pt;
				}
				else
					return base.DefaultLabelPosition;
			}
		}

		public override bool Enabled
		{
			// The plot is enabled only while the parent transformer has damage plotting turned on,
			// in addition to this element's own flags.
			get {return Available && m_Enabled && Show() && m_ParentTransformer.PlotDamage;}
			set {base.Enabled = value;}
		}

		[Editable]
		internal override CoordinationFaultEnum FaultType
		{
			get {return m_ParentTransformer.FaultType;}
			set {m_ParentTransformer.FaultType = value;}
		}

		public TransformerFaultFrequencyEnum FaultFrequency { get {return this.faultFrequency;} set {this.faultFrequency = value;}}
		
		public TransformerDamageSide FaultSide {get {return m_ParentTransformer.FaultSide;}}

		[Editable]
		public string FaultSideString
		{
			get {return m_ParentTransformer.FaultSideString;}
		}

		[Editable]
		public float FullLoadAmps
		{
			get {return m_ParentTransformer.FullLoadAmps;}
			set {m_ParentTransformer.FullLoadAmps = value;}
		}

        [PropertyFlag]
		public float PrimkV
		{
			get {return m_ParentTransformer.PrimkV;}
			set {m_ParentTransformer.PrimkV = value;}
		}

        [PropertyFlag]
        public float PrimkVA
        {
            get { return m_ParentTransformer.PrimkVA; }
            set { m_ParentTransformer.PrimkVA = value; }
        }

        [PropertyFlag]
        public float PrimMaxkVA
        {
            get { return m_ParentTransformer.PrimMaxkVA; }
            set { m_ParentTransformer.PrimMaxkVA = value; }
        }

        [PropertyFlag]
        public float PrimaryFLA
        {
            get { return m_ParentTransformer.PrimaryFLA; }
            set { m_ParentTransformer.PrimaryFLA = value; }
        }

        [PropertyFlag]
        public float PrimMaxFLA
        {
            get { return m_ParentTransformer.PrimMaxFLA; }
            set { m_ParentTransformer.PrimMaxFLA = value; }
        }

        [PropertyFlag]
		public float SeckV
		{
			get {return m_ParentTransformer.SeckV;}
			set {m_ParentTransformer.SeckV = value;}
		}

        [PropertyFlag]
        public float SeckVA
        {
            get { return m_ParentTransformer.SeckVA; }
            set { m_ParentTransformer.SeckVA = value; }
        }

        [PropertyFlag]
        public float SecMaxkVA
        {
            get { return m_ParentTransformer.SecMaxkVA; }
            set { m_ParentTransformer.SecMaxkVA = value; }
        }

        [PropertyFlag]
        public float SecondaryFLA
        {
            get { return m_ParentTransformer.SecondaryFLA; }
            set { m_ParentTransformer.SecondaryFLA = value; }
        }

        [PropertyFlag]
        public float SecMaxFLA
        {
            get { return m_ParentTransformer.SecMaxFLA; }
            set { m_ParentTransformer.SecMaxFLA = value; }
        }

        /// <summary>
        /// The tertiary values exist only on three-winding parents; any other parent reads -1 and
        /// ignores writes.
        /// </summary>
        [PropertyFlag]
        public float TerkV
        {
            get { return (((m_ParentTransformer is CTransformer3w) 
                ? ((CTransformer3w)m_ParentTransformer).TerkV : -1.0f)); }
            set { if (m_ParentTransformer is CTransformer3w)
                ((CTransformer3w)m_ParentTransformer).TerkV = value; }
        }

        [PropertyFlag]
        public float TerkVA
        {
            get { return (((m_ParentTransformer is CTransformer3w)
                ? ((CTransformer3w)m_ParentTransformer).TerkVA : -1.0f)); }
            set { if (m_ParentTransformer is CTransformer3w)
                ((CTransformer3w)m_ParentTransformer).TerkVA = value; }
        }

        [PropertyFlag]
        public float TerMaxkVA
        {
            get { return (((m_ParentTransformer is CTransformer3w)
                ? ((CTransformer3w)m_ParentTransformer).TerMaxkVA : -1.0f)); }
            set { if (m_ParentTransformer is CTransformer3w)
                ((CTransformer3w)m_ParentTransformer).TerMaxkVA = value; }
        }

        [PropertyFlag]
        public float TertiaryFLA
        {
            get { return m_ParentTransformer.TertiaryFLA; }
            set { m_ParentTransformer.TertiaryFLA = value; }
        }

        [PropertyFlag]
        public float TerMaxFLA
        {
            get { return m_ParentTransformer.TerMaxFLA; }
            set { m_ParentTransformer.TerMaxFLA = value; }
        }

		[Editable]
		public float InrushCurrent { get {return m_ParentTransformer.InrushCurrent;}}

		[Editable]
		public float InrushDuration { get {return m_ParentTransformer.InrushDuration;} set {m_ParentTransformer.InrushDuration = value;}}

		[Editable]
		public float InrushMultiplier { get {return m_ParentTransformer.InrushMultiplier;} set {m_ParentTransformer.InrushMultiplier = value;}}

		[Editable]
		public float InrushTimeConstant { get {return m_ParentTransformer.InrushTimeConstant;} set {m_ParentTransformer.InrushTimeConstant = value;}}

		/// <summary>
		/// Builds the localized display name, for example the shifted name followed by the
		/// localized word for Frequent in parentheses. A frequency that is neither value gets no
		/// suffix.
		/// </summary>
		public override String GetElementName()
		{
			String Index = String.Empty;

			if(IsShifted == true)
			{
				Index = ShiftedWithstandDisplayName;
			}
			else
			{
				Index = Withstand100LocalizedName;
			}
			
			if(FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
			{
				Index = Index + " (" + FrequentLocalizedName + ")";
			}
			else if(FaultFrequency == TransformerFaultFrequencyEnum.Infrequent)
			{
				Index = Index + " (" + InfrequentLocalizedName + ")";
			}
			return Index;
		}
		/// <summary>
		/// Same shape as GetElementName but built from the invariant names, for example "Shifted
		/// Withstand (Frequent)".
		/// </summary>
		internal override String GetIndex()
		{
			String Index = String.Empty;

			if(IsShifted == true)
			{
				Index = ShiftedWithstandName;
			}
			else
			{
				Index = Withstand100Name;
			}
			
			if(FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
			{
				Index = Index + " (" + FrequentName + ")";
			}
			else if(FaultFrequency == TransformerFaultFrequencyEnum.Infrequent)
			{
				Index = Index + " (" + InfrequentName + ")";
			}
			return Index;
		}

		/// <summary>
		/// Returns only the invariant base name, without the frequency suffix.
		/// </summary>
		internal String GetBaseIndex()
		{
			String Index = String.Empty;

			if(IsShifted == true)
			{
				Index = ShiftedWithstandName;
			}
			else
			{
				Index = Withstand100Name;
			}
			
			return Index;
		}

		[Editable]
		public float kA {get {return m_ParentTransformer.kA;}}
		[Editable]
		public float kV {get {return m_ParentTransformer.kV;}}
		[Editable]
		public float kVA {get {return m_ParentTransformer.kVA;}}

		public float RawkV { get {return m_ParentTransformer.RawkV;}}
		[Editable]
		public virtual float ZBaseMVA {get {return m_ParentTransformer.ZBaseMVA;}}
		public virtual float ZBasekVA {get {return m_ParentTransformer.ZBasekVA;}}
		[PropertyFlag]
		public float MaxkVA {get {return m_ParentTransformer.MaxkVA;}}
        [PropertyFlag]
        public override String Manufacturer
		{
			get {return String.Empty;}
            set { }
		}

		/// <summary>
		/// Returns float.MinValue when neither child is enabled, so callers taking a maximum across
		/// elements are not affected by an empty plot.
		/// </summary>
		internal override float MaximumXValue
		{
			get
			{
				float fResult = float.MinValue;			

				if(m_Curve.Enabled)
					fResult = m_Curve.MaximumXValue;

				if(m_Lines.Enabled)
					fResult = Math.Max(m_Lines.MaximumXValue, fResult);

				return fResult;
			}
		}

		/// <summary>
		/// Returns float.MaxValue when neither child is enabled, the mirror of MaximumXValue.
		/// </summary>
		internal override float   MinimumXValue
		{
			get
			{
				float fResult = float.MaxValue;

				if(m_Curve.Enabled)
					fResult = m_Curve.MinimumXValue;

				if(m_Lines.Enabled)
					fResult = Math.Min(m_Lines.MinimumXValue, fResult);

				return fResult;
			}
		}

        [PropertyFlag]
        public override String Model
		{
			get {return String.Empty;}
            set { }
		}

		/// <summary>
		/// Draws the combined path built by UpdatePath with this element's pen, and adds the
		/// children's data points only when ShowPoints is set.
		/// </summary>
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			BaseOnPaint(ptOffset, g);

			g.DrawPath(LinePen, m_Path);

            if (ShowPoints)
            {
                m_Curve.PaintDataPoints(g);
                m_Lines.PaintDataPoints(g);
            }
		}

		[Editable]
		public String PrimConnectionString {get {return m_ParentTransformer.PrimConnectionString;}}
		public int Phase { get {return m_ParentTransformer.Phase;}}

		/// <summary>
		/// Curve points are included only when the curve child is enabled; segment points are
		/// always appended after them.
		/// </summary>
		internal override PointF [] PointsForIntegration
		{
			get
			{
				ArrayList Points = new ArrayList();

				if(m_Curve.Enabled)
					Points.AddRange(m_Curve.PointsForIntegration);

				Points.AddRange(m_Lines.PointsForIntegration);

				return (PointF[])Points.ToArray(typeof(PointF));
			}
		}

		[Editable]
		public virtual float PosXoverR {get {return m_ParentTransformer.PosXoverR;}}
		public float PosZ {get {return m_ParentTransformer.PosZ;}}
		public TransformerDamageSide ProtectionSide {get {return m_ParentTransformer.ProtectionSide;}}
		[Editable]
		public String ProtectionSideString
		{
			get {return m_ParentTransformer.ProtectionSideString;}
		}
		[Editable]
		public String FaultFrequencyType
		{
			get
			{
				if(FaultFrequency == TransformerFaultFrequencyEnum.Infrequent)
					return "Infrequent";

				if(FaultFrequency == TransformerFaultFrequencyEnum.Frequent)
					return "Frequent";

				return "";
			}
		}

		[Editable]
		public float Rating {get {return m_ParentTransformer.Rating;}}

		[Editable]
		public String RatingUnits {get {return m_ParentTransformer.RatingUnits;}}
		public override float RawVoltage
		{
			get {return m_ParentTransformer.RawVoltage;}
			set{}
		}

		/// <summary>
		/// Changing the scale factor refreshes the label strings right away instead of waiting for
		/// the next recalculation.
		/// </summary>
		[Editable]
		public override float ScaleFactor
		{
			get {return base.ScaleFactor;}
			set
			{
				base.ScaleFactor = value;
				UpdateStandardStrings();
			}
		}

		[Editable]
		public String SecConnectionString {get {return m_ParentTransformer.SecConnectionString;}}

        public override IGraphElement SelectTop()
        {
            return this;
        }

        internal override IGraphElement SelectTop4Paint()
        {
            return this;
        }

		internal bool AnyChildPresentAndEnabled()
		{
			return m_ParentTransformer.AnyChildPresentAndEnabled();
		}

		[Editable]
		public StandardEnum Standard
		{
			get {return m_ParentTransformer.Standard;}
			set {m_ParentTransformer.Standard = value;}
		}

		[Editable]
		public virtual String TypeName
		{
			get
			{
				if(m_ParentTransformer is CTransformer3w)
					return ((CTransformer3w)m_ParentTransformer).TypeName;

				return String.Empty;
			}
		}
		[Editable]
		public virtual String TerConnectionString
		{
			get
			{
				if(m_ParentTransformer is CTransformer3w)
					return ((CTransformer3w)m_ParentTransformer).TerConnectionString;

				return String.Empty;
			}
		}

		public override CGraphElement Top {get {return this;}}

		/// <summary>
		/// Label tags follow the parent's curve-shift flag and the current standard, so exactly one
		/// of the ANSI and IEC strings shows when the standard is one of those two.
		/// </summary>
		public void UpdateStandardStrings()
		{
			if(AllowLabelUpdate())
			{
				m_Label.SetTagStatus("ScaleFactor", m_ParentTransformer.CurveShift);

				m_Label.SetTagStatus("ANSIString", Standard == StandardEnum.ANSI);
				m_Label.SetTagStatus("IECString", Standard == StandardEnum.IEC);

				m_Label.UpdateStrings();
			}
		}

		/// <summary>
		/// The selection path is rebuilt after the base drawing path so that hit-testing matches
		/// what is drawn.
		/// </summary>
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			UpdateSelectPath();
		}

		public float XoverR
		{
			get {return m_ParentTransformer.XoverR;}
		}

		public TransformerTypeEnum XfrmType
		{
			get {return m_ParentTransformer.XfrmType;}
			set {m_ParentTransformer.XfrmType = value;}
		}

		[Editable]
		public virtual String XFMRType
		{
			get
			{
				if(m_ParentTransformer is CTransformer2w)
					return ((CTransformer2w)m_ParentTransformer).XFMRType;

				return String.Empty;
			}
		}

		public float Zt
		{
			get {return m_ParentTransformer.Zt;}
		}

		internal override float GetPlotkV(out DBID BusDbid)
		{
			return m_ParentTransformer.GetPlotkV(out BusDbid);
		}
		public override String GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("OtiGr_Edit_tab_Protection");
		}
		internal override string EditPath
		{
			get
			{
				return String.Format(CGraphElement.s_XmlFormatEditTab, 
					ResourceText.GetText("OtiGr_Edit_tab_Protection"));
			}
		}

		internal override AutoShiftUsageKind AutoShiftUsage { get { return AutoShiftUsageKind.ProtectiveZone; } }
	}
}

namespace FenbeRex
{
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

	/// <summary>
	/// Holds one of the two point sets of a damage plot and takes the auto-star type and raw
	/// voltage from its owning damage curve.
	/// </summary>
	public class DamageCurveElement : ClippedCurveElement
	{
		protected CTransformerDamageCurve Owner2 = null;
		/// <summary>
		/// Creates its own selection path and adds itself to the owning damage curve, so
		/// constructing one is enough to attach it.
		/// </summary>
		public DamageCurveElement(CGraphElementProperties Properties, CTransformerDamageCurve Parent) : base(Properties)
		{
			Owner2 = Parent;
			InitializeComponent();
			m_SelectPath = new GraphicsPath();
            m_Properties.m_ElementType = this.GetType();
            LinePen = m_Properties.GetPen();
			Parent.Add(this);
		}	
		
        public override DamageElementType AutoStarDamageElementType
        {
			get {return Owner2.AutoStarDamageElementType;}
			set {}
        }
		public override bool Enabled
		{
			// An element holding fewer than two raw points is never enabled, which is how the
			// owner hides a child by giving it an empty array.
			get{return base.Enabled && null != RawDataPoints && 1 < RawDataPoints.Length;}
			set{base.Enabled = value;}
		}
		
		public override bool IsElementVisible
		{
			get
            {
                return true;
            }
		}
		
		/// <summary>
		/// Range checking is turned off for these points.
		/// </summary>
		protected override bool NeedRangeCheck
		{
			get{return false;}
		}
        public override float RawVoltage
        {
            get{return Owner2.RawVoltage;}
            set{}
        }
	}
}
