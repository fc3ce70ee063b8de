/*
 * A trip element whose constructors forward to ElectroMechanicalTrip; Clone copies the properties
 * under a default database id, then the base trip settings and the owner, and BaseV reports the
 * base voltage scaled by 1000.
 */
using FenbeRex;

namespace LorraTix
{
	public class CDCEM : ElectroMechanicalTrip
	{
		public CDCEM()
		{
		}

		public CDCEM(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
			: base(OwnerElement, TripFaultType)
		{
		}

		public CDCEM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
			: base(Properties, LabelProperties, TripFaultType)
		{
		}

		internal override object Clone()
		{
			CGraphElementProperties PropertyClone = (CGraphElementProperties)this.Properties.Clone();
			// The copy takes the default id so it does not reuse the source's database id.
			PropertyClone.m_DBID = CGraphElement.DefaultDBID;

			CDCEM Clone = new CDCEM(PropertyClone, PropertyClone.m_LabelProperties, this.m_TripFaultType);
			Clone.Copy((ElectroMechanicalTrip)this);
			Clone.SetOwner(this.OwnerElement);

			return Clone;
		}

		[FenbeRex.EditableAttribute]
		public float BaseV
		{
			get
			{
				// Scales BasekV by 1000, so a BasekV of 0.48 gives 480.
				return 1000.0f * this.BasekV;
			}
		}
	}
}
