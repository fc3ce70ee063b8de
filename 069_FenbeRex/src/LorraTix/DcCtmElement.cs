/*
 * DcCtmElement is a thermal-magnetic trip element. Its Clone copies the properties with a default
 * database ID and keeps the same fault type, copied state and owner. It also adds an editable
 * BaseV that reports BasekV in volts.
 */
using System.Data.SqlServerCe;
using RenvaRex;

namespace LorraTix {
	public class DcCtmElement : ThermalMagneticTripElement {
		public DcCtmElement() {
		}
		public DcCtmElement(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType) : base(OwnerElement, TripFaultType) {
		}
		public DcCtmElement(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType) : base(Properties, LabelProperties, TripFaultType) {
		}

		internal override object Clone() {
			CGraphElementProperties graphElementProperties = (CGraphElementProperties)this.Properties.Clone();
			graphElementProperties.m_DBID = CGraphElement.DefaultDBID;
			DcCtmElement cDCTM = new DcCtmElement(graphElementProperties, graphElementProperties.m_LabelProperties, this.m_TripFaultType);
			cDCTM.Copy(this);
			cDCTM.SetOwner(this.OwnerElement);
			return cDCTM;
		}

		[FenbeRex.Editable]
		public float BaseV {
			get {
				// Example: a BasekV of 0.5 gives 500.
				return 1000.0f * this.BasekV;
			}
		}
	}
}
