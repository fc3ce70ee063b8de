/*
 * Implements IRelayPickupInfo as a plain data holder; its public fields are written by assembly
 * code and read back unchanged through read-only virtual getters. It has the same fields and
 * defaults as CRelayPickUpOCSTInfo.
 */
using System;
using System.Collections.Specialized;

namespace DraleLix
{
	internal class CRelayPickupInfo : IRelayPickupInfo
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

		public CRelayPickupInfo()
		{
			// Defaults keep every field non-null: unit NotDefined, type CONTINUOUS, a fresh CStep,
			// empty number and text lists, and empty strings for assign, index, range text and
			// multiplier.
			this.pkupUnit = AmpsUnits.NotDefined;
			this.pkupType = DiscreteContinuous.CONTINUOUS;
			this.pkupsRange = new CStep();
			this.pkupsNumList = new SingleCollection();
			this.pkupsStrList = new System.Collections.Specialized.StringCollection();
			this.pkupMultipler = string.Empty;
			string empty = string.Empty;
			this.pkupAssign = empty;
			this.pkupIndex = empty;
			this.pkupRangeText = empty;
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
		/// Returns the field's own StringCollection, so edits made through this getter change the
		/// stored list.
		/// </summary>
		public virtual System.Collections.Specialized.StringCollection PkupsStrList
		{
			get
			{
				return this.pkupsStrList;
			}
		}
	}
}
