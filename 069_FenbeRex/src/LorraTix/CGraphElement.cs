using RenvaRex;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// This is going to be the base class for all graphical objects.
	/// </summary>
	public abstract partial class CGraphElement : IGraphElement, System.IComparable, IProjectNode
	{
		protected int m_nCurrentSize = -1;
		protected int m_nTrySize = -1;
		internal bool m_Enabled = true;
		internal string m_Name = string.Empty;
		internal System.Drawing.Point m_ptFastHitTest = Point.Empty;
		protected string m_Manufacturer = string.Empty;
		protected string elementType = string.Empty;
		protected string m_Model = string.Empty;
		protected bool m_SystemCalculated = true;
		protected float m_BaseV = UnknownValue;
		internal float m_UDBaseV = UnknownValue;
		protected bool m_IsInService = true;
		protected bool m_IsStatusClosed = true;
		protected float m_ShortCircuitCurrent = float.MaxValue;
		internal bool m_Available = true;
		internal float m_AutoShiftIf = UnknownValue;
		internal float m_AutoShiftkV = UnknownValue;
		protected float m_BusNominalkV = UnknownValue;
		internal string m_FDRTag = string.Empty;
		internal string m_FaultCalculationType = string.Empty;
		protected Brush m_SelectFillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Pink);

		private PropertyChangedHandler propertyValueChangedHandler;
		private RefreshHandler measurementCallback;

		protected HorizontalAxisBase m_XAxis;
		protected VerticalAxisBase m_YAxis;
		protected LabelElement m_Label;
		internal CGraphElementProperties m_Properties;
		protected System.Drawing.Pen m_LinePen;
		protected System.Drawing.Brush m_FillBrush;
		protected bool m_SelectingSize;
		protected System.Windows.Forms.ContextMenu m_ContextMenu;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemEditProperty;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemEditDisplay;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemBringToFront;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemSendToBack;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemIntegrateSelected;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowLabel;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowArrow;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowSetting;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowID;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemSeparator1;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemSeparator2;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemSeparator;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowLabelInFront;
		protected System.Windows.Forms.MenuItem m_ContextMenuItemShowBorder;
		protected ValueFormatter m_Owner;
		protected CGraphElement[] m_SelectionSizes;
		internal bool m_Selected;
		protected System.Drawing.Drawing2D.GraphicsPath m_Path;
		protected System.Drawing.Drawing2D.GraphicsPath m_ExtrapolatePath;
		protected System.Drawing.Drawing2D.GraphicsPath m_SelectPath;
		protected SizeHandleControl[] m_SizeHandles;
		protected CGraphElement m_OwnerElement;
		protected ElementBlocker m_BlockCalculateDataPoints;
		internal bool m_IsClipped;
		internal bool m_IsObscured;
		protected bool m_Temporary;
		protected int[] m_StartPoints;
		internal System.Drawing.PointF[] m_GraphicsCurve;
		internal int[] m_GraphicsStartPoints;
		internal bool m_CanCombine;
		protected bool m_Locked;
		protected System.Drawing.Pen m_SelectLinePen;
		internal bool m_PickupEvaluated;

		internal static DBID DefaultDBID
		{
			get { return s_DefaultDBID; }
		}

		internal event PropertyChangedHandler m_PropertyValueChanged
		{
			add
			{
				// Lock-free add: combine with the current handler, then publish only if no other
				// thread swapped the field meanwhile; on a lost race the loop retries with the
				// fresh value, so no subscription is dropped.
				PropertyChangedHandler Old, Out;
				do
				{
					Old = propertyValueChangedHandler;
					PropertyChangedHandler New = (PropertyChangedHandler)
						System.Delegate.Combine(Old, value);
					Out = (PropertyChangedHandler) System.Threading.Interlocked.CompareExchange(
						ref propertyValueChangedHandler, New, Old);
				} while (Out != Old);
			}
			remove
			{
				// Same compare-and-swap retry as add, using Delegate.Remove; removing a handler
				// that is not subscribed leaves the list unchanged.
				PropertyChangedHandler Old, Out;
				do
				{
					Old = propertyValueChangedHandler;
					PropertyChangedHandler New = (PropertyChangedHandler)
						System.Delegate.Remove(Old, value);
					Out = (PropertyChangedHandler) System.Threading.Interlocked.CompareExchange(
						ref propertyValueChangedHandler, New, Old);
				} while (Out != Old);
			}
		}

		internal event RefreshHandler m_RecalculateMeasurement
		{
			add
			{
				// Same lock-free pattern as the property-changed event, applied to the measurement
				// refresh callback.
				RefreshHandler Old, Out;
				do
				{
					Old = measurementCallback;
					RefreshHandler New = (RefreshHandler)
						System.Delegate.Combine(Old, value);
					Out = (RefreshHandler) System.Threading.Interlocked.CompareExchange(
						ref measurementCallback, New, Old);
				} while (Out != Old);
			}
			remove
			{
				RefreshHandler Old, Out;
				do
				{
					Old = measurementCallback;
					RefreshHandler New = (RefreshHandler)
						System.Delegate.Remove(Old, value);
					Out = (RefreshHandler) System.Threading.Interlocked.CompareExchange(
						ref measurementCallback, New, Old);
				} while (Out != Old);
			}
		}

		protected float m_MaxThroughFaultAmps = UnknownValue;
		protected float m_MaxThroughFaultAmpsGrd = UnknownValue;
		protected float m_MaxThroughFaultAmps3I0 = UnknownValue;
		protected float m_ThroughFaultReferencekV = UnknownValue;
		protected CoordinationFaultEnum m_AutoStarFaultType = CoordinationFaultEnum.Undefined;
		protected float m_ClippingBasekV = -1;
		protected ProtectionDeviceType m_AutoStarPdType = ProtectionDeviceType.Default;
		protected DamageElementType m_AutoStarDamageElementType = DamageElementType.None;
		public CGraphElement(CGraphElementProperties Properties)
		{
			m_Path = new System.Drawing.Drawing2D.GraphicsPath();
			m_SelectPath = m_Path;
			m_Properties = Properties;
		}

		/// <summary>
		/// Clone the graph element; no interface to this.
		/// </summary>
		/// <returns></returns>
		internal virtual object Clone()
		{
			return null;
		}

		/// <summary>
		/// Copy from another graph element.
		/// </summary>
		/// <param name="Other"></param>
		internal virtual void Copy(CGraphElement Other)
		{
			m_XAxis = Other.m_XAxis;
			m_YAxis = Other.m_YAxis;
			m_SystemCalculated = Other.m_SystemCalculated;

			m_ReferencekVMelnetor = Other.m_ReferencekVMelnetor;
			m_BaseV = Other.m_BaseV;
			m_UDBaseV = Other.m_UDBaseV;
			m_BusNominalkV = Other.m_BusNominalkV;
			// The path is cleared rather than copied, so the copy has no geometry until UpdatePath
			// runs again.
			m_Path.Reset();
			m_Owner = Other.m_Owner;

			m_Manufacturer = Other.Manufacturer;
			elementType = Other.Type;
			m_Model = Other.Model;
			m_Name = Other.m_Name;
			m_Available = Other.m_Available;
			m_Enabled = Other.m_Enabled;
			m_AutoShiftIf = Other.m_AutoShiftIf;
			m_AutoShiftkV = Other.m_AutoShiftkV;
			m_DisabledBy = Other.m_DisabledBy;
			m_FDRTag = Other.m_FDRTag;

			m_FaultCalculationType = Other.m_FaultCalculationType;

			m_CanCombine = Other.m_CanCombine;

			m_AutoStarPdType = Other.m_AutoStarPdType;
			m_AutoStarDamageElementType = Other.m_AutoStarDamageElementType;
			m_PhaseType = Other.PhaseType;

			m_Locked = Other.m_Locked;

			m_IsInService = Other.IsInService;
			m_IsStatusClosed = Other.IsStatusClosed;
			m_MaxThroughFaultAmps = Other.m_MaxThroughFaultAmps;
			m_MaxThroughFaultAmpsGrd = Other.m_MaxThroughFaultAmpsGrd;
			m_MaxThroughFaultAmps3I0 = Other.m_MaxThroughFaultAmps3I0;
			m_ThroughFaultReferencekV = Other.m_ThroughFaultReferencekV;

			// Only the top element copies the property set; a child whose m_Properties is shared
			// with its parent would otherwise overwrite the parent's settings.
			bool bCopyProps = Top == this;
			if (bCopyProps)
			{
				m_Properties.Copy(Other.m_Properties); // like protective device.
			}
		}

		internal static void Copy(CGraphElement e1, CGraphElement e2)
		{
			if (e1 != null && e2 != null)
			{
				e1.Copy(e2);
			}
		}

		internal virtual void CopyAfterEdit(CGraphElement GraphElement)
		{
		}

		/// <summary>
		/// Copy the Graph element for showing elsewhere. e.g. arc flash location element.
		/// </summary>
		/// <returns></returns>
		internal virtual object CloneForNewGraph()
		{
			return Clone();
		}

		protected virtual void InitializeComponent()
		{
			m_ContextMenu = new ContextMenu();
			m_ContextMenuItemEditProperty = new MenuItem();
			m_ContextMenuItemEditDisplay = new MenuItem();
			m_ContextMenuItemBringToFront = new MenuItem();
			m_ContextMenuItemSendToBack = new MenuItem();
			m_ContextMenuItemIntegrateSelected = new MenuItem();
			m_ContextMenuItemShowLabel = new MenuItem();
			m_ContextMenuItemShowArrow = new MenuItem();
			m_ContextMenuItemShowSetting = new MenuItem();
			m_ContextMenuItemShowID = new MenuItem();
			m_ContextMenuItemSeparator1 = new MenuItem();
			m_ContextMenuItemSeparator2 = new MenuItem();
			m_ContextMenuItemSeparator = new MenuItem();
			m_ContextMenuItemShowLabelInFront = new MenuItem();
			m_ContextMenuItemShowBorder = new MenuItem();
			//
			// ContextMenuItem
			//
			m_ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					m_ContextMenuItemEditProperty,
																					m_ContextMenuItemSeparator1,
																					m_ContextMenuItemEditDisplay,
																					m_ContextMenuItemBringToFront,
																					m_ContextMenuItemSendToBack,
																					m_ContextMenuItemIntegrateSelected,
																					m_ContextMenuItemSeparator2,
																					m_ContextMenuItemShowLabel,
																					m_ContextMenuItemShowArrow,
																					m_ContextMenuItemShowBorder,
																					m_ContextMenuItemShowID,
																					m_ContextMenuItemShowSetting,
																					m_ContextMenuItemShowLabelInFront});
			int i = 0;
			m_ContextMenuItemEditProperty.Index = i++;
			m_ContextMenuItemEditProperty.Text = ResourceText.GetText("Properties");
			m_ContextMenuItemEditProperty.Click += new System.EventHandler(this.m_ContextMenuItemEditProperty_Click);

			m_ContextMenuItemSeparator1.Index = i++;
			m_ContextMenuItemSeparator1.Text = "-";

			m_ContextMenuItemEditDisplay.Index = i++;
			m_ContextMenuItemEditDisplay.Text = ResourceText.GetText("Plot_Options");
			m_ContextMenuItemEditDisplay.Click += new System.EventHandler(this.m_ContextMenuItemEditDisplay_Click);

			m_ContextMenuItemBringToFront.Index = i++;
			m_ContextMenuItemBringToFront.Text = ResourceText.GetText("Bring_to_Front");
			m_ContextMenuItemBringToFront.Click += new System.EventHandler(this.m_ContextMenuItemBringToFront_Click);

			m_ContextMenuItemSendToBack.Index = i++;
			m_ContextMenuItemSendToBack.Text = ResourceText.GetText("Send_to_Back");
			m_ContextMenuItemSendToBack.Click += new System.EventHandler(this.m_ContextMenuItemSendToBack_Click);

			m_ContextMenuItemIntegrateSelected.Index = i++;
			m_ContextMenuItemIntegrateSelected.Text = ResourceText.GetText("LordelinGr_Combined_Curves");
			m_ContextMenuItemIntegrateSelected.Click += new System.EventHandler(this.m_ContextMenuItemIntegrateSelected_Click);

			m_ContextMenuItemSeparator2.Index = i++;
			m_ContextMenuItemSeparator2.Text = "-";
			//
			// ContextMenuItemShowLabel
			//
			m_ContextMenuItemShowLabel.Index = i++;
			m_ContextMenuItemShowLabel.Text = ResourceText.GetText("Label");
			m_ContextMenuItemShowLabel.Click += new System.EventHandler(this.m_ContextMenuItemShowLabel_Click);
			//
			// m_ContextMenuItemShowArrow
			//
			m_ContextMenuItemShowArrow.Index = i++;
			m_ContextMenuItemShowArrow.Text = ResourceText.GetText("Arrow");
			m_ContextMenuItemShowArrow.Click += new System.EventHandler(this.m_ContextMenuItemShowArrow_Click);

			//
			// m_ContextMenuItemShowBorder
			//
			m_ContextMenuItemShowBorder.Index = i++;
			m_ContextMenuItemShowBorder.Text = ResourceText.GetText("Border");
			m_ContextMenuItemShowBorder.Click += new System.EventHandler(this.m_ContextMenuItemShowBorder_Click);

			//
			// ContextMenuItemShowID
			//
			m_ContextMenuItemShowID.Index = i++;
			m_ContextMenuItemShowID.Text = ResourceText.GetText("LordelinGr_ID1");
			m_ContextMenuItemShowID.Click += new System.EventHandler(this.m_ContextMenuItemShowID_Click);

			//
			// m_ContextMenuItemShowSetting
			//
			m_ContextMenuItemShowSetting.Index = i++;
			m_ContextMenuItemShowSetting.Text = ResourceText.GetText("Setting");
			m_ContextMenuItemShowSetting.Click += new System.EventHandler(this.m_ContextMenuItemShowSetting_Click);

			//
			// m_ContextMenuItemShowLabelInFront
			//
			m_ContextMenuItemShowLabelInFront.Index = i++;
			m_ContextMenuItemShowLabelInFront.Text = ResourceText.GetText("Show_Label_in_Front");
			m_ContextMenuItemShowLabelInFront.Click += new System.EventHandler(this.m_ContextMenuItemShowLabelInFront_Click);
			

			m_ContextMenuItemSeparator.Index = i++;
			m_ContextMenuItemSeparator.Text = "-";
		}

		/// <summary>
		/// Even graph element can also have extra properties.
		/// </summary>
		protected virtual void InitializeExtraProperties()
		{
			if (m_Properties != null && m_Properties.m_ExtraProps == null)
			{
				// The elements in CG_Protective_Device_Props and CG_Relay_Props
				// CG_Protective_Device_Props:
				//  ID,Shift_Factor,Show_Label,Show_Label_in_Front,Show_Arrow,Show_Border,Show_ID,Show_Setting
				// CG_Relay_Props:	
				//  ID,Setting_Range,Show_Label,Show_Label_in_Front,Show_Arrow,Show_Border,Show_ID,Show_Setting
				m_Properties.m_ExtraProps = new Hashtable();
			}
		}

		/// <summary>
		/// Initialize the properties from the parent device, instead of the library.
		/// Called in Star when the user chooses a (new) element trip device, reclosers
		/// arranged in a row, relays in a ganged arrangement.
		/// </summary>
		protected void InitPropertiesFromParent()
		{
			// A negative index means this element is not among the owner's children, and nothing
			// is changed then.
			int index = OwnerElement.IndexOf(this);
			if (0 <= index)
			{
				// When the child still shares the owner's property object, give it its own child
				// entry at its index so later edits stop reaching the parent.
				if (m_Properties == OwnerElement.Properties)
				{
					// A child entry is added only when none exists yet for this index; an existing
					// entry is reused as it stands.
					if (m_Properties.m_ChildProps == null || m_Properties.m_ChildProps.Count <= index)
					{
						// This is our starting point from now on.
						m_Properties.AddChildShapeProperties(CGraphProperties.DefaultGraphElementProperty(DeviceName()), index);
					}
					// Checked again because AddChildShapeProperties may still leave the list
					// shorter than index + 1.
					if (m_Properties.m_ChildProps != null && index < m_Properties.m_ChildProps.Count)
					{
						Properties = m_Properties.GetChildProps(index);
					}
				}
				else
				{
					// The parent's is better than property file.
					OwnerElement.Properties.AddChildShapeProperties(m_Properties, index);
				}
			}
		}

		#region Integrated Shape functions

		internal virtual void AddCompletePointsArray(ArrayList TmpScaledPoints, ArrayList TmpStartPoints)
		{
		}

		internal virtual void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
		{
		}

		internal virtual void AddToIntegratedCurve(IntegratedShape Shape)
		{
			Shape.Add(this);
		}
		internal virtual void AddToIntegratedCurve(IntegratedShape Shape, bool bForCoordination)
		{
			AddToIntegratedCurve(Shape);
		}

		internal virtual void AddToIntegratedCurveRelated(CGraphElement Pickup, IntegratedShape Shape)
		{
		}

		internal virtual void AdjustLabelPosition(float Ratio)
		{
			if (Label != null)
			{
				Label.AdjustPosition(Ratio);
			}
		}

		internal virtual bool AllowBackwardClipping()
		{
			return false;
		}

        internal bool AllowLabelUpdate()
        {
            return m_Label != null && m_Label.IsStandardCalculationMode();
        }

		internal virtual bool AllowSmoothing()
		{
			return false;
		}

		/// <summary>
		/// Can we use the path for non integrated data?
		/// </summary>
		/// <returns></returns>
		internal virtual bool AppendPath()
		{
			// A path needs at least two points to form a segment; zero or one point is treated as
			// no usable data.
			return 1 < m_Path.PointCount;
		}

		/// <summary>
		/// Similar to AllowSmoothing for now.
		/// Can use the path info for "integrated" functions?
		/// </summary>
		/// <returns></returns>
		internal virtual bool AppendToIntegratedData()
		{
			return Enabled && AppendPath();
		}

		#endregion // Integrated Shape functions

		#region Arc Flash functions
		/// <summary>
		/// Apply the Arc Flash Time rules. Most devices don't have time rules.
		/// The plotting times for the plotting elements, e.g. Arc Flash labels,
		/// are the same ones as the devices.
		/// </summary>
		/// <param name="Current"></param>
		/// <param name="TMin"></param>
		/// <param name="TMax"></param>
		internal virtual void ApplyArcFlashRules(float Current, ref float TMin, ref float TMax)
		{
		}
		#endregion // Arc Flash functions

		internal virtual void ApplyColorChange(CGraphElementProperties ParentProps)
		{
			// Pen and brush are rebuilt only when this element has its own properties; one sharing
			// the parent's set keeps the parent's colors.
			if (m_Properties != null && m_Properties != ParentProps)
			{
				LinePen = m_Properties.GetPen();
				FillBrush = m_Properties.GetBrush();
			}
		}

		/// <summary>
		/// Apply the data update after one iteration of convergence. It is different
		/// from ApplyFinalUpdates, which is always called after the convergence.
		/// The purpose of this function is to print some useful information during
		/// each iteration.
		/// </summary>
		internal virtual void ApplyDataUpdates()
		{
			LogInvisibleCurves();
		}

		#region Text output for generic
		internal bool ApplyFailure(string MessageFmt, CGraphElement CurveElement, string ExtraText)
		{
			// The failure is logged and the element marked unavailable only when both this element
			// and the curve element are enabled; a null curve element logs nothing.
			if (PresentAndEnabledFlag(CurveElement) && m_Enabled)
			{
				// Placeholder {0} takes the curve element's sub name and {1} the extra text.
				string Msg = string.Format(MessageFmt, CurveElement.GetElementSubName(), ExtraText);
				Log( Msg );
				m_Available = false;
			}
			// Always false, so callers can write "return ApplyFailure(...)" from a bool check.
			return false;
		}

		internal bool ApplyFailure(string MessageFmt, CGraphElement CurveElement)
		{
			if (PresentAndEnabledFlag(CurveElement) && m_Enabled)
			{
				Log( string.Format(MessageFmt, CurveElement.GetElementSubName()) );
				m_Available = false;
			}
			return false;
		}

		internal bool ApplyFailure(string MessageFmt, string ExtraText)
		{
			if (m_Enabled)
			{
				Log(string.Format(MessageFmt, GetElementSubName(), ExtraText));
				m_Available = false;
			}
			return false;
		}

		internal bool ApplyFailure(string MessageFmt)
		{
			if (m_Enabled)
			{
				Log(string.Format(MessageFmt, GetElementSubName()));
				m_Available = false;
			}
			return false;
		}

		#endregion //	Text output for generic

		internal virtual bool ApplyFinalUpdates()
		{
			return true;
		}

		/// <summary>
		/// This function is a strange one. Our original design is to get the
		/// relay attributes from the library file during read. But this relay
		/// can be a template for other relays; therefore, after the first relay
		/// type changing, all the relay attributes are changed. But the other 
		/// relays still have old attributes. The change to irrelevant attributes
		/// to the relay types are embarrassingly confusing. Now, for some 
		/// compatibility reasons, we keep the old function but issue this function 
		/// after the first relay type change (from SettingsForm).
		/// 
		/// This functionality is now used as for OL elements.
		/// </summary>
		/// <returns></returns>
		internal virtual bool ApplyLibraryData(IOneLineHost StarOwner)
		{
			return true;
		}

		internal virtual bool ApplyOLElementData(IOneLineHost StarOwner)
		{
            return false;
		}

		internal virtual bool ApplyRequiredAttributes(System.Collections.Hashtable Attrs, out bool bNeedLibData)
		{
			bNeedLibData = false;

			// ID
			String ID = "ID";
			// The ID attribute is required; without it the attribute set is rejected.
			if (Attrs.ContainsKey(ID))
			{
				String identifier = (String) Attrs[ID];
				Name = identifier;
				// Consumed attributes are removed so later passes only see the ones still to
				// handle.
				Attrs.Remove(ID);
			}
			else
			{
				return false;
			}

			return true;
		}

		internal virtual bool ApplyOrderedAttributes(System.Collections.Hashtable Attrs)
		{
			// Stays 0 when the attribute is absent, and that value is then cast to the selection
			// enum.
			uint nBaseMVAInit = 0;
			ProcessXMLAttribute("ReferencekVMelnetor", Attrs, ref nBaseMVAInit);
			ReferencekVMelnetor = (ReferenceVoltageSelection)nBaseMVAInit;

			return true;
		}

		/// <summary>
		/// Apply the properties read from the library or owner device.
		/// </summary>
		/// <param name="Props"></param>
		internal virtual void ApplyProperties(CGraphElementProperties Props)
		{
			m_Properties.CopyFrom(Props);
			ApplyPropertyChanges();
		}

		internal virtual void ApplyPropertyChanges()
		{
			BaseApplyPropertyChanges();
		}

		/// <summary>
		/// As some methods for temporary deices are different,
		/// it requires a different GraphElement to specify some 
		/// common properties.
		/// </summary>
		internal virtual void ApplyTemporaryProperties(CGraphElement Other)
		{
			if (Other != null)
			{
				// With auto shift on, the auto-star factor is copied; otherwise the manual shift
				// factor is.
				if (Owner != null && Owner.AutoShift)
				{
					AutoShiftFactor = Other.AutoShiftFactor;
				}
				else
				{
					ShiftFactor = Other.ShiftFactor;
				}
				m_Properties.CopyTemporaryProperties(Other.m_Properties);
			}
			else
			{
				if (Owner != null && Owner.AutoShift)
				{
					Owner.ResetTemporaryDevices(this, null, null);
				}
				// Customized colors are kept; only an uncustomized element gets default pen and
				// brush, which are cloned so the defaults are not shared.
				if (!m_Properties.IsCustomized())
				{
					CGraphElementProperties NewProps = GetElementDefaultProperties();
					// Set before the pen and brush so the element counts as customized from now
					// on.
					m_Properties.CustomizedColor = true;
					m_Properties.SetPenProperties(NewProps.GetPenProperties().Clone() as CPenProperties);
					m_Properties.SetBrushProperties(NewProps.GetBrushProperties().Clone() as CBrushProperties);
				}
			}
		}

		#region Modifier functions

		internal virtual void AssignModifier(float XValue, float YValue, string CalculatedModifier, out string Modifier)
		{
			Modifier = CalculatedModifier;
		}

		internal static void AssignModifier(string TopModifier, string SubModifier, out string Modifier)
		{
			// A non-empty sub modifier wins; SubModifier must not be null.
			if (0 < SubModifier.Length)
			{
				Modifier = SubModifier;
			}
			else
			{
				Modifier = TopModifier;
			}
		}
		#endregion // Modifier functions
		public SizeHandleControl[] SizeHandles
		{
			get { return m_SizeHandles; }
			set { m_SizeHandles = value; }
		}

		internal bool ArcFlashMode
		{
			get { return Owner != null && Owner.ArcFlashMode; }
		}

		/// <summary>
		/// Here we can define the range used for auto-scale. This defines the
		/// X-axis. We need the conditional statement because some device
		/// may have undefined maximum X values. But we should be careful when
		/// only one maximum X value is defined.
		/// </summary>
		internal virtual float AutoScaleMaximumXValue
		{
			// Clamps auto-scale to the short circuit current, which starts at float.MaxValue, so
			// an unset current leaves MaximumXValue in force.
			get { return Math.Min(MaximumXValue, ShortCircuitCurrent); }
		}

		internal virtual float AutoScaleMinimumXValue
		{
			get { return MinimumXValue; }
		}

		internal virtual float AutoScaleMaximumYValue
		{
			// The Y maximum is clamped by the same current as X.
			get { return Math.Min(MaximumYValue, ShortCircuitCurrent); }
		}

		internal virtual float AutoScaleMinimumYValue
		{
			get { return MinimumYValue; }
		}

		/// <summary>
		/// Flag to tell whether auto shift function is enabled.
		/// </summary>
		internal bool AutoShift
		{
			get
			{
				return Graph != null && Graph.AutoShift;
			}
		}

		#region Interface AutoStarOLEInterface

		/// <summary>
		/// Public interface for auto-star shift factor.
		/// </summary>
		[PropertyFlag]
		public virtual float AutoShiftFactor
		{
			get { return BaseAutoShiftFactor(); }
			set
			{
				if (m_Properties != null)
				{
					m_Properties.ShiftFactor = value;
				}
			}
		}

		/// <summary>
		/// Public interface for auto-star If on this device.
		/// </summary>
		[PropertyFlag]
		public virtual float AutoShiftIf
		{
			get
			{
				return BaseAutoShiftIf();
			}
			set
			{
				m_AutoShiftIf = value;
			}
		}

		/// <summary>
		/// Public interface for auto-star kV.
		/// </summary>
		[PropertyFlag]
		public virtual float AutoShiftkV
		{
			get { return BaseAutoShiftkV(); }
			set
			{
				m_AutoShiftkV = value;
			}
		}

		internal virtual bool AutoShiftValid
		{
			get { return AutoShift; }
		}

		/// <summary>
		/// The string output is what to put on information table of NorritixStar elements.
		/// </summary>
		[PropertyFlag]
		public virtual string AutoShiftOperationBlocked
		{
			get { return string.Empty; }
		}

		[PropertyFlag]
		public virtual string AutoShiftOperatingkV
		{
			get { return string.Empty; }
		}

		internal virtual AutoShiftUsageKind AutoShiftUsage
		{
			get { return AutoShiftUsageKind.NotDefined; }
		}
		#endregion // Interface AutoStarOLEInterface

		/// <summary>
		/// This is a public property for our exposure of graph element. Also, we use
		/// it as an internal flag for graph elements.
		/// </summary>
		public virtual bool Available
		{
			get
			{
				// In an RxcGraph only exempt elements are ever available, and in a CTCCGraph
				// elements that are Rx-only never are, whatever m_Available holds.
				if (Graph is RxcGraph && !(this is ExemptElement))
				{
					return false;
				}
				else if (Graph is CTCCGraph && IsRxElementOnly())
				{
					return false;
				}
				return m_Available;
			}
			set
			{
				m_Available = value;
			}
		}

		/// <summary>
		/// Available goes through the graph checks, while m_Enabled is read directly, bypassing any
		/// Enabled override.
		/// </summary>
		internal static bool AvailableAndEnabled(CGraphElement E)
		{
			return (E != null && E.Available && E.m_Enabled);
		}

		public bool AvailableAndEnabledFlag()
		{
			return (Available && m_Enabled);
		}

		internal static bool PresentAndEnabled(CGraphElement E)
		{
			return (E != null && E.Enabled);
		}

		/// <summary>
		/// Reads the raw enabled field, unlike PresentAndEnabled, which uses the Enabled property.
		/// </summary>
		internal static bool PresentAndEnabledFlag(CGraphElement E)
		{
			return (E != null && E.m_Enabled);
		}

		internal static bool PresentAndAvailable(CGraphElement E)
		{
			return (E != null && E.Available);
		}

		internal static bool AvailableAndShowInPlotOptions(CGraphElement E)
		{
			return (E != null && E.Available && E.m_Properties.VisibleInPlotOption);
		}

		/// <summary>
		/// Append the Comment and times to StringBuilders.
		/// </summary>
		/// <param name="Comment"></param>
		/// <param name="Times"></param>
		/// <param name="sb"></param>
		internal void BaseAddPointText(string Comment, float[] Times, StringBuilder[] sb)
		{
			// Row 0 holds comments; rows 1 to Times.Length hold one value each, so sb needs
			// Times.Length + 1 builders.
			if (0 < Comment.Length)
			{
				sb[0].Append("\t");
				sb[0].Append(Comment);
			}

			for (int i = 0; i < Times.Length; i ++)
			{
				// Here we need to convert the value to their original value.
				float Xvalue = GetGraphicsXValue(Times[i]);

				// Yet some of them might not have values.
				if ( CMathLib.ValidLogFloat(Xvalue) )
				{
					sb[i + 1].Append(string.Format("\t{0}", Xvalue.ToString()));
				}
				else
				{
					sb[i + 1].Append("\t");
				}
			}
		}

		internal void BaseApplyPropertyChanges()
		{
			SelectionDrawState = SelectionState.sdsdNormal;
			if (m_Label != null)
			{
                // Label properties older than version 0.5 whose ID text is missing or equal to the
                // name get the standard ID template instead.
                if (m_Properties.m_LabelProperties.m_Version < 0.5)
                {
                    string ps = m_Properties.m_LabelProperties.GetIDText();
                    if (ps == null || ps == Name)
                    {
                        m_Properties.m_LabelProperties.SetIDFormatText(LabelElement.IdTemplate);
                    }
                }
				m_Label.Properties = m_Properties.m_LabelProperties;
				m_Label.ApplyPropertyChanges();
				// Strings are refreshed only for an available element with no Blocker set, which
				// avoids work while updates are blocked.
				if (Available && Blocker == null)
				{
                    m_Label.UpdateStrings();
				}
			}
			// Properties saved before version 5.03001 are treated as customized so their stored
			// colors are kept.
			if (m_Properties.m_Version < 5.03001f && !m_Properties.CustomizedColor)
			{
				m_Properties.CustomizedColor = true;
			}
			// Stamping the current version makes both upgrades run only once.
			m_Properties.m_Version = m_Properties.Version;
		}

		internal float BaseAutoShiftFactor()
		{
			return m_Properties.GetAutoShift();
		}

		internal float BaseAutoShiftIf()
		{
			// Auto-star amps come in Amps and are returned in kA; for example 12500 A gives 12.5.
			if (UseAutoStarThroughFaultAmps)
			{
				// A ground device uses 3I0 current; a ground coordination fault uses ground
				// current; otherwise phase current is used.
				if (GetDeviceFaultType() == FaultTypeEnum.Ground)
				{
					return MaxThroughFaultAmps3I0 / 1000;
				}
				else if (Graph.FaultType == CoordinationFaultEnum.Ground)
				{
					return MaxThroughFaultAmpsGrd / 1000;
				}
				return MaxThroughFaultAmps / 1000;	// Amps -> kA.
			}
			// An unset value falls back to the owner element, so children inherit the owner's
			// fault current.
			if (m_OwnerElement != null && m_AutoShiftIf == UnknownValue)
			{
				return m_OwnerElement.AutoShiftIf;
			}
			return m_AutoShiftIf;
		}

		internal float BaseAutoShiftkV()
		{
			if (UseAutoStarThroughFaultAmps)
			{
				return ThroughFaultReferencekV;
			}
			// Same fallback to the owner as AutoShiftIf when this element's kV is unset.
			if (m_OwnerElement != null && m_AutoShiftkV == UnknownValue)
			{
				return m_OwnerElement.AutoShiftkV;
			}
			return m_AutoShiftkV;
		}

		internal virtual void SetAutoStarShiftFactor(float DownstreamAmps, float Amps3I0, float AmpsPh)
		{
		}

		/// <summary>
		/// The device fault type for auto-star ShiftFactors.
		/// </summary>
		public virtual CoordinationFaultEnum AutoStarFaultType
		{
			get { return m_AutoStarFaultType; }
			set { m_AutoStarFaultType = value; }
		}


		#region // Mouse functions
		internal SizeHandleControl BaseGetHitTestSizeHandle(System.Drawing.Point pt)
		{
			// Handles are hit tested only on a selected, enabled element; the element's own
			// handles take priority over the label's.
			if (m_Selected && Enabled)
			{
				if (m_SizeHandles != null)
				{
					for (int i = 0; i < m_SizeHandles.Length; i ++)
					{
						if (m_SizeHandles[i].HitTest(pt))
						{
							return m_SizeHandles[i];
						}	
					}
				}
                // The label is tried only in standard calculation mode, and its result may still
                // be null.
                if (AllowLabelUpdate())
				{
					return m_Label.GetHitTestSizeHandle(pt);
				}				
			}
			return null;
		}
		#endregion // Mouse functions

		#region App. abstract interface

		/// <summary>
		/// In the case of transformer circuit, there are actually two axis (could be more - autoSelect).
		/// The NominalToAxis and AxisToNominal are used in the properties dialog.
		/// </summary>
		/// <param name="Value"></param>
		/// <returns></returns>
		internal virtual float NominalToAxis(float Value)
		{
			return Value;
		}
		internal virtual float AxisToNominal(float Value)
		{
			return Value;
		}

		internal virtual System.Drawing.PointF DefaultLabelPosition
		{
			get{return System.Drawing.PointF.Empty;}
		}

		internal virtual string DeviceName()
		{
			return string.Empty;
		}

		/// <summary>
		/// If the shape status is not customized, there may be not enough property
		/// for the device, as how to use the device graph elements, is unknown.
		/// For example, consider the following devices are overload protectors:
		///		Thermal, Motor Starter contactor, Motor Fuse, Fuse Refill Kit.
		/// Consider the following properties:
		///		TCC curve quarantee clear.
		/// The code suppose CCC is the second property in the properties. Motor
		/// fuse has the second property; Motor starter has the fifth property.
		/// According to the Library file, Thermal and Fuse kit are okay; but
		/// motor stater has only one property for the overload protector, although
		/// the Other code behaviors as there are more than one.
		/// 
		/// Here for Motor Starter, DefaultPropertyIndex will return the index
		/// as if the device is a Motor Fuse, not Thermal - Thermal and Contactor
		/// both use property index 0 for TCC strips.
		/// </summary>
		/// <param name="CurveIndex"></param>
		/// <returns></returns>
		internal virtual int DefaultPropIndex(int CurveIndex)
		{
			return CurveIndex;
		}

		internal virtual CGraphElementProperties DefaultProperties()
		{
			return CGraphProperties.FindGlobalElementProperty(DeviceName());
		}

		internal bool DevicesConnect(DBID dbid1, DBID dbid2)
		{
			// Temporary elements always count as connected, without asking the host.
			if (Temporary)
			{
				return true;
			}
			if (Owner != null)
			{
				int n = Owner.NorritixInterface.DevicesConnect(dbid1, dbid2);
				// Any nonzero answer from the host means connected.
				if (n != 0)
				{
					return true;
				}
			}
			return false;
		}

		internal virtual bool IncludeForAutoStar()
		{
			return IncludeForCoordination();
		}

		internal virtual bool IncludeForCoordination()
		{
			return true;
		}

		/// <summary>
		/// In the Waveform plot (voltage plot), we define some elements, like
		/// motor, to be unavailable in some cases (motor line starting). This
		/// is to avoid the auto-scale of the device; yet we still want to plot
		/// the waveform.
		/// </summary>
		/// <returns></returns>
		internal virtual bool IncludeForMeasurement()
		{
			return true;
		}

		internal virtual bool IncludeForTripCalculation()
		{
			return Enabled && IncludeForMeasurement();
		}

		internal virtual bool IncludeVoltageForAutoScale()
		{
			return true;
		}

		/// <summary>
		/// We might need to select the contained device graph elements. For example, after the head
		/// curve is open and reclosed, we like to select the head device as for the final state,
		/// although the head curve has been divided into two curves.
		/// </summary>
		/// <returns></returns>
		public IGraphElement BaseSelectTop()
		{
			// Walks up to the outermost owner, so clicking a part selects the whole device.
			if (m_OwnerElement != null && this != m_OwnerElement)
			{
				return m_OwnerElement.SelectTop();
			}
			return this;
		}

		internal virtual SelectionState SelectionDrawState
		{
			set
			{
				BaseSelectionDrawState(value);
			}
			get
			{
				return m_SelectionDrawState;
			}
		}
		#endregion // App. abstract interface

		internal abstract float MaximumXValue { get; }
		internal abstract float MinimumXValue { get; }
		internal abstract float MaximumYValue { get; }
		internal abstract float MinimumYValue { get; }
		internal abstract void UpdatePath(System.Drawing.Size ptOffset, bool bDescend);

		#region Public properties
		/// <summary>
		/// We have a string version of device type. So that we can compare the 
		/// whether the two devices are the same type or not. When we change the
		/// type directly, we ignore all other information. If the device is
		/// on the insert trace, then we need it to be "insertable" to compare
		/// the device type. This is good if there are other devices for one
		/// same voltage - the .ADAP files has 15.5kV breaker, fuse, relay,
		/// transf, loads, motor, etc.
		/// </summary>
		public virtual string Type
		{
			get
			{
				return elementType;
			}
			set
			{
				elementType = value;
			}
		}
		#endregion

		internal virtual float LowerLimitX
		{
			get
			{
				return BaseLowerLimitX();
			}
			set
			{
			}
		}

		internal virtual bool bUpperLimitX
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		internal virtual float UpperLimitX
		{
			get
			{
				return BaseUpperLimitX();
			}
			set
			{
			}
		}

		internal virtual Pen LinePen
		{
			get
			{
				return m_LinePen;
			}

			set
			{
				m_LinePen = value;
				// The selection pen is a red clone, so the normal pen stays unchanged; a null
				// value throws here.
				m_SelectLinePen = (System.Drawing.Pen)value.Clone();
				m_SelectLinePen.Color = System.Drawing.Color.Red;
			}
		}

		public void Log(string ErrorMsg)
		{
			// Without an owner or host interface the message is silently dropped.
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string EditPath = this.EditPath;
				// With a non-empty edit path the three-field template is used; otherwise the
				// two-field one.
				if (0 < EditPath.Length)
				{
					string S = string.Format(ResourceText.GetText("STAR_Alert1"), VeryTopName, EditPath, ErrorMsg);
					// The last argument is the severity: 0 alert, 1 warning, 2 message, as used
					// throughout these methods.
					Owner.NorritixInterface.Log(S, DBID, 0);
				}
				else
				{
					string S = string.Format(ResourceText.GetText("STAR_Alert"), VeryTopName, ErrorMsg);
					Owner.NorritixInterface.Log(S, DBID, 0);
				}
			}
		}

		public void Log(string ErrorMsg, string EditPath)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string S = string.Format(ResourceText.GetText("STAR_Alert1"), VeryTopName, EditPath, ErrorMsg);
				Owner.NorritixInterface.Log(S, DBID, 0);
			}
		}

		public void LogMessage(string ErrorMsg)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string EditPath = this.EditPath;
				if (0 < EditPath.Length)
				{
					string S = string.Format(ResourceText.GetText("STAR_Message1"), VeryTopName, EditPath, ErrorMsg);
					Owner.NorritixInterface.Log(S, DBID, 2);
				}
				else
				{
					string S = string.Format(ResourceText.GetText("STAR_Message"), VeryTopName, ErrorMsg);
					Owner.NorritixInterface.Log(S, DBID, 2);
				}
			}
		}

		public void LogMessage(string ErrorMsg, string EditPath)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string S = string.Format(ResourceText.GetText("STAR_Message1"), VeryTopName, EditPath, ErrorMsg);
				Owner.NorritixInterface.Log(S, DBID, 2);
			}
		}

		public void LogMessage(int Code, string Msg)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string EditPath = this.EditPath;
				if (0 < EditPath.Length)
				{
					// Code comes first in the formatted message, before the name and path.
					string S = string.Format(ResourceText.GetText("STAR_Message_D1"),
						Code, VeryTopName, EditPath, Msg);
					Owner.NorritixInterface.Log(S, DBID, 2);
				}
				else
				{
					string S = string.Format(ResourceText.GetText("STAR_Message_D"),
						Code, VeryTopName, Msg);
					Owner.NorritixInterface.Log(S, DBID, 2);
				}
			}
		}

		public void LogMessage(int Code, string Msg, string EditPath)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string S = string.Format(ResourceText.GetText("STAR_Message_D1"),
					Code, VeryTopName, EditPath, Msg);
				Owner.NorritixInterface.Log(S, DBID, 2);
			}
		}

		public void LogWarning(string ErrorMsg)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string EditPath = this.EditPath;
				if (0 < EditPath.Length)
				{
					string S = string.Format(ResourceText.GetText("STAR_Warning1"), VeryTopName, EditPath, ErrorMsg);
					Owner.NorritixInterface.Log(S, DBID, 1);
				}
				else
				{
					string S = string.Format(ResourceText.GetText("STAR_Warning"), VeryTopName, ErrorMsg);
					Owner.NorritixInterface.Log(S, DBID, 1);
				}
			}
		}

		public void LogWarning(string ErrorMsg, string EditPath)
		{
			if (Owner != null && Owner.NorritixInterface != null)
			{
				string S = string.Format(ResourceText.GetText("STAR_Warning1"), VeryTopName, EditPath, ErrorMsg);
				Owner.NorritixInterface.Log(S, DBID, 1);
			}
		}
    }
}
