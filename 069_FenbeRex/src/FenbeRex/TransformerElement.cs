/*
 * Base for graph elements that belong to a transformer. The constructor registers the element with
 * its parent and takes the pen and brush from the properties. Most properties read through to the
 * owning CTransformer and discard writes; the winding-specific ones check the concrete transformer
 * type and return an empty string otherwise. Top, CurveTop and SelectTop return the element
 * itself, so each element is the top of its own chain.
 */
namespace FenbeRex
{
	using System;
	using LorraTix;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using RenvaRex;

	/// <summary>
	/// Abstraction of the code paths that apply to a transformer.
	/// Most values are taken from the owning transformer.
	/// </summary>
	public class TransformerElement : CurveElement2
	{
		protected CTransformer transformer;
		protected static CGraphElementProperties defaultProperties;
		/// <summary>
		/// Parent must be non-null. Parent.Add runs last, after the element type, pen and brush are
		/// set.
		/// </summary>
		public TransformerElement(CGraphElementProperties Properties, CTransformer Parent) : base(Properties)
		{
			m_SelectPath = new GraphicsPath();
			transformer = Parent;
			InitializeComponent();
			// Records the runtime subclass, such as InrushCurveElement, not TransformerElement.
			m_Properties.m_ElementType = GetType();
			LinePen = m_Properties.GetPrimacyPen();
			FillBrush = m_Properties.GetBrush();
			Parent.Add(this);
		}
		internal override object Clone()
		{
			return null;
		}
		internal void CopyFrom(TransformerElement op)
		{
			base.CopyFrom(op);
		}
		internal override void Copy(CGraphElement CU)
		{
			if(CU is TransformerElement)CopyFrom((TransformerElement)CU);
			else base.Copy(CU);
		}
		#region IAmTransformer Members: Most if not all TransformerElement to CTransformer equivalence
		public override DamageElementType AutoStarDamageElementType
		{
			get { return transformer.AutoStarDamageElementType; }
			// Empty setters here and below discard assignments, so the value always comes from the
			// transformer.
			set {/* No operation to be performed*/} 
		}
		[DelegatedProperty]
		public override float BasekV
		{
			get{return transformer.BasekV;}
			set {/* No operation to be performed*/} 
		}
		[DelegatedProperty]
		public TransformerCategoryEnum Category
		{
			get{return transformer.Category;}
			set {/* No operation to be performed*/} 
		}
		internal override CGraphElement CurveTop
		{
			get{return this;}
		}
		public override bool Enabled
		{
			// Requires availability, the stored enabled flag and Show(); the setter stores through
			// the base.
			get {return Available && m_Enabled && Show();}
			set {base.Enabled = value;}
		}
		[DelegatedProperty]
		public override string FaultCalculationType
		{
			get{return transformer.FaultCalculationType;}
		}
		[DelegatedProperty]
		internal override CoordinationFaultEnum FaultType
		{
			get{return transformer.FaultType;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public string FaultSideString
		{
			get {return transformer.FaultSideString;} 
		}
		/// <summary>
		/// Virtual so subclasses can keep their own value; the FLA marker and inrush elements
		/// override it with a local field.
		/// </summary>
		[DelegatedProperty]
		public virtual float FullLoadAmps
		{
			get{return transformer.FullLoadAmps;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual float ZBaseFLA
		{
			get{return transformer.ZBaseFLA;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual float InrushCurrent
		{
			get{return transformer.InrushCurrent;}
		}
		[DelegatedProperty]
		public virtual float InrushDuration
		{
			get{return transformer.InrushDuration;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual float InrushMultiplier
		{
			get{return transformer.InrushMultiplier;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual float InrushTimeConstant
		{
			get{return transformer.InrushTimeConstant;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public float kA
		{
			get {return transformer.kA;}
		}

		[DelegatedProperty]
		public float kV
		{
			get {return transformer.kV;} 
		}

		[DelegatedProperty]
		public float kVA
		{
			get {return transformer.kVA;} 
		}
		internal override CGraphElement MeasurementTop()
		{
			// Measurements are referred to VeryTop, not to this element.
			return VeryTop;
		}
		[BlankProperty]
		public override string Manufacturer
		{
			// Manufacturer and Model are always empty, and writes are ignored.
			get{return String.Empty;}
			set {/* No operation to be performed*/}
		}
		[BlankProperty]
		public override string Model
		{
			get{return String.Empty;}
			set {/* No operation to be performed*/}
		}
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// Draws the path with the element's pen, then lets the base paint.
			g.DrawPath(m_LinePen, m_Path);
			base.OnPaint(ptOffset, g);
		}
		[DelegatedProperty]
		public virtual float PosXoverR
		{
			get{return transformer.PosXoverR;}
		}
		[DelegatedProperty]
		public string PrimConnectionString
		{
			get{return transformer.PrimConnectionString;}
		}
		[DelegatedProperty]
		public string ProtectionSideString
		{
			get{return transformer.ProtectionSideString;}
		}
		[DelegatedProperty]
		public virtual float Rating
		{
			get{return transformer.Rating;}
		}
		[DelegatedProperty]
		public virtual string RatingUnits
		{
			get{return transformer.RatingUnits;}
		}
		public override float RawVoltage
		{
			get{return transformer.RawVoltage;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public override float ScaleFactor
		{
			// Unlike most members, ScaleFactor is stored on the element itself through the base.
			get{return base.ScaleFactor;}
			set{base.ScaleFactor = value;}
		}
		[DelegatedProperty]
		public string SecConnectionString
		{
			get{return transformer.SecConnectionString;}
		}
		public override IGraphElement SelectTop()
		{
			return this;
		}
		internal override IGraphElement SelectTop4Paint()
		{
			return this;
		}
		[DelegatedProperty]
		public StandardEnum Standard
		{
			get{return transformer.Standard;}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual string TerConnectionString
		{
			get
			{
				// Only three-winding transformers have a tertiary connection or TypeName; XFMRType
				// below is likewise read only from two-winding transformers.
				if(transformer is CTransformer3w)return ((CTransformer3w)transformer).TerConnectionString;
				return String.Empty;
			}
			set {/* No operation to be performed*/}
		}
		public override CGraphElement Top
		{
			get{return this;}
		}
		[DelegatedProperty]
		public virtual string TypeName
		{
			get
			{
				if(transformer is CTransformer3w)return ((CTransformer3w)transformer).TypeName;
				return String.Empty;
			}
			set {/* No operation to be performed*/}
		}
		[DelegatedProperty]
		public virtual string XFMRType
		{
			get
			{
				if(transformer is CTransformer2w)return ((CTransformer2w)transformer).XFMRType;
				return String.Empty;
			}
		}
		#endregion
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Protection");

		}
		internal override string EditPath
		{
			get
			{
				// Fills s_XmlFormatEditTab with the same Protection tab text used for the
				// mismatched-kV warning.
				return string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
			}
		}
	}
}
