/*
 * Describes one display element for XML serialization: a type string and optional X/Y offsets as
 * attributes, then arrays of device records and one track object as child elements. Each array
 * property has no wrapper element, so its items appear as repeated sibling elements named by
 * XmlElement; for example, two buses become two BUS children, and a null array writes nothing. The
 * offsets use NaN to mean unset, and the ShouldSerialize methods keep unset offsets out of the
 * output. Every member is a plain get/set over a private field, so nothing is validated or copied
 * here.
 */
using System.Xml.Serialization;
using TalviRix;


namespace BelneVo
{	
	public class DeviceProp
	{
		#region Private Fields				
		
		/// <summary>
		/// Null unless set; XmlSerializer omits a null string attribute, so an unset type writes no
		/// DisplayElementType.
		/// </summary>
		private string displayElementType;
		/// <summary>
		/// NaN marks an offset as unset. The initializers also run before deserialization, so a
		/// document without OffsetX leaves it NaN rather than 0.
		/// </summary>
		private	double offsetX = double.NaN, offsetY = double.NaN;	
		/// <summary>
		/// Backs Prop. It is declared as the TalviRix Device base type so it can hold either of the
		/// track types mapped on Prop.
		/// </summary>
		private TalviRix.Device property;

		/// <summary>
		/// Each array field stays null until assigned, and the constructor creates none of them, so
		/// readers must check for null before iterating.
		/// </summary>
		private DisplayBUS[] BusField;
		private DisplayCAPACITOR[] CapacitorField;		
		private DisplayLUMPEDLOAD[] LumpedLoadField;
		private DisplayPVArray[] pvArrayField;
		private DisplaySYNGEN[] synGenField;
		private DisplayDISTSPOTLOAD[] distSpotLoadField;
		private DisplayDISTSWITCH[] distSwitchField;
		private DisplayDISTFUSE[] distFuseField;
		private DisplayDISTXFMR[] distXfmrField;
		private DisplayWTGEN[] wtGenField;
		private DisplayUTIL[] utilField;
		private DisplayDISTBREAKER[] distBreakerField;
		private DisplaySINGLESWITCH[] singleSwitchField;
		private DisplayRECLOSER[] recloserField;
		private DisplayHVCB[] hvcbField;
		private DisplayXFORM2W[] xform2WField;
		private DisplayBusDuct[] busDuctField;
		private DisplayDISTDISTLOAD[] distLoadField;
		private DisplayDISTJUMPER[] distJumperField;		
		private DisplayDISTIMPEDANCE[] distImpedanceField;
		private DisplayDISTCABLE[] distCableField;
		private DisplayDISTLINE[] distLineField;		

		#endregion

		#region Public Properties

		/// <summary>
		/// Written as an attribute on the element that holds this object, which is the Display
		/// element when this object sits inside Container.
		/// </summary>
		[XmlAttribute("DisplayElementType")]
		public string DisplayElementType
		{
			get { return displayElementType; }
			set { displayElementType = value; }
		}

		/// <summary>
		/// Stored as a double, not a string, so XmlSerializer formats and parses it as a number,
		/// for example 12.5 is written as OffsetX="12.5".
		/// </summary>
		[XmlAttribute("OffsetX")]
		public double OffsetX
		{
			get { return offsetX; }
			set { offsetX = value; }
		}

		/// <summary>
		/// XmlSerializer calls this by naming convention before writing OffsetX. Returning false
		/// for NaN drops the attribute, so an offset of 0 is still written but an unset offset is
		/// not.
		/// </summary>
		public bool ShouldSerializeOffsetX()
		{
			return !double.IsNaN(offsetX);
		}

		[XmlAttribute("OffsetY")]
		public double OffsetY
		{
			get { return offsetY; }
			set { offsetY = value; }
		}

		/// <summary>
		/// Same convention for OffsetY. The two offsets are checked independently, so a document
		/// can carry only one of them.
		/// </summary>
		public bool ShouldSerializeOffsetY()
		{
			return !double.IsNaN(offsetY);
		}

		#endregion		

        /// <summary>
        /// Leaves every array and Prop null; XmlSerializer needs this public parameterless
        /// constructor to create the object when reading.
        /// </summary>
        public DeviceProp()
        {
        }

