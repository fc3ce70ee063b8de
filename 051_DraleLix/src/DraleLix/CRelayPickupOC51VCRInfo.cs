/*
 * Holds one pickup setting for IRelayPickupOC51VCRInfo: the shared pickup fields plus
 * Descretevolts, a characteristic string and notes. Assembly code fills the public fields, and the
 * interface reads them back through read-only virtual getters, each returning its field unchanged.
 */
using System.Collections.Specialized;

namespace DraleLix
{
	internal class CRelayPickupOC51VCRInfo : IRelayPickupOC51VCRInfo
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

		public float descretevolts;

		public string characteristic;

		public string notes;

		/// <summary>
		/// Only notes is left unassigned, so Notes yields null until it is set, while
		/// Characteristic starts as an empty string.
		/// </summary>
		public CRelayPickupOC51VCRInfo()
		{
			this.pkupUnit = AmpsUnits.NotDefined;
			// Type defaults to CONTINUOUS and unit to NotDefined, so a fresh object reads as a
			// continuous setting with no unit.
			this.pkupType = DiscreteContinuous.CONTINUOUS;
			this.pkupsRange = new CStep();
			this.pkupsNumList = new SingleCollection();
			this.pkupsStrList = new System.Collections.Specialized.StringCollection();
			string empty = string.Empty;
			this.pkupIndex = empty;
			this.pkupAssign = empty;
			this.pkupRangeText = empty;
			this.pkupMultipler = empty;
			this.characteristic = empty;
			this.descretevolts = 0f;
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
		/// The property has no setter, but the StringCollection it returns is the stored one and
		/// can be edited in place.
		/// </summary>
		public virtual System.Collections.Specialized.StringCollection PkupsStrList
		{
			get
			{
				return this.pkupsStrList;
			}
		}

		public virtual float Descretevolts
		{
			get
			{
				return this.descretevolts;
			}
		}

		public virtual string Characteristic
		{
			get
			{
				return this.characteristic;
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
