/*
 * Describes one pickup setting behind IRelayPickUpOCSTInfo. Assembly code fills the public fields,
 * and the interface reads them back through read-only virtual getters that return each field as it
 * stands. Values sit in a CStep range, a SingleCollection of numbers or a StringCollection of
 * text, next to the unit and DiscreteContinuous type.
 */
using System;
using System.Collections.Specialized;

namespace DraleLix
{
	internal class CRelayPickUpOCSTInfo : IRelayPickUpOCSTInfo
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
				

		public CRelayPickUpOCSTInfo()
		{
			// Every field gets a non-null default here: NotDefined unit, CONTINUOUS type, new
			// range and list objects, and empty strings.
			this.pkupUnit = AmpsUnits.NotDefined;
			this.pkupType = DiscreteContinuous.CONTINUOUS;
			this.pkupsRange = new CStep();
			this.pkupsNumList = new SingleCollection();
			this.pkupsStrList = new System.Collections.Specialized.StringCollection();
			string empty = string.Empty;
			this.pkupAssign = empty;
			this.pkupIndex = empty;
			this.pkupRangeText = empty;
			this.pkupMultipler = empty;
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
		/// Hands out the live list, so callers can change its entries even though the property has
		/// no setter.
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
