/*
 * Builds one motor-starting time-current plot out of eight child elements: a full-load-amps line,
 * two smoothing arcs, a starting-time line, a locked-rotor-amps line, a main curve, a
 * starting-device chain and an inrush tail. The parent motor supplies the voltage-start
 * percentages, LRC, kV, fault type and nameplate strings shown in the label. AddMotorStartingCurve
 * and AddMotorStartingDeviceCurve take simulated point lists, trim their low-time end with
 * CleanCurveBottom, and set FLA and LRA from the curve ends. CalculateDataPoints then builds the
 * inrush tail, retunes the arc radii and hands off to the base class before rebuilding the paths
 * and label. The FullLoadAmps, LockRotorAmps, StartingTime and CurveNumber setters push their
 * values into the matching child lines, while ShowCurve and MsCurveType switch which children are
 * enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Collections;
using LorraTix;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
	public class CMotorCurveElement : IntegratedCurveElement
	{
		#region Class Static Variables
		internal static readonly string DeviceDisplayName = "Motor Curves";
		internal static readonly string StartingLabelText = ResourceText.GetText("LordelinGr_Starting");
		protected static CGraphElementProperties s_DefaultProperty = null;
		/// <summary>
		/// Lowest time of the inrush tail; the tail is built only when the symmetric LRA time is
		/// above this value.
		/// </summary>
		protected static readonly float s_MinDoglegTime = 0.01f;
		internal static readonly string MsStudyLabelText = ResourceText.GetText("LordelinGr_MS_Study");

		#endregion

		#region Class Protected Variables

		protected MotorStartingElement m_ParentMotor;
		protected int m_curveNumber;
		/// <summary>
		/// Fraction applied to the parent's LRC, set by CurveNumber: 1 for curve 0, Vst2/100 for
		/// curve 1 and Vst3/100 for curve 2.
		/// </summary>
		protected float m_curveLRCPercentage = 1f;
		protected float m_FullLoadAmps = UnknownValue;
		protected float m_ServiceFactor = UnknownValue;
		protected float m_PercentLRA = UnknownValue;
		/// <summary>
		/// Stays at UnknownValue until set explicitly; while it does, LockRotorAmps derives the
		/// value from FLA and the LRA percentage.
		/// </summary>
		protected float m_LockRotorAmps = UnknownValue;
		protected bool m_showCurve = true;
		protected string m_CurveName = string.Empty;
		protected string m_StudyName = string.Empty;
		/// <summary>
		/// Symmetric LRA time: the top of the inrush tail and the cut-off time in CleanCurveBottom.
		/// </summary>
		protected float m_SymLRATime = 0.1f;
		protected float m_StartingTime = UnknownValue;
		/// <summary>
		/// The inrush tail is built only when this exceeds 1, and CleanCurveBottom acts whenever it
		/// differs from 1, including while it is still UnknownValue.
		/// </summary>
		protected float m_AsymMultiplier = UnknownValue;

        /// <summary>
        /// Set through MsCurveType and cleared by ShowCurve; when true, the arc radii are left
        /// alone and ApplyOLElementData skips the nameplate checks.
        /// </summary>
        protected bool m_UseMsCurve;
        protected bool m_MsSmoothCurve;

		protected GraphFaultElement m_FLALine;
		protected SmoothingArcElement m_Smooth1;
		protected ConnectedElement m_StartingTimeLine;
		protected SmoothingArcElement m_Smooth2;
		protected GraphElementBase m_LRALine;
		protected ClippedCurveElement m_Inrush;
		protected ChainElement m_StartingDeviceCurve;
		protected ClippedCurveElement m_Curve;


		protected CGraphElementProperties defaultProperty;

		/// <summary>
		/// Fractional offsets along the inrush tail: X scales the added current and Y scales the
		/// drop in time; CalculateDataPoints clones the array before using it.
		/// </summary>
		protected PointF[] s_InrushScaleFactors = {
			new PointF(0.05f, 0.5f),
			new PointF(0.23f, 0.80f),
			new PointF(0.65f, 0.96f),
			new PointF(1.00f, 1.00f)
		};

		#endregion

		#region Class CTor, Initializations

		/// <summary>
		/// Label is created before any child is added, so Add can register each child's label under
		/// this one. Each arc is built after the two lines it joins; the starting radii are
		/// replaced in CalculateDataPoints unless the MS curve is used.
		/// </summary>
		public CMotorCurveElement(CGraphElementProperties Properties, MotorStartingElement Parent)
			: base(Properties)
		{
			m_ParentMotor = Parent;
			
			m_SelectPath = new GraphicsPath();
			InitializeComponent();
			LinePen = m_Properties.GetPen();
			m_Properties.m_ElementType = this.GetType();
			Label = new MotorCurveLabel(this);
			m_FLALine = new GraphFaultElement(Properties);
			m_StartingTimeLine = new ConnectedElement(Properties);
			m_LRALine = new SmoothedGraphElement(Properties);
			m_Inrush = new CrossingCurveElement(Properties);
			m_Inrush.UseCurve = true;
			m_Curve = new CrossingCurveElement(Properties);
			m_StartingDeviceCurve = new ChainElement(Properties);
			m_Smooth1 = new SmoothingArcElement(m_FLALine, m_StartingTimeLine, Properties);
			m_Smooth1.SmoothingRadius(1.05f);
			m_Smooth2 = new SmoothingArcElement(m_StartingTimeLine, m_LRALine, Properties);
			m_Smooth2.SmoothingRadius(1.2f);
			Add(m_FLALine);
			Add(m_Smooth1);
			Add(m_StartingTimeLine);
			Add(m_Smooth2);
			Add(m_LRALine);
			Add(m_Curve);
			Add(m_StartingDeviceCurve);
			Add(m_Inrush);
		}

		#endregion

		#region OnPaint function

		public override void OnPaint(System.Drawing.Size ptOffset, Graphics g)
		{
			// The composite's own path is drawn first and the children after it, through the base
			// call.
			g.DrawPath(m_LinePen, m_Path);
			base.OnPaint(ptOffset, g);
			if (ShowPoints)
			{
				m_FLALine.PaintDataPoints(g);
				m_Smooth1.PaintDataPoints(g);
				m_StartingTimeLine.PaintDataPoints(g);
				m_Smooth2.PaintDataPoints(g);
				m_LRALine.PaintDataPoints(g);
				m_Curve.PaintDataPoints(g);
				m_Inrush.PaintDataPoints(g);
				m_StartingDeviceCurve.PaintDataPoints(g);
			}
		}
		#endregion

		#region Copy Function

		internal override void Copy(CGraphElement Other)
		{
			if (Other is CMotorCurveElement)
				CopyValuesFrom((CMotorCurveElement)Other);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Copies child data in place rather than replacing the child references, so the arcs stay
		/// bound to this element's own lines; the arcs take only geometry. The parent motor is not
		/// copied. The work is bracketed by StartSettingValues and EndSettingValues.
		/// </summary>
		internal void CopyValuesFrom(CMotorCurveElement d)
		{
			StartSettingValues();

			base.CopyCurveSettings(d);
			
			m_FLALine.CopyFrom(d.m_FLALine);
			m_Smooth1.CopyGeometryFrom(d.m_Smooth1);
			m_StartingTimeLine.CopyFrom(d.m_StartingTimeLine);
			m_Smooth2.CopyGeometryFrom(d.m_Smooth2);
			m_LRALine.CopyFrom(d.m_LRALine);
			m_Curve.CopyFrom(d.m_Curve);
			m_Inrush.CopyFrom(d.m_Inrush);
			m_StartingDeviceCurve.CopyFrom(d.m_StartingDeviceCurve);
			m_curveNumber = d.m_curveNumber;
			m_curveLRCPercentage = d.m_curveLRCPercentage;
			m_FullLoadAmps = d.m_FullLoadAmps;
			m_ServiceFactor = d.m_ServiceFactor;
			m_PercentLRA = d.m_PercentLRA;
			m_LockRotorAmps = d.m_LockRotorAmps;
			m_showCurve = d.m_showCurve;
			m_CurveName = d.m_CurveName;
			m_StudyName = d.m_StudyName;
			m_SymLRATime = d.m_SymLRATime;
			m_StartingTime = d.m_StartingTime;
			m_AsymMultiplier = d.m_AsymMultiplier;
			
			m_MsSmoothCurve = d.m_MsSmoothCurve;
			m_UseMsCurve = d.m_UseMsCurve;

			EndSettingValues();
		}

		#endregion

		internal void SetDefaultProperties(CGraphElementProperties d)
		{
			defaultProperty = d;
		}

		#region Accept Function

		public override void Accept(IElementVisitor V)
		{
			V.VisitMotor(this);
		}

		#endregion

		#region GraphElement Readonly Properties


		/// <summary>
		/// Built once on first use and shared by all instances; colours are locked for motor
		/// curves.
		/// </summary>
		static public CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (s_DefaultProperty == null)
			{
				s_DefaultProperty = new CGraphElementProperties(DeviceDisplayName, StartingLabelText,
					null, MotorCurveLabel.MotorIdFormats(), MotorCurveLabel.AutoLocation(), typeof(CMotorCurveElement));
				s_DefaultProperty.CanChangeColors = false;
			}
			return s_DefaultProperty;
		}


		#endregion

		/// <summary>
		/// Besides registering the child, links the child's label as a dependant of this label when
		/// both labels exist.
		/// </summary>
		internal override void Add(CurveElement2 newElement)
		{
			base.Add(newElement);
			LabelElement myLabel = Label;
			LabelElement newElementLabel = newElement.Label;
			if (myLabel != null && newElementLabel != null)
			{
				myLabel.AddDependantChildElement(newElementLabel);
			}
		}

		internal override void ApplyPropertyChanges()
		{
			if (m_Properties != null)
			{
				// Properties saved under a version below this threshold get the motor-ID
				// visibility set before the base applies the changes.
				if (5.57027f > m_Properties.m_Version)
				{
					m_Properties.SetVisibilityValue(MotorCurveLabel.MotorIdKey);
				}

				base.ApplyPropertyChanges();
			}
		}

		internal override string DeviceName()
		{
			return DeviceDisplayName;
		}

		internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
		{
			// While a blocker is attached, this only marks it blocked and computes nothing.
			if (null == Blocker)
			{
				ArrayList m = new ArrayList();
				// Needs m_SymLRATime above 0.01 and m_AsymMultiplier above 1. If either test
				// fails, the list stays empty and the inrush gets whatever Scale returns for an
				// empty list.
				if (!CMathLib.FloatGE(s_MinDoglegTime, m_SymLRATime)
					&& !CMathLib.FloatGE(1, m_AsymMultiplier))
				{
					float iMax = LockRotorAmps;
					// The tail starts at the last X of the starting-device curve when that curve
					// has points, otherwise at LockRotorAmps.
					if (m_StartingDeviceCurve.DataPoints != null && 0 < m_StartingDeviceCurve.DataPoints.Length)
					{
						iMax = m_StartingDeviceCurve.DataPoints[m_StartingDeviceCurve.DataPoints.Length - 1].X;
					}
					m.Add(new PointF(iMax, m_SymLRATime));
					float Dy = s_MinDoglegTime - m_SymLRATime;
					float Dx = (m_AsymMultiplier - 1) * iMax;
					PointF[] scale = (PointF[])s_InrushScaleFactors.Clone();

					// Example: iMax 600, SymLRATime 0.1, multiplier 1.6 gives Dx 360 and Dy -0.09,
					// so the points become (618, 0.055), (682.8, 0.028), (834, 0.0136) and (960,
					// 0.01), ending at multiplier times iMax at the minimum time.
					for (int i = 0; i < scale.Length; i++)
					{
						scale[i].X = Dx * scale[i].X + iMax;
						scale[i].Y = Dy * scale[i].Y + m_SymLRATime;
					}
					m.AddRange(scale);
				}
				m_Inrush.DataPoints = Scale(m);

				if (!m_UseMsCurve)
				{
					// The radii grow with the LRA/FLA ratio: LRA 600 and FLA 100 give 1.15 and
					// 1.3.
					m_Smooth1.SmoothingRadius(1 + 0.025f * LockRotorAmps / FullLoadAmps);
					m_Smooth2.SmoothingRadius(1 + 0.05f * LockRotorAmps / FullLoadAmps);
				}
				base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
				// Rebuilds the paths of the children too, and through the override below also the
				// select path used for hit testing.
				UpdatePath(ptOffset, true);
				if (AllowLabelUpdate())
				{
					// The shift-factor tag shows only when the shift differs from 1; the
					// start-type tag shows only when the parent has a start type other than NON
					// and its MS device flag is set.
					m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1));
					m_Label.SetTagStatus("StartTypeString", (MotorStartingDevicesEnum.NON != m_ParentMotor.StartType)
						&& m_ParentMotor.MsDeviceFlag);
					DisableAutoShiftStrings();
					m_Label.UpdateStrings();
				}
			}
			else
			{
				Blocker.SetBlocked(true);
			}
		}

		internal override CGraphElementProperties DefaultProperties()
		{
			CGraphElementProperties properties = null;
			// Saved per-element properties, keyed by the top element's DBID, are preferred when
			// the graph has a load key; otherwise the global entry for the device name is used.
			if (Graph != null && !string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
			{// try to get the original saved properties
				properties = FindSavedProperties(Graph.GetSavedGraphProperties(), VeryTop);
			}
			if (properties == null)
			{// get the one from the static program properties
				properties = CGraphProperties.FindGlobalElementProperty(VeryTop.DeviceName());
			}
			return properties;
		}

		internal static CGraphElementProperties FindSavedProperties(CGraphProperties properties, CGraphElement element)
		{
			// Returns null when the container, its dictionary or the key is missing.
			if (properties != null && properties.m_GraphElementProps != null && properties.m_GraphElementProps.ContainsKey(element.DBID))
			{
				return properties.m_GraphElementProps[element.DBID];
			}
			return null;
		}

		internal override string EditPath
		{
			get
			{
				return string.Format(s_XmlFormatEditTab,ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
			}
		}

		public override string GetElementName()
		{
			System.Text.StringBuilder strMotorName = new System.Text.StringBuilder(StartingLabelText);
			strMotorName.Append(" (");
			// Curve number picks the suffix: 1 uses Vst2, 2 uses Vst3, 3 uses the study name, and
			// any other value a fixed resource text.
			switch (m_curveNumber)
			{
				case 1:
					strMotorName.Append(m_ParentMotor.Vst2.ToString());
					strMotorName.Append(ResourceText.GetText(""));
					break;
				case 2:
					strMotorName.Append(m_ParentMotor.Vst3.ToString());
					strMotorName.Append(ResourceText.GetText(""));
					break;
				case 3:
					strMotorName.Append(m_StudyName + ")");
					break;
				default:
					strMotorName.Append(ResourceText.GetText("LordelinGr_100_Vst"));
					break;
			}
			return strMotorName.ToString();
		}

		internal override string GetIndex()
		{
			return m_curveNumber.ToString();
		}

		internal override CGraphElement MeasurementTop()
		{
			return m_ParentMotor;
		}

		internal override float GetPlotkV(out DBID BusDbid)
		{
			float kV = m_ParentMotor.GetPlotkV(out BusDbid);
			return kV;
		}

		public override IGraphElement HitTest(System.Drawing.Point pt)
		{
			// A disabled element never hits. This element's own select path is tried first, then
			// the children through the base.
			if (Enabled)
			{
				if (m_SelectPath.IsVisible(pt))
				{
					return this;
				}
				else
				{
					return base.HitTest(pt);
				}
			}
			return null;
		}

		/// <summary>
		/// Selection and painting always resolve to the composite, never to a single child.
		/// </summary>
		public override IGraphElement SelectTop()
		{
			return this;
		}

		internal override IGraphElement SelectTop4Paint()
		{
			return this;
		}

        internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			UpdateSelectPath();
		}

		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			// Without an owner, or while the curve is hidden, this returns false and changes
			// nothing.
			bool bReturn = false;
			if (StarOwner != null && m_showCurve)
			{
				bReturn = true;
				// MS curves skip the nameplate checks. For other curves, FLA, LRA and starting
				// time must each be positive, checked in that order, and the first failure is
				// logged with the edit tab to fix.
				if (m_UseMsCurve)
				{
					bReturn = StarOwner.ApplyOLElementData(this);
				}
				else if (0 >= FullLoadAmps)
				{
					Log(ResourceText.GetText("Full_load_amps_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Nameplate")));
					bReturn = false;
				}
				else if (0 >= LockRotorAmps)
				{
					Log(ResourceText.GetText("Lock_rotor_amps_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_LR_Model")));
					bReturn = false;
				}
				else if (0 >= StartingTime)
				{
					Log(string.Format(ResourceText.GetText("Full_load_acceleration_time_not_specified"), VST));
					bReturn = false;
				}
				else
				{
					bReturn = StarOwner.ApplyOLElementData(this);
					// A starting-device curve left with no points after the apply is disabled.
					if (null == m_StartingDeviceCurve.DataPoints || 1 > m_StartingDeviceCurve.DataPoints.Length)
					{
						m_StartingDeviceCurve.Enabled = false;
					}
				}

				if (!bReturn) // and after apply fails remove because we don't want to see this type of curves
				{
					// ShowCurve(false) also clears m_UseMsCurve.
					ShowCurve = false;
				}
			}
			return bReturn;
		}

		// Add a start time based curve to the original list of initial curves
		public void AddMotorStartingCurve(ArrayList Points)
		{
			if (Points == null || 0 >= Points.Count)
			{
				return;
			}
			// Logs a notice when the first simulated point's time does not exceed the full-load
			// acceleration time.
			if (CMathLib.FloatLE(((PointF)Points[0]).Y, m_StartingTime))
			{
				LogMessage(ResourceText.GetText("Simulation_time_full_load_acceleration_time"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Load_Model")));
			}

			CleanCurveBottom(Points);
			PointF[] p = GetPointArray(Points);
			// Point X values are scaled by the parent's IFL divided by 100.
			p = CMathLib.ScaleX(p, ((float)m_ParentMotor.IFL) / 100);

			// The first point gives FLA and the last gives LRA. FLA is set first because its
			// setter refreshes the LRA line from the still-derived value, and the explicit LRA
			// then overrides it.
			FullLoadAmps = p[0].X;
			LockRotorAmps = p[p.Length - 1].X;
			m_Curve.DataPoints = p;
		}

		// Add a motor starting-device annunciator curve to the original list of initial curves
		public void AddMotorStartingDeviceCurve(ArrayList Points)
		{
			if (Points == null || 0 >= Points.Count)
			{
				return;
			}
			// The first point carries the locked-rotor current and is not part of the plotted
			// chain; a repeated last point is dropped.
			PointF LRA = (PointF)Points[0];
			Points.RemoveAt(0);
			if (1 < Points.Count && CMathLib.FloatEqual((PointF)Points[Points.Count - 1], (PointF)Points[Points.Count - 2]))
			{
				Points.RemoveAt(Points.Count - 1);
			}
			CleanCurveBottom(Points);
			PointF Previous = PointF.Empty;
			int i;
			PointF current;
			float CurrentX;
			for (i = 0; i < Points.Count; i++)
			{
				current = (PointF)Points[i];
				// Points later than the starting time are removed, and the last one removed is
				// kept as Previous. At the first point at or before the starting time, the current
				// at that time is interpolated between the two points and put at the front.
				if (!CMathLib.FloatGE(m_StartingTime, current.Y))
				{
					Points.RemoveAt(i);
					i--;
					Previous = current;
				}
				else
				{
					if (Previous.IsEmpty)
					{
						// Nothing was removed, so the curve already ends within the starting time.
						break; // no curve before the starting time
					}
					CurrentX = CMathLib.LinearInterpolateYLog(m_StartingTime, current, Previous);
					Points.Insert(0, new PointF(CurrentX, m_StartingTime));
					LogMessage(string.Format(ResourceText.GetText("Starting_device_operation_beyond_full_load_acceleration_time_s_is_ignored"), VST, m_StartingTime));
					if (CMathLib.FloatLE(CurrentX, LRA.X))
					{
						break; // there was no portion of curve beyond starting time after start-up, don't care anymore
					}
					// When the interpolated current exceeds LRA, a point at LRA on the same time
					// is put in front, making a flat step at the starting time.
					Points.Insert(0, new PointF(LRA.X, m_StartingTime));
					
					break;
				}
			}
			PointF[] p = GetPointArray(Points);

			m_StartingDeviceCurve.DataPoints = p;
			LockRotorAmps = LRA.X;
			// Needs at least two points to draw a chain.
			m_StartingDeviceCurve.Enabled = 1 < Points.Count;
		}

		/// <summary>
		/// Works backwards towards index 1, so index 0 is never removed, and drops trailing points
		/// below m_SymLRATime. At the first point at or above that time, if anything was removed,
		/// it appends the current interpolated at that time. Example: for (500, 0.2), (550, 0.05),
		/// (560, 0.02) and time 0.1, the last two go and a point between 500 and 550 at 0.1 is
		/// appended.
		/// </summary>
		protected void CleanCurveBottom(ArrayList Points)
		{
			if (!CMathLib.FloatEqual(1, m_AsymMultiplier))
			{// remove the trailing points where the max is used and fix current
				PointF V = PointF.Empty;
				for (int i = Points.Count - 1; 0 < i; i--)
				{
					PointF current = (PointF)Points[i];
					if (!CMathLib.FloatLE(m_SymLRATime, current.Y))
					{
						Points.RemoveAt(i);
						V = current;
					}
					else
					{
						if (V.IsEmpty)
						{
							break;
						}
						// make the trailing end at the multiple of symmetric LRA
						float Current = CMathLib.LinearInterpolateYLog(m_SymLRATime, current, V);
						Points.Add(new PointF(Current, m_SymLRATime));
						break;
					}
				}
			}
		}

		#region properties

		[Editable()]
		public override float BasekV
		{
			set
			{
				// Positive kV is stored as volts (13.8 becomes 13800); zero or negative values,
				// such as sentinels, pass through unchanged.
				if (0 < value)
				{
					RawVoltage = value * 1000F;	// convert to volts
				}
				else
				{
					RawVoltage = value;
				}
			}
			get
			{
				return base.BasekV;
			}
		}

		public bool MsDeviceFlag
		{
			get
			{
				return m_ParentMotor.MsDeviceFlag;
			}
		}

		public bool MsSmoothFlag
		{
			get { return m_MsSmoothCurve; }
			set 
            {
                m_MsSmoothCurve = value;
                // Arcs are on only when smoothing is requested and the MS curve is off.
                // MsCurveType always turns the arcs off, so this must be set after it for the arcs
                // to come back.
                m_Smooth1.Enabled = value && !m_UseMsCurve;
                m_Smooth2.Enabled = value && !m_UseMsCurve;
            }
		}

		internal override PointF DefaultLabelPosition
		{
			get
			{
				// Needs two FLA points. Curve 0 computes its position from the second FLA point
				// and stores it as the parent's anchor; later curves reuse that anchor with Y
				// times CurveNumber*1.6, so anchor Y 200 for curve 2 gives 640.
				if (null != m_FLALine.DataPoints && 1 < m_FLALine.DataPoints.Length)
				{
					PointF relative = new PointF(m_FLALine.DataPoints[1].X * 0.3f * CalculatedShiftFactor, m_FLALine.DataPoints[1].Y * 2f);
					if (0 == CurveNumber)
					{
						m_ParentMotor.SetAnchorPoint(relative);
					}
					else if (!m_ParentMotor.GetAnchorPoint().IsEmpty)
					{
						relative = m_ParentMotor.GetAnchorPoint();
						relative.Y *= CurveNumber * 1.6f;
					}
					return relative;
				}
				else
				{
					return base.DefaultLabelPosition;
				}
			}
		}

		internal override AutoShiftUsageKind AutoShiftUsage
		{
			get
			{
				return AutoShiftUsageKind.CanFrom;
			}
		}

		internal override CoordinationFaultEnum FaultType
		{
			get
			{
				// Fault type always comes from the parent motor; assignments are ignored.
				return m_ParentMotor.FaultType;
			}
			set
			{
				; // do nothing
			}
		}
		public GraphFaultElement FLALine
		{
			get 
			{ 
				return m_FLALine; 
			}
		}
		/// <summary>
		/// These device fields have no meaning for a motor curve: each reads empty and ignores
		/// assignments.
		/// </summary>
		[PropertyFlag()]
		public override string Manufacturer
		{
			get { return string.Empty; }
			set { ; /* do nothing */ }
		}
		[PropertyFlag()]
		public override string MaxTripTime
		{
			get { return string.Empty; }
		}
		[PropertyFlag()]
		public override string MinTripTime
		{
			get { return string.Empty; }
		}
		[PropertyFlag()]
		public override string Model
		{
			get { return string.Empty; }
			set { ; /* do nothing */ }
		}
		[PropertyFlag()]
		public override string NoMaxTripTime
		{
			get { return string.Empty; }
		}
		[PropertyFlag()]
		public override string NoMinTripTime
		{
			get { return string.Empty; }
		}
		public override string Name
		{
			get
			{
				return m_CurveName;
			}
			set
			{
				m_CurveName = value;
			}
		}
		[Editable()]
		public string HP
		{
			get { return m_ParentMotor.HP; }
		}
		public float KV
		{
			get { return m_ParentMotor.KV; }
		}
		internal override LabelElement Label
		{
			get
			{
				return base.Label;
			}
			set
			{
				base.Label = value;
			}
		}
		[Editable()]
		public string RatedkV
		{
			get
			{
				return ValueFormatter.FormatKv(m_ParentMotor.RatedkV);
			}
		}
		[Editable()]
		public MotorRatingUnitsEnum RatingUnits
		{
			get
			{
				return m_ParentMotor.RatingUnits;
			}
		}
		public string VST
		{
			get
			{
				string V = "Vst = ";
				// Curve 3 replaces the whole text with the study label instead of a percentage.
				switch (m_curveNumber)
				{
					case 1:
						V += m_ParentMotor.Vst2 + "%";
						break;

					case 2:
						V += m_ParentMotor.Vst3 + "%";
						break;

					case 3:
						V = MsStudyLabelText;
						break;
					default:
						V += "100%";
						break;

				}
				return V;
			}
		}

		public override bool Available
		{
			get { return MotorCurveAvailable; }
		}
		public override bool IsElementVisible
		{
			get { return m_showCurve; }
		}
		[Editable()]
		public string StudyName
		{
			get
			{
				return m_StudyName;
			}
			set
			{
				m_StudyName = value;
			}
		}

		public override CGraphElement Top
		{
			get
			{
				return this;
			}
		}


		public bool ShowCurve
		{
			// Clears MS mode and switches the main curve, starting-time line, LRA line, FLA line
			// and inrush on or off; the arcs and the starting-device curve keep their state.
			set
			{
                m_UseMsCurve = false;
				m_showCurve = value;
				m_Curve.Enabled = value;
				StartingTimeLine.Enabled = value;
				m_LRALine.Enabled = value;
				m_FLALine.Enabled = value;
				m_Inrush.Enabled = value;
			}
		}


		/// <summary>
		/// Sets only the flag, without enabling or disabling any child.
		/// </summary>
		public bool MotorCurveAvailable
		{
			get
			{
				return m_showCurve;
			}
			set
			{
				m_showCurve = value;
			}
		}

		[PropertyFlag()]
		public string MotorIDSuffix
		{
			get
			{
				// Curves 0 to 2 show VstFactor as a percentage (0.8 gives "-80%"), curve 3 shows
				// the study name, and other numbers show nothing.
				switch (m_curveNumber)
				{
					case 0:
					case 1:
					case 2:
						return string.Format("-{0}%", VstFactor * 100);
					case 3:
						return string.Format("-{0}", StudyName);
					default:
						return string.Empty;
				}
			}
		}

		public float AsyMultiplier
		{
			get
			{
				return m_AsymMultiplier;
			}
			set
			{
				m_AsymMultiplier = value;
			}
		}
		
		public bool MsCurveType
		{
			get { return m_UseMsCurve; }
			// Enables the main curve and visibility to match the value, and always disables the
			// arcs, starting-time line, LRA line and starting-device curve; FLA and inrush are
			// untouched.
			set 
            {
                m_UseMsCurve = value;
                m_Curve.Enabled = value;
                m_showCurve = value;
                m_Smooth1.Enabled = false;
                m_StartingTimeLine.Enabled = false;
                m_Smooth2.Enabled = false;
                m_LRALine.Enabled = false;
                m_StartingDeviceCurve.Enabled = false;
            }
		}
		
		public ChainElement StartingDeviceCurve
		{
			get
			{
				return m_StartingDeviceCurve;
			}
			// Replacing the chain does not add the new one to the composite's children.
			set
			{
				m_StartingDeviceCurve = value;
			}
		}

		public ClippedCurveElement Curve
		{
			get
			{
				return m_Curve;
			}
			set
			{
				m_Curve = value;
			}
		}

		internal override float MaximumXValue
		{
			get
			{
				float max = base.MaximumXValue;
				// The inrush is included, scaled by the shift factor, only while it is enabled.
				if (m_Inrush.Enabled)
				{
					max = Math.Max(max, m_Inrush.MaximumXValue * CalculatedShiftFactor);
				}
				return max;
			}
		}

		internal override float MinimumXValue
		{
			get
			{
				return this.FullLoadAmps * CalculatedShiftFactor;
			}
		}

		/// <summary>
		/// Uses the first visible child in the order FLA, starting time, LRA, main curve, and
		/// UnknownValue if none is visible.
		/// </summary>
		internal override float MaximumYValue
		{
			get
			{
				if (m_FLALine.IsElementVisible)
					return m_FLALine.MaximumYValue;
				if (m_StartingTimeLine.IsElementVisible)
					return m_StartingTimeLine.MaximumYValue;
				if (m_LRALine.IsElementVisible)
					return m_LRALine.MaximumYValue;
				if (m_Curve.IsElementVisible)
					return m_Curve.MaximumYValue;
				return UnknownValue;
			}
		}

		/// <summary>
		/// Uses its own order, inrush first, and an empty point when nothing is visible.
		/// </summary>
		internal PointF MaximumValue
		{
			get
			{
				if (m_Inrush.IsElementVisible)
					return m_Inrush.MaximumValue;
				if (m_LRALine.IsElementVisible)
					return m_LRALine.MaximumValue;
				if (m_Curve.IsElementVisible)
					return m_Curve.MaximumValue;
				if (m_StartingTimeLine.IsElementVisible)
					return m_StartingTimeLine.MaximumValue;
				return PointF.Empty;
			}
		}

		internal override float MinimumYValue
		{
			get
			{
				return 0;
			}
		}

		internal float ServiceFactor
		{
			get { return m_ServiceFactor; }
			set { m_ServiceFactor = value; }
		}

		/// <summary>
		///  Service factor (noninformative.)  
		/// </summary>
		[Editable()]
		public string SF
		{
			get
			{
				return ValueFormatter.FormatFactor(m_ServiceFactor);
			}
		}

		public ConnectedElement StartingTimeLine
		{
			get { return m_StartingTimeLine; }
			set { m_StartingTimeLine = value; }
		}

		/// <summary>
		///  Lock-rotor amps.  If doesn't exist, calculate this value from FLA and %LRA.
		/// </summary>
		public float LockRotorAmps
		{
			get
			{
				// Example: with no explicit value, FLA 100 and 600 percent give 600.
				if (CMathLib.FloatEqual(CGraphElement.UnknownValue, m_LockRotorAmps))
				{
					return (m_FullLoadAmps * m_PercentLRA / 100);
				}
				else
				{
					return m_LockRotorAmps;
				}
			}
			set
			{
				m_LockRotorAmps = value;
				m_LRALine.CurrentValue = value;
			}
		}

		public float VstFactor
		{
			get { return m_curveLRCPercentage; }
		}

		internal float GetPercentLra()
		{
			return m_PercentLRA;
		}

		/// <summary>
		/// The percentage is scaled by the curve's factor: LRC 600 with Vst2 80 stores 480. The LRA
		/// line is then refreshed, which uses the new value only while LRA is still derived.
		/// </summary>
		internal void SetPercentLra(float percent)
		{
			percent *= m_curveLRCPercentage;
			m_PercentLRA = percent;
			m_LRALine.CurrentValue = LockRotorAmps;
		}

		internal override PointF[] PointsForIntegration
		{
			get
			{
				return m_GraphicsCurve;
			}
		}

		/// <summary>
		///  Percent locked rotor amps.
		/// </summary>
		[Editable()]
		public string LRC
		{
			get
			{
				return ValueFormatter.FormatFactor(m_PercentLRA);
			}
		}

		/// <summary>
		///  Full-load acceleration time.
		/// </summary>
		public float StartingTime
		{
			get
			{
				return m_StartingTime;
			}
			set
			{
				m_StartingTime = value;
				// Keeps the starting-time line at the new time.
				m_StartingTimeLine.CurrentValue = value;
			}
		}


		[Editable()]
		public string StallColdStart
		{
			get
			{
				return ValueFormatter.FormatTime(m_ParentMotor.StallColdStart);
			}
		}

		[Editable()]
		public string StallHotStart
		{
			get
			{
				return ValueFormatter.FormatTime(m_ParentMotor.StallHotStart);
			}
		}

		[Editable()]
		public string StartTypeString
		{
			get
			{
				return m_ParentMotor.StartTypeString;
			}
		}

		public SmoothingArcElement Smooth1
		{
			get
			{
				return m_Smooth1;
			}
		}

		public SmoothingArcElement Smooth2
		{
			get
			{
				return m_Smooth2;
			}
		}
		/// <summary>
		///  Full-load acceleration time.
		/// </summary>
		[Editable()]
		public string TsFullLoad
		{
			get
			{
				return ValueFormatter.FormatTime(m_StartingTime);
			}
		}

		public float FullLoadAmps
		{
			set
			{
				m_FullLoadAmps = value;
				m_FLALine.CurrentValue = value;
				// Derived LRA depends on FLA, so the LRA line is refreshed too.
				m_LRALine.CurrentValue = LockRotorAmps;
			}
			get
			{
				return m_FullLoadAmps;
			}
		}

		/// <summary>
		///  Full-load amps.
		/// </summary>
		[Editable()]
		public string IFL
		{
			get
			{
				return ValueFormatter.FormatAmps(m_FullLoadAmps);
			}
		}

		internal override bool ConnectToPreviousWithLine
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		///  Cannonical Curve Number.
		///  0 => 100% voltage starting time-current curve
		/// </summary>
		public int CurveNumber
		{
			set
			{
				m_curveNumber = value;
				// Curve numbers above 2 keep the previous factor. The parent's Vst2, Vst3 and LRC
				// must be set beforehand: Vst3 70 gives 0.7 and then an LRA percentage of 0.7
				// times LRC.
				if (0 == m_curveNumber)
					m_curveLRCPercentage = 1;
				else if (1 == m_curveNumber)
					m_curveLRCPercentage = m_ParentMotor.Vst2 / 100f;
				if (2 == m_curveNumber)
				{
					m_curveLRCPercentage = m_ParentMotor.Vst3 / 100f;
				}
				SetPercentLra(m_ParentMotor.LRC);
			}
			get { return m_curveNumber; }
		}

		internal override CGraphElement CurveTop
		{
			get
			{
				return this;
			}
		}
		#endregion
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Protection");
		}
		internal override void LogInvisibleCurves()
		{
			BaseLogInvisibleCurves();
		}

	}
}
