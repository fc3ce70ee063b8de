/*
 * Defines the device records that DeviceProp lists. These are a set of empty subclasses of
 * TalviRix device types, plus DisplayBase, the common string-attribute base used by
 * DisplayDISTBREAKER, DisplayDISTCABLE, DisplayDISTFUSE and DisplayDISTXFMR. The empty subclasses
 * add no members, so each serializes with its TalviRix base type's members, and their distinct
 * types give each DeviceProp array its own element type. DisplayBase stores every value as an
 * unparsed string, and its constructor sets only one default, InServiceState.
 */
using System.Xml.Serialization;
using System.Xml;
using TalviRix;

namespace BelneVo
{	
	/// <summary>
	/// AnonymousType marks the type as having no schema type name. The class body is empty, so a
	/// BUS element carries only what Bus defines.
	/// </summary>
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayBUS : Bus
	{
	}

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayLUMPEDLOAD : LumpedLoad
	{
	}

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayCAPACITOR : Capacitor
	{
	}	
	
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayWTGEN : WindTurbineGenerator
	{
	}
	
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayUTIL : Utility
	{
	}
	
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplaySYNGEN : SynchronousGenerator
	{
	}	
	
	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayPVArray : PVArray
	{
	}

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplaySINGLESWITCH : SingleSwitch
	{
	}	

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayRECLOSER : Recloser
	{
	}

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayHVCB : HighVoltageCircuitBreaker
	{
	}	

	[System.Xml.Serialization.XmlType(AnonymousType = true)]		
	public class DisplayXFORM2W : Transformer2W
	{
	}

	[System.Xml.Serialization.XmlType(AnonymousType = true)]
	public class DisplayBusDuct : BusDuct
	{
	}

	/// <summary>
	/// Base for the distribution records. Unlike the empty subclasses above, it has no XmlType
	/// attribute, and every member is a string attribute with no parsing, so a value such as
	/// LocX="12.5" round-trips as text.
	/// </summary>
	public class DisplayBase
	{
		/// <summary>
		/// The _D2D coordinates are kept apart from LocX and LocY; nothing here converts between
		/// the two pairs.
		/// </summary>
		private string locX_D2DField;
		private string locY_D2DField;
		private string locXField;
		private string locYField;
		private string extRefField;
		private string fixedLocField;
		private string otiGUIDField;		
		private string gISPhaseField;
		private string commentTextField;		
		private string revisionField;
		private string subTypeField;
		private string idField;
		private string iIDField;
		/// <summary>
		/// InService and InServiceState are independent strings, and setting one does not update
		/// the other.
		/// </summary>
		private string inServiceField;
		private string inServiceStateField;
		private string issueField;
		private string oIDField;
		private string objectIDField;
		private string warehouseRefField;
		private string createdByField;
		private string pdeActionField;


		/// <summary>
		/// XmlSerializer omits each string attribute while it is null, so an unset field writes
		/// nothing and reads back as null.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LocX_D2D
		{
			get
			{
				return this.locX_D2DField;
			}
			set
			{
				this.locX_D2DField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LocY_D2D
		{
			get
			{
				return this.locY_D2DField;
			}
			set
			{
				this.locY_D2DField = value;
			}
		}		
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LocX
		{
			get
			{
				return this.locXField;
			}
			set
			{
				this.locXField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LocY
		{
			get
			{
				return this.locYField;
			}
			set
			{
				this.locYField = value;
			}
		}		
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ExtRef
		{
			get
			{
				return this.extRefField;
			}
			set
			{
				this.extRefField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string FixedLoc
		{
			get
			{
				return this.fixedLocField;
			}
			set
			{
				this.fixedLocField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string OtiGUID
		{
			get
			{
				return this.otiGUIDField;
			}
			set
			{
				this.otiGUIDField = value;
			}
		}

		/// <summary>
		/// This is the only virtual member, so a subclass can override how CommentText is stored or
		/// returned.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public virtual string CommentText
		{
			get
			{
				return this.commentTextField;
			}
			set
			{
				this.commentTextField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Revision
		{
			get
			{
				return this.revisionField;
			}
			set
			{
				this.revisionField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string SubType
		{
			get
			{
				return this.subTypeField;
			}
			set
			{
				this.subTypeField = value;
			}
		}
		/// <summary>
		/// ID, IID, OID and ObjectID are four separate fields, and no code here keeps them
		/// consistent or unique.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string IID
		{
			get
			{
				return this.iIDField;
			}
			set
			{
				this.iIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string InService
		{
			get
			{
				return this.inServiceField;
			}
			set
			{
				this.inServiceField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string InServiceState
		{
			get
			{
				return this.inServiceStateField;
			}
			set
			{
				this.inServiceStateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Issue
		{
			get
			{
				return this.issueField;
			}
			set
			{
				this.issueField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string OID
		{
			get
			{
				return this.oIDField;
			}
			set
			{
				this.oIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ObjectID
		{
			get
			{
				return this.objectIDField;
			}
			set
			{
				this.objectIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string WarehouseRef
		{
			get
			{
				return this.warehouseRefField;
			}
			set
			{
				this.warehouseRefField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string GISPhase
		{
			get
			{
				return this.gISPhaseField;
			}
			set
			{
				this.gISPhaseField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string CreatedBy
		{
			get
			{
				return this.createdByField;
			}
			set
			{
				this.createdByField = value;
			}
		}
		
		/// <summary>
		/// Null by default like the other fields; only InServiceState gets a value from the
		/// constructor.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string PDEAction
		{
			get
			{
				return this.pdeActionField;
			}
			set
			{
				this.pdeActionField = value;
			}
		}
		/// <summary>
		/// Runs before XmlSerializer applies attributes. A record read without InServiceState
		/// therefore keeps "As-Built", and a new record writes InServiceState="As-Built" unless a
		/// caller sets it to null.
		/// </summary>
		public DisplayBase()
		{
			this.InServiceState = "As-Built";
		}
	}
}
