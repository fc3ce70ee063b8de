/*
 * Plots transformer inrush in one of three forms chosen by inrushKind: a single point drawn as a
 * filled dot inside an outline ring, a six-point piecewise curve, or a smooth exponential decay
 * curve. CalculateDataPoints builds RawDataPoints from ZBaseFLA, the multiplier, the duration or
 * time constant, and the owner's system frequency. It then hands them to the base for display
 * conversion and refreshes the label tags. UpdatePath and UpdateSelectPath add the circle geometry
 * for the point form, and OnPaint fills it. SetInrushType changes the form and updates the label
 * first.
 */
namespace FenbeRex
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using LorraTix;

	/// <summary>
	/// Transformer inrush shown as a point or as a curve.
	/// </summary>
	public class InrushCurveElement : TransformerElement
	{
		internal static readonly string InrushName = "Inrush";
		internal static readonly string InrushDisplayName = ResourceText.GetText("LordelinGr_Inrush");

		/// <summary>
		/// Holds the inner filled dot for the point form; it is rebuilt in UpdatePath.
		/// </summary>
		protected GraphicsPath fillPath = new GraphicsPath();

		protected float fullLoadAmpsValue;
		protected float inrushDurationValue;
		protected TransformerInrushType inrushKind = TransformerInrushType.Undefined;
		protected float timeConstant;
		protected float multiplier;
		/// <summary>
		/// Pixel sizes: a 2 px dot, a 4 px outline ring and a 5 px selection circle, each diameter
		/// being twice its radius.
		/// </summary>
		private static readonly float PointRadius = 2;
		private static readonly float OutlineRadius = 4;
		private static readonly float PointDiameter = PointRadius + PointRadius;
		private static readonly float OutlineDiameter = OutlineRadius + OutlineRadius;
		/// <summary>
		/// Delegate to CalculateTime, created on the first equation-curve calculation and then
		/// reused.
		/// </summary>
		private CMathLib.Evaluate curveSolver;
		private static readonly float SelectRadius = 5;
		private static readonly float SelectDiameter = SelectRadius + SelectRadius;
		public InrushCurveElement(CGraphElementProperties Properties, CTransformer Parent) : base(Properties, Parent)
		{
			UseCurveFlag = true;
			InitializeComponent();
			Label = new ElementLabel(this);
		}
		internal override bool AppendPath()
		{
			return false;
		}
		/// <summary>
		/// Rectangular area that contains this graph element
		/// </summary>
		public override RectangleF Bounds
		{
			get
			{
				RectangleF Bounds = RectangleF.Empty;
				// An Undefined form or a missing axis yields RectangleF.Empty.
				if (XAxis != null && YAxis != null)
				{
					switch (inrushKind)
					{
						case TransformerInrushType.Point:
							if (null != RawDataPoints && 0 < RawDataPoints.Length)
							{
								// The point is converted to form pixels and padded by
								// OutlineRadius on each side, then converted back to user units,
								// so the bounds cover the drawn ring. X values are scaled by
								// CalculatedShiftFactor.
								float X = ((Axis)XAxis).ToFormPoint(RawDataPoints[0].X, PhaseBaseVoltage);
								float Y = YAxis.ConvertToForm(RawDataPoints[0].Y);
								float Left = XAxis.ToUserPoint(X-OutlineRadius, PhaseBaseVoltage)*CalculatedShiftFactor;
								float Top = YAxis.ConvertToUser(Y-OutlineRadius);
								float Right = XAxis.ToUserPoint(X+OutlineRadius, PhaseBaseVoltage)*CalculatedShiftFactor;
								float Bottom = YAxis.ConvertToUser(Y+OutlineRadius);
								Bounds = new RectangleF(Left, Bottom, Right-Left, Top-Bottom);
							}
							break;
						case TransformerInrushType.PiecewiseCurve:
						case TransformerInrushType.EquationCurve:
							Bounds = base.Bounds;
							break;
						default:
							break;
					}
				}
				return Bounds;
			}
		}
		internal override object Clone()
		{
			return null;
		}
		internal void CopyFrom(InrushCurveElement op)
		{
			base.CopyFrom(op);
			fullLoadAmpsValue = op.fullLoadAmpsValue;
			inrushDurationValue = op.inrushDurationValue;
			timeConstant = op.timeConstant;
			multiplier = op.multiplier;
			inrushKind = op.inrushKind;
		}
		internal override void Copy(CGraphElement CU)
		{
			if(CU is InrushCurveElement)CopyFrom((InrushCurveElement)CU);
			else base.Copy(CU);
		}
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker Blocker = this.Blocker;
			if(null == Blocker)
			{
				// Without an owner or a positive frequency the raw points are cleared and a
				// message is logged, but the base calculation and label update still run.
				if(null == Owner || 0 >= Owner.SystemFrequency)
				{
					RawDataPoints = null;
					LogTemporary(ResourceText.GetText("The_system_frequency_is_not_defined"),"");
				}
				else
				{
					switch(inrushKind)
					{
						case TransformerInrushType.Point:
							if(null == RawDataPoints || 1 != RawDataPoints.Length)
							{
								RawDataPoints = new PointF[1];
							}
							// X is the inrush current and Y is the duration divided by the system
							// frequency; a duration of 6 at frequency 60 gives 0.1.
							RawDataPoints[0].X = InrushCurrent;
							RawDataPoints[0].Y = InrushDuration / Owner.SystemFrequency;
							if(m_Label is ElementLabel)((ElementLabel)m_Label).SetDefaultLabelPosition(LabelPositionEnum.Below);
							break;
						case TransformerInrushType.PiecewiseCurve:
							// The existing array is reused when it already has six entries.
							if(null == RawDataPoints || 6 != RawDataPoints.Length)
							{
								RawDataPoints = new PointF[6];
							}
							// X values are MIA / 6, / 4, / 2, MIA and 2.083 × MIA. Y values are
							// 1000, 100, 10, 1 and 0.1 times TIA. With ZBaseFLA 100, multiplier
							// 12, duration 6 and frequency 60, the X values are 200, 300, 600,
							// 1200 and 2499.6, and the Y values are 100, 10, 1, 0.1 and 0.01.
							float MIA = ZBaseFLA * multiplier;
							RawDataPoints[0].X = MIA / 6;
							RawDataPoints[1].X = MIA / 4;
							RawDataPoints[2].X = MIA / 2;
							RawDataPoints[3].X = MIA;
							RawDataPoints[4].X = 2.083f * MIA;
							float TIA = InrushDuration / Owner.SystemFrequency;
							RawDataPoints[0].Y = 1000 * TIA;
							RawDataPoints[1].Y = 100 * TIA;
							RawDataPoints[2].Y = 10 * TIA;
							RawDataPoints[3].Y = TIA;
							RawDataPoints[4].Y = 0.1f * TIA;
							// The last point sits at Y 0.001, with X taken from the line through
							// points 3 and 4.
							RawDataPoints[5].Y = 0.001f;
							RawDataPoints[5].X = CMathLib.LinearInterpolateYLog(0.001f, RawDataPoints[3], RawDataPoints[4]);
							if(m_Label is ElementLabel)((ElementLabel)m_Label).SetDefaultLabelPosition(LabelPositionEnum.Above);
							break;
						case TransformerInrushType.EquationCurve:
							if(null == curveSolver)
							{
								curveSolver = new CMathLib.Evaluate(CalculateTime);
							}
							// The curve runs from 1.3 × ZBaseFLA up to the current at time 0.001,
							// with CalculateTime giving each point's time.
							RawDataPoints = CMathLib.MakeSmoothCurveX(ZBaseFLA * 1.3f, CalculateCurrent(0.001f), curveSolver);
							if(m_Label is ElementLabel)((ElementLabel)m_Label).SetDefaultLabelPosition(LabelPositionEnum.Above);
							break;
						default:
							break;
					}
				}
				base.CalculateDataPoints(ptOffset, true);
				if(AllowLabelUpdate())
				{
					m_Label.OnLayoutChanged();
					// ShiftFactor is tagged only when it differs from 1. The time constant is
					// tagged only for the equation curve, and duration for the other forms.
					m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1));
					m_Label.SetTagStatus("InrushTimeConstant", inrushKind == TransformerInrushType.EquationCurve);
					m_Label.SetTagStatus("InrushDuration", inrushKind != TransformerInrushType.EquationCurve);
					m_Label.UpdateStrings();
				}
			}
			else Blocker.SetBlocked(true);
		}
		internal override bool ConnectToPrevious
		{
			get{return false;}
		}
		private float CalculateCurrent(float t)
		{
			double i0 = ZBaseFLA * multiplier / Math.Sqrt(2);
			double I = Math.Exp(-t * Owner.SystemFrequency / timeConstant) * i0;
			return (float)I;
		}
		/// <summary>
		/// Inverse of CalculateCurrent: t = −ln(I / i0) × τ / f, so 465.7 maps back to about 0.1.
		/// </summary>
		private float CalculateTime(float I)
		{
			double i0 = ZBaseFLA * multiplier / Math.Sqrt(2);
			double t = -Math.Log(I/i0) * timeConstant / Owner.SystemFrequency;
			return (float)t;
		}
		[DelegatedProperty]
		public override float FullLoadAmps
		{
			get{return fullLoadAmpsValue;}
			set {fullLoadAmpsValue = value;}
		}
		public override string GetElementName()
		{
			return InrushDisplayName;
		}
		internal override string GetIndex()
		{
			return InrushDisplayName;
		}
		internal override float GetXValue(float YValue, out string Condition)
		{
			// In calculation-only mode the point form answers any Y at or below the minimum with
			// the inrush current and the trip condition.
			if ((TransformerInrushType.Point == inrushKind) && CalculationOnly &&
				CMathLib.FloatLE(YValue, base.MinimumCalculationYValue))
			{
				Condition = GetTripCondition();
				return InrushCurrent;
			}
			else return base.GetXValue(YValue, out Condition);
		}
		internal override bool IncludeForMeasurement()
		{
			return false;
		}
		[DelegatedProperty]
		public override float InrushCurrent
		{
			// Computed locally from ZBaseFLA and the stored multiplier instead of being read from
			// the transformer.
			get {return ZBaseFLA * multiplier;}
		}
		internal TransformerInrushType GetCurrentUnit()
		{
			return inrushKind;
		}
		internal void SetInrushType(TransformerInrushType value)
		{
			if(AllowLabelUpdate())
			{
				// Only a real change away from a defined form on a non-temporary transformer calls
				// elg on the label properties.
				if(!transformer.Temporary && TransformerInrushType.Undefined != inrushKind && value != inrushKind)
				{
					if(null != m_Label)m_Label.Properties.elg();
				}
				// Tags are set from the new value, because inrushKind is assigned only after the
				// label is updated.
				m_Label.SetTagStatus("InrushTimeConstant", value == TransformerInrushType.EquationCurve);
				m_Label.SetTagStatus("InrushDuration", value != TransformerInrushType.EquationCurve);
				m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1));
				DisableAutoShiftStrings();
				m_Label.UpdateStrings();
			}
			inrushKind = value;
		}
		[DelegatedProperty]
		public override float InrushDuration
		{
			get {return inrushDurationValue;}
			set {inrushDurationValue = value;}
		}
		[DelegatedProperty]
		public override float InrushMultiplier
		{
			get {return multiplier;}
			set {multiplier = value;}
		}
		[DelegatedProperty]
		public override float InrushTimeConstant
		{
			get {return timeConstant;}
			set {timeConstant = value;}
		}
		public override bool IsElementVisible
		{
			get
			{
				// Hidden when obscured or when the chain start X is not positive.
				return !IsObscured && 0 < ChainStartValue.X;
			}
		}
		internal override float MinimumCalculationYValue
		{
			// The point form in calculation-only mode uses the smallest float accepted for
			// logarithms as its minimum Y.
			get{return TransformerInrushType.Point == inrushKind && CalculationOnly ? CMathLib.MinimumFloatForLog : base.MinimumCalculationYValue;}
		}
		internal override void OnPaintFill(Size ptGridOffset, Graphics g)
		{
			if(TransformerInrushType.Point == inrushKind)g.FillPath(FillBrush, fillPath);
		}
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// The base paint is not called: the dot is filled first, then the path, which holds
			// the outline ring for the point form, is drawn over it.
			if(TransformerInrushType.Point == inrushKind)g.FillPath(FillBrush, fillPath);
			if(ShowPoints && TransformerInrushType.Point != inrushKind)PaintDataPoints(g);
			g.DrawPath(LinePen, m_Path);
		}
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			// The arcs are added after the base rebuilds m_Path; the dot goes into fillPath and
			// the ring into m_Path.
			if(TransformerInrushType.Point == inrushKind && null != DisplayPoints && 0 < DisplayPoints.Length)
			{
				PointF Point = DisplayPoints[0];
				fillPath.Reset();
				fillPath.AddArc(Point.X - PointRadius, Point.Y - PointRadius, PointDiameter, PointDiameter, 0.0F, 360.0F);
				m_Path.AddArc(Point.X - OutlineRadius, Point.Y - OutlineRadius, OutlineDiameter, OutlineDiameter, 0.0F, 360.0F);
			}
			UpdateSelectPath();
		}
		internal override void UpdateSelectPath()
		{
			if(TransformerInrushType.Point == inrushKind)
			{
				// The select path stays empty when there is no display point.
				m_SelectPath.Reset();
				if(null != DisplayPoints && 0 < DisplayPoints.Length)
				{
					PointF Point = DisplayPoints[0];
					// The 5 px selection circle is larger than the 4 px ring, so clicks just
					// outside the drawn point still hit.
					m_SelectPath.AddArc(Point.X - SelectRadius, Point.Y - SelectRadius, SelectDiameter, SelectDiameter, 0.0F, 360.0F);
				}
			}
			else base.UpdateSelectPath();
		}
	}
}