        /// <summary>
        /// Alias is not an XmlSerializer attribute, so the XML name comes only from XmlElement. The
        /// Unqualified form writes BUS without a namespace prefix.
        /// </summary>
        [Alias("Bus")]
		[XmlElement("BUS", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayBUS[] BUS
        {
			get
            {
					return this.BusField;
            }
			set
            {
					this.BusField = value;
            }
        }

        /// <summary>
        /// Two attributes in one list act the same as stacked ones; the items are written as
        /// PVArray elements in array order.
        /// </summary>
        [Alias("PVArray"), XmlElement("PVArray", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayPVArray[] PVArray
        {
			get
            {
					return this.pvArrayField;
            }
			// Assigning replaces the whole array. The items are not copied, so later edits to the
			// caller's array show up here.
			set
            {
					this.pvArrayField = value;
            }
        }

        /// <summary>
        /// The element name SYNGEN differs from the Alias text; only SYNGEN is matched when
        /// reading.
        /// </summary>
        [Alias("SynchronousGenerator")]
		[XmlElement("SYNGEN", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplaySYNGEN[] SYNGEN
        {
			get
            {
					return this.synGenField;
            }
			set
            {
					this.synGenField = value;
            }
        }
		
        [Alias("LumpedLoad")]
		[XmlElement("LUMPEDLOAD", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayLUMPEDLOAD[] LUMPEDLOAD
        {
			get
            {
					return this.LumpedLoadField;
            }
			set
            {
					this.LumpedLoadField = value;
            }
        }

        [Alias("Capacitor"), XmlElement("CAPACITOR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayCAPACITOR[] CAPACITOR
        {
			get
            {
					return this.CapacitorField;
            }
			set
            {
					this.CapacitorField = value;
            }
        }
		
        [Alias("WindTurbineGenerator")]
		[XmlElement("WTGEN", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayWTGEN[] WTGEN
        {
			get
            {
					return this.wtGenField;
            }
			set
            {
					this.wtGenField = value;
            }
        }
		
        [Alias("Utility")]
		[XmlElement("UTIL", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayUTIL[] UTIL
        {
			get
            {
					return this.utilField;
            }
			set
            {
					this.utilField = value;
            }
        }
		
        [Alias("SingleSwitch")]
		[XmlElement("SINGLESWITCH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplaySINGLESWITCH[] SINGLESWITCH
        {
			get
            {
					return this.singleSwitchField;
            }
			set
            {
					this.singleSwitchField = value;
            }
        }
		
        [Alias("Recloser"), XmlElement("RECLOSER", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayRECLOSER[] RECLOSER
        {
			get
            {
					return this.recloserField;
            }
			set
            {
					this.recloserField = value;
            }
        }
		
        [Alias("HighVoltageCircuitBreaker")]
		[XmlElement("HVCB", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayHVCB[] HVCB
        {
			get
            {
					return this.hvcbField;
            }
			set
            {
					this.hvcbField = value;
            }
        }
		
        [Alias("Transformer2W")]
		[XmlElement("XFORM2W", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayXFORM2W[] XFORM2W
        {
			get
            {
					return this.xform2WField;
            }
			set
            {
					this.xform2WField = value;
            }
        }
		
        [Alias("BusDuct"), XmlElement("BusDuct", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayBusDuct[] BusDuct
        {
			get
            {
					return this.busDuctField;
            }
			set
            {
					this.busDuctField = value;
            }
        }

		[Alias("DistributionCable"), XmlElement("DISTCABLE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DisplayDISTCABLE[] DISTCABLE
		{
			get
			{
				return this.distCableField;
			}
			set
			{
				this.distCableField = value;
			}
		}

		[Alias("DistributionLine"), XmlElement("DISTLINE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DisplayDISTLINE[] DISTLINE
		{
			get
			{
				return this.distLineField;
			}
			set
			{
				this.distLineField = value;
			}
		}	
		
        [Alias("DistributionSpotLoad")]
		[XmlElement("DISTSPOTLOAD", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTSPOTLOAD[] DISTSPOTLOAD
        {
			get
            {
					return this.distSpotLoadField;
            }
			set
            {
					this.distSpotLoadField = value;
            }
        }
		
        [Alias("DistributionSwitch")]
		[XmlElement("DISTSWITCH", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTSWITCH[] DISTSWITCH
        {
			get
            {
					return this.distSwitchField;
            }
			set
            {
					this.distSwitchField = value;
            }
        }
		
        [Alias("DistributionFuse")]
		[XmlElement("DISTFUSE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTFUSE[] DISTFUSE
        {
			get
            {
					return this.distFuseField;
            }
			set
            {
					this.distFuseField = value;
            }
        }
		
        [Alias("DistributionTransformer")]
		[XmlElement("DISTXFMR", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTXFMR[] DISTXFMR
        {
			get
            {
					return this.distXfmrField;
            }
			set
            {
					this.distXfmrField = value;
            }
        }
		
        [Alias("DistributionBreaker")]
		[XmlElement("DISTBREAKER", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTBREAKER[] DISTBREAKER
        {
			get
            {
					return this.distBreakerField;
            }
			set
            {
					this.distBreakerField = value;
            }
        }
        
        /// <summary>
        /// Backed by distLoadField; DISTDISTLOAD is the element name matched when reading.
        /// </summary>
        [Alias("DistributionDistributedLoad"), XmlElement("DISTDISTLOAD", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTDISTLOAD[] DISTDISTLOAD
        {
            get
            {
                return this.distLoadField;
            }
            set
            {
                this.distLoadField = value;
            }
        }

        [Alias("Jumper")]
		[XmlElement("DISTJUMPER", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTJUMPER[] DISTJUMPER
        {
			get
            {
					return this.distJumperField;
            }
			set
            {
					this.distJumperField = value;
            }
        }
        
        [Alias("DistributionImpedance")]
		[XmlElement("DISTIMPEDANCE", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DisplayDISTIMPEDANCE[] DISTIMPEDANCE
        {
            get
            {
                return this.distImpedanceField;
            }
            set
            {
                this.distImpedanceField = value;
            }
        } 
		/// <summary>
		/// Two typed XmlElement attributes form a choice. The runtime type of the value picks the
		/// element name, TrackNode as TRACKNODE and TrackSegment as TRACKSEGMENT, and when reading,
		/// the element name picks the type to create. A null value writes neither element.
		/// </summary>
		[XmlElement(typeof(TrackNode), ElementName = "TRACKNODE")]
		[XmlElement(typeof(TrackSegment), ElementName = "TRACKSEGMENT")]
		public Device Prop
		{
			get
			{
				return this.property;
			}
			set
			{
				this.property = value;
			}
		}
	
	}
}
