using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The cable damage curve a plot holds for a cable: the CableElement curve under the
	/// "Cable" element properties, labelled by a FormatStringTable, visited as a cable.
	/// </summary>
	public class CCableDamageCurve : CableElement
	{
		internal static readonly string DeviceTypeName = "Cable";

		public CCableDamageCurve()
			: this(CGraphProperties.DefaultGraphElementProperty(DeviceTypeName))
		{
		}

		public CCableDamageCurve(CGraphElementProperties Properties)
			: base(Properties)
		{
			m_Properties.m_ElementType = GetType();
			Label = new FormatStringTable(this);
		}

		internal override object Clone()
		{
			CCableDamageCurve copy = new CCableDamageCurve((CGraphElementProperties)Properties.Clone());
			copy.CopyFrom(this);
			return copy;
		}

		internal override string DeviceName()
		{
			return DeviceTypeName;
		}

		public override void Accept(IElementVisitor V)
		{
			V.VisitCable(this);
		}
	}
}

namespace LorraTix
{
	/// <summary>
	/// The phase damage curve of a cable; it also carries the conductor temperature the curve is
	/// drawn for.
	/// </summary>
	public class CCableDamageCurvePhase : CCableDamageCurve
	{
		private float conductorTemp = CGraphElement.UnknownValue;

		public CCableDamageCurvePhase()
		{
		}

		public CCableDamageCurvePhase(CGraphElementProperties Properties)
			: base(Properties)
		{
		}

		internal override object Clone()
		{
			CCableDamageCurvePhase copy = new CCableDamageCurvePhase((CGraphElementProperties)Properties.Clone());
			copy.CopyFrom(this);
			copy.conductorTemp = conductorTemp;
			return copy;
		}

		/// <summary>Conductor temperature of the cable; UnknownValue when not given.</summary>
		[Editable]
		public float ConductorTemp
		{
			get { return conductorTemp; }
			set { conductorTemp = value; }
		}
	}
}
