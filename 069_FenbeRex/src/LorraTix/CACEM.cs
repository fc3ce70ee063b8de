/*
 * A trip element whose constructors only forward to ElectroMechanicalTrip; Clone builds a copy
 * from cloned properties, copies the base trip settings across and keeps the same owner breaker.
 */
using FenbeRex;

namespace LorraTix
{
	public class CACEM : ElectroMechanicalTrip
	{
		public CACEM()
		{
		}

		public CACEM(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: base(OwnerElement, TripFaultType)
		{
		}

		public CACEM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
			: base(Properties, LabelProperties, TripFaultType)
		{
		}

		internal override object Clone()
		{
			CGraphElementProperties PropertyClone = (CGraphElementProperties)this.Properties.Clone();
			// The copy gets the default id instead of reusing the source's database id.
			PropertyClone.m_DBID = CGraphElement.DefaultDBID;

			CACEM Clone = new CACEM(PropertyClone, PropertyClone.m_LabelProperties, this.m_TripFaultType);
			Clone.Copy((ElectroMechanicalTrip)this);
			Clone.SetOwner(this.OwnerElement);

			return Clone;
		}
	}
}
