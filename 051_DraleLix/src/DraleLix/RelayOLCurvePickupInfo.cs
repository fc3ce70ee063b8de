/*
 * Holds one pickup entry for IRelayOLCurvePickupInfo in private fields. Each field has two views:
 * a lower-case read/write property for assembly code and a PascalCase read-only virtual getter for
 * the interface. Writing burden is therefore seen at once through Burden.
 */
namespace DraleLix
{
	internal class RelayOLCurvePickupInfo : IRelayOLCurvePickupInfo
	{
		private string notesField;

		private BurdenUnits burdenUnitField;

		private float burdenField;

		private float descreteTripField;

		private CStep pkupsRangeField;

		private RelayBase baseField;

		private AmpsUnits tripUnitField;

		public RelayOLCurvePickupInfo()
		{
			this.burdenUnitField = BurdenUnits.NotDefined;
			// Base defaults to RelayBase.CTPRI while the units are NotDefined and the numbers 0,
			// so a fresh entry already names a base.
			this.baseField = RelayBase.CTPRI;
			this.pkupsRangeField = new CStep();
			string empty = string.Empty;
			this.notesField = empty;
			this.tripUnitField = AmpsUnits.NotDefined;
			float single = 0f;
			this.burdenField = single;
			this.descreteTripField = single;
		}

		public string notes
		{
			get
			{
				return this.notesField;
			}
			set
			{
				this.notesField = value;
			}
		}

		public BurdenUnits burdenUnit
		{
			get
			{
				return this.burdenUnitField;
			}
			set
			{
				this.burdenUnitField = value;
			}
		}

		public float burden
		{
			get
			{
				return this.burdenField;
			}
			set
			{
				this.burdenField = value;
			}
		}

		public float descreteTrip
		{
			get
			{
				return this.descreteTripField;
			}
			set
			{
				this.descreteTripField = value;
			}
		}

		public CStep pkupsRange
		{
			get
			{
				return this.pkupsRangeField;
			}
			// Accepts null, in which case PkupsRange also returns null.
			set
			{
				this.pkupsRangeField = value;
			}
		}

		public RelayBase @base
		{
			get
			{
				return this.baseField;
			}
			set
			{
				this.baseField = value;
			}
		}

		public AmpsUnits tripUnit
		{
			get
			{
				return this.tripUnitField;
			}
			set
			{
				this.tripUnitField = value;
			}
		}

		/// <summary>
		/// Reads the same field as notes; the constructor starts it empty, so it returns null only
		/// if notes was set to null.
		/// </summary>
		public virtual string Notes
		{
			get
			{
				return this.notesField;
			}
		}

		public virtual BurdenUnits BurdenUnit
		{
			get
			{
				return this.burdenUnitField;
			}
		}

		public virtual float Burden
		{
			get
			{
				return this.burdenField;
			}
		}

		public virtual float DescreteTrip
		{
			get
			{
				return this.descreteTripField;
			}
		}

		public virtual IStep PkupsRange
		{
			get
			{
				return this.pkupsRangeField;
			}
		}

		public virtual RelayBase Base
		{
			get
			{
				return this.baseField;
			}
		}

		public virtual AmpsUnits TripUnit
		{
			get
			{
				return this.tripUnitField;
			}
		}
	}
}
