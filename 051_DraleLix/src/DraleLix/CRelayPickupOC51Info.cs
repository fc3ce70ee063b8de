/*
 * Holds one pickup setting for IRelayPickupOC51Info: the common pickup fields (assignment, index,
 * unit, multiplier, type, range and value lists) plus a burden value, its unit and notes. Assembly
 * code writes the public fields, and the interface exposes them only through read-only virtual
 * getters that return the fields as stored.
 */
using System.Collections.Specialized;

namespace DraleLix
{
	internal class CRelayPickupOC51Info : IRelayPickupOC51Info
	{
		public string pkupAssign;

		public string pkupIndex;

		public AmpsUnits pkupUnit;

		public string pkupMultipler;

		public DiscreteContinuous pkupType;

		public string pkupRangeText;

		public CStep pkupsRange;

		public SingleCollection pkupsNumList;

		public System.Collections.Specialized.StringCollection pkupsStrList;

		public float burden;

		public BurdenUnits burdenUnit;

		public string notes;

		/// <summary>
		/// notes is not assigned here, so Notes returns null until assembly code sets it; every
		/// other reference field starts non-null.
		/// </summary>
		public CRelayPickupOC51Info()
		{
			this.pkupUnit = AmpsUnits.NotDefined;
			this.pkupType = DiscreteContinuous.CONTINUOUS;
			this.pkupsRange = new CStep();
			this.pkupsNumList = new SingleCollection();
			this.pkupsStrList = new System.Collections.Specialized.StringCollection();
			string empty = string.Empty;
			this.pkupIndex = empty;
			this.pkupAssign = empty;
			this.pkupRangeText = empty;
			this.pkupMultipler = empty;
			// Burden starts at 0 with an undefined unit.
			this.burdenUnit = BurdenUnits.NotDefined;
			this.burden = 0f;
		}

		public virtual string Assign
		{
			get
			{
				return this.pkupAssign;
			}
		}

		public virtual string Index
		{
			get
			{
				return this.pkupIndex;
			}
		}

		public virtual AmpsUnits PkupUnit
		{
			get
			{
				return this.pkupUnit;
			}
		}

		public virtual string PkupMultipler
		{
			get
			{
				return this.pkupMultipler;
			}
		}

		public virtual DiscreteContinuous PkupType
		{
			get
			{
				return this.pkupType;
			}
		}

		public virtual string PkupRangeText
		{
			get
			{
				return this.pkupRangeText;
			}
		}

		public virtual IStep PkupsRange
		{
			get
			{
				return this.pkupsRange;
			}
		}

		public virtual SingleCollection PkupsNumList
		{
			get
			{
				return this.pkupsNumList;
			}
		}

		/// <summary>
		/// Returns the stored StringCollection itself, so entries added through it appear in later
		/// reads.
		/// </summary>
		public virtual System.Collections.Specialized.StringCollection PkupsStrList
		{
			get
			{
				return this.pkupsStrList;
			}
		}

		public virtual float Burden
		{
			get
			{
				return this.burden;
			}
		}

		public virtual BurdenUnits BurdenUnit
		{
			get
			{
				return this.burdenUnit;
			}
		}

		public virtual string Notes
		{
			get
			{
				return this.notes;
			}
		}
	}
}
