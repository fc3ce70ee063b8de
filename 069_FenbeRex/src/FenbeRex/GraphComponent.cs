/*
 * Base WinForms control that acts as an element on a graph, taking part in hit-testing,
 * invalidation and background coloring, while most interactive members are empty or return fixed
 * defaults. Its state lies in three fields: the owning graph, a component-properties object that
 * holds visibility and background color once SetProperties is called, and a brush rebuilt whenever
 * a background color is applied. When an owner is set, the control's own window is hidden and
 * repaint requests go to the owner instead. The color, alpha and visibility setters need the
 * properties object to be set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenbeRex
{
	/// <summary>
	/// Base control for components drawn on a graph.
	/// </summary>
	public partial class GraphComponent : UserControl, IOwnedGraphElement, IGraphElement
	{
		/// <summary>
		/// Owning graph, read by Owner, Graph, XAxis and YAxis alike.
		/// </summary>
		protected ValueFormatter owner;
		/// <summary>
		/// Null until SetProperties is called; getters fall back to control defaults while it is
		/// null, but setters and CopyFrom dereference it.
		/// </summary>
		internal LorraTix.CComponentProperties componentProperties;
		/// <summary>
		/// Replaced by ApplyBackColor each time a color is applied, and handed out by GetBackBrush.
		/// </summary>
		protected Brush backBrush;

		public GraphComponent()
		{
			// This call is required by the Windows Form Designer.

			//setting the style of the control to support transparency
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			//The following style will help paint the control faster.
			SetStyle(ControlStyles.UserPaint, true);
			
			//http://msdn.microsoft.com/library/default.asp?url=/library/en-us/vbcon/html/vbconcreatingtransparentbackgroundcontrols.asp

			InitializeComponent();

			// Gives GetBackBrush a value before any properties exist; the null check lets an
			// overriding InitializeComponent supply its own brush first.
			if (backBrush == null)
			{
				backBrush = new SolidBrush(BackColor);
			}
		}
		#region Element
		protected virtual void InitializeComponent()
		{
			this.Name = "CGraphComponent";
		}
		#endregion Element

		#region Available, Selected, Moving
		#region Available (implements IGraphElement)
		/// <summary>
		/// Fixed answers: always available, never an annotation, never selected or moving; the
		/// setters discard their input.
		/// </summary>
		public bool Available { get { return true; } set { } }
		#endregion Available
		#region IsAnnotation (implements IGraphElement)
		public bool IsAnnotation() { return false; }
		#endregion IsAnnotation
		#region IsElementVisible
		/// <summary>
		/// Goes through the Visible property below, so it reports the stored visibility once
		/// properties exist.
		/// </summary>
		public bool IsElementVisible { get { return Visible; } }
		#endregion IsElementVisible
		#region Selected (implements IGraphElement)
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Selected { get { return false; } set { } }
		#endregion Selected
		#region Moving (implements IGraphElement)
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Moving { get { return false; } set { } }
		#endregion Moving
		#endregion Available, Selected, Moving

		#region Owner
		/// <summary>
		///	The graph that contains this element.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ValueFormatter Owner
		{
			get{return owner;}
			set
			 { 
				owner = value;
				// Hides the underlying control whenever an owner exists and shows it when the
				// owner is cleared, so an owned component is drawn through the graph rather than
				// as its own window; this writes the base flag, not the stored m_Visible.
				base.Visible = (null == owner);
			 }
		}
		#endregion
		#region CopyFrom
		/// <summary>
		/// Merges the donor's properties into this instance's existing properties object, which
		/// must not be null, then takes the donor's owner, which also sets base visibility as the
		/// Owner setter does, and its foreground color.
		/// </summary>
		public void CopyFrom(GraphComponent Donor)
		{
			componentProperties.Merge(Donor.componentProperties);
			Owner = Donor.Owner;
			ForeColor = Donor.ForeColor;
		}
		#endregion CopyFrom

		#region GetElementName
		public virtual string GetElementName(){return String.Empty;}
		#endregion GetElementName

		#region Subelements and owner usage
		public virtual IGraphElement[] GetSubElements()
		{ return new IGraphElement[]{}; }
		#endregion Subelements

		#region	Invalidate
		/// <summary>
		/// Hides Control.Invalidate. Nothing happens while not visible; with an owner, Bounds
		/// becomes a one-rectangle path passed to the owner's InvalidateOutRectangle, otherwise the
		/// control invalidates itself.
		/// </summary>
		public void Invalidate()
		{
			if (Visible)
			{
				if (Owner != null)
				{		// new model, an invalidation triggers repaint of the graph
					GraphicsPath gp = new GraphicsPath();
					gp.AddRectangle(Bounds);
					Owner.InvalidateOutRectangle(gp);
				}
				else
					base.Invalidate();
			}
		}
		#endregion Invalidate

		#region IElement wrappers in GDI+ universe

		#region Visible
		/// <summary>
		/// Hides Control.Visible: it reads the stored m_Visible once properties exist, else the
		/// base flag; the setter only stores the value and neither changes base visibility nor
		/// repaints.
		/// </summary>
		public virtual bool Visible
		{
			get	{ return (null == componentProperties) ? base.Visible : componentProperties.m_Visible; }
			set	{ componentProperties.m_Visible = value; }
		}
		#endregion Visible
		#region	SelectedTop
		public IGraphElement SelectTop() { return (IGraphElement)this; }		// temporary, for ICircuitElement compatibility
		#endregion SelectedTop
		#region	HitTest
		/// <summary>
		/// Returns this element when it is visible and the point lies in Bounds, which is in the
		/// parent's coordinates; for example, Bounds (10,10,50,20) contains (30,25) but not
		/// (70,25).
		/// </summary>
		public virtual IGraphElement HitTest(Point pt)
		{
			if (Visible && Bounds.Contains(pt))
				return (IGraphElement)this;
			return null;
		}
		#endregion HitTest
		#region ContextMenu
		public ContextMenu ContextMenu
		{ get { return null; } }
		#endregion ContextMenu
		#region	StartMove
		/// <summary>
		/// Starting a move only schedules a repaint; OnMoving returns 0, and CancelMove and EndMove
		/// do nothing.
		/// </summary>
		public void StartMove(Point ptStart) { Invalidate();}
		public void StartMove(PointF ptStart) { Invalidate();}
		#endregion StartMove

		#region	ToolTipText
		public string ToolTipText
		{ get { return String.Empty; } }
		#endregion ToolTipText
		#region	OnEditProperties
		public virtual void OnEditProperties()
		{
		}
		#endregion OnEditProperties
		#region OnLayoutChanged
		public virtual void OnLayoutChanged()
		{}
		#endregion OnLayoutChanged

		#region OnMoving
		public virtual int OnMoving(Point pt)
		{ return 0; }
		public virtual int OnMoving(PointF pt)
		{ return 0; }
		#endregion OnMoving

		#region GetHitTestSizeHandle
		public SizeHandleControl GetHitTestSizeHandle(Point pt)
		{ return null; }
		#endregion GetHitTestSizeHandle

		#region OnPaint
		public virtual void OnPaint(Size ptOffset, Graphics g)
		{
		}
		#endregion OnPaint
		#region OnPaintLabel
		public void OnPaintLabel(Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order)
		{
		}
		#endregion OnPaintLabel
		#region OnPaintLabelBackground
		public void OnPaintLabelBackground(Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order)
		{
		}
		#endregion OnPaintLabelBackground
		#region OnPaintLabelForeground
		public void OnPaintLabelForeground(Size ptOffset, Graphics g, LorraTix.LabelDisplayOrder Order, Graphics measure)
		{
		}
		#endregion OnPaintLabelForeground
		#endregion
		#region ICircuitElement wrappers in CGraph universe
		#region Owner
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ValueFormatter Graph    
		{ get  {      return owner; } }

		#endregion Owner

		#region XAxis %%%
		/// <summary>
		/// Provides access to the bottom axis with graded values from
		/// Graph. Not supported. Avoid it and it will avoid you.
		/// Why not supported? CGraph does not currently enable you
		/// to manipulate the Xmax and Xmin of an axis.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual HorizontalAxisBase XAxis
		{
			// Null without an owner; assignments here and on YAxis are ignored, so axes can only
			// be read from the graph.
			get { return ((null == owner) ?  null : owner.XAxis); }
			set
			{
			}
		}
		#endregion XAxis

		#region YAxis %%%
		/// <summary>
		/// Provides access to the right-most axis with graded values from
		/// Graph.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual VerticalAxisBase YAxis
		{
			get { return ((null == owner) ?  null : owner.YAxis); }
			set
			{
			}
		}
		#endregion YAxis
		#endregion ICircuitElement wrappers

		#region CancelMove
		public void CancelMove(){}
		#endregion CancelMove
		#region EndMove
		public void EndMove(){}
		#endregion EndMove

		#region BackColor (override)
		public override Color BackColor
		{
			get { return base.BackColor; }
			// Without properties the assignment is dropped. Otherwise the value becomes the
			// default color, and GetColor's result is applied twice: once through
			// ApplyPropertyChanges, which subclasses may extend, and once directly.
			set
			{
				if (componentProperties != null)
				{
					componentProperties.m_BackColor.SetDefaultColor(value);
					ApplyPropertyChanges();		// just does BackBrush
					ApplyBackColor(componentProperties.m_BackColor.GetColor());
				}
			}
		}
		#endregion BackColor

		#region componentProperties%%%
		#region GetProperties
		public LorraTix.CComponentProperties GetProperties() { return componentProperties; }
		#endregion	GetProperties
		#region SetProperties
		/// <summary>
		/// Replaces the properties object rather than merging into it; the value must not be null,
		/// because ApplyPropertyChanges reads its back color at once.
		/// </summary>
		public void SetProperties(LorraTix.CComponentProperties value)
		{ 
			/// reevaluates layout and/or properties that depend on properties
			componentProperties = value;
			ApplyPropertyChanges();
		}
		#endregion SetProperties
		#region ApplyBackColor
		/// <summary>
		/// Writes the color to the control and creates a new brush, so a brush obtained earlier
		/// from GetBackBrush keeps the old color.
		/// </summary>
		protected void ApplyBackColor(Color clrNewClr)
		{
			base.BackColor = clrNewClr;		// Apply the new color to the drawing area
			backBrush = new SolidBrush(clrNewClr);
		}
		#endregion ApplyBackColor
		#region ApplyPropertyChanges (virtual)
		/// <summary>
		/// Subclasses override this to recompute more derived state; the base version only
		/// reapplies the effective back color.
		/// </summary>
		public virtual void ApplyPropertyChanges()
		{ 
			/// reevaluates layout and/or properties that depend on properties
			ApplyBackColor(componentProperties.m_BackColor.GetColor());
		}
		#endregion ApplyPropertyChanges
		#endregion componentProperties

		//CControlBackgroundColor Color Properties
		#region	GetBackColor, SetBackColor
		/// <summary>
		/// Returns the default control color from the properties
		/// </summary>
		public Color GetBackColor()
		{
			// Returns the stored default color rather than GetColor's result, and
			// SystemColors.Control before properties exist.
			return (null == componentProperties) ? SystemColors.Control : componentProperties.m_BackColor.DefaultColor;
		}
		/// <summary>
		/// Both this setter and SetBackAlpha store into the properties and then apply GetColor's
		/// result, so the control and brush update immediately.
		/// </summary>
		public void SetBackColor(Color value)
		{
			componentProperties.m_BackColor.DefaultColor = value;
			ApplyBackColor(componentProperties.m_BackColor.GetColor());
		}
		#endregion GetBackColor, SetBackColor

		#region GetBackAlpha, SetBackAlpha
		public int GetBackAlpha()
		{
			// Reports fully opaque, 255, before properties exist.
			return (null == componentProperties) ? 255 : componentProperties.m_BackColor.Alpha;
		}
		public void SetBackAlpha(int value)
		{
			componentProperties.m_BackColor.Alpha = value;
			ApplyBackColor(componentProperties.m_BackColor.GetColor());
		}
		#endregion GetBackAlpha, SetBackAlpha

		#region GetBackBrush
		/// <summary>
		/// Brush for the Control
		/// </summary>
		public Brush GetBackBrush()
		{
			return backBrush;
		}
		#endregion GetBackBrush
		#region UpdateContextMenuState
		public void UpdateContextMenuState() {}
		#endregion UpdateContextMenuState
		#region IGraphElement interface
		#region Get_Enabled
		/// <summary>
		/// Explicit interface member that forwards both get and set to Control.Enabled.
		/// </summary>
		bool IGraphElement.Enabled
		{
			get{ return Enabled;}
			set{ Enabled = value;}
		}
		#endregion Get Set_Enabled
		#endregion IGraphElement interface
	}
}
