/*
 * Describes one connection between two elements for XML serialization. Its endpoints are given by
 * element name, ID, IID, external reference, pin and guid, and an optional POINTS element lists
 * the path's coordinates. Each numeric endpoint value has a set-flag that its setter raises and
 * the matching ShouldSerialize method reports, so XmlSerializer writes only values that were
 * assigned, including ones read from XML. LordelinPointsHelper and LordelinPointLoc supply the
 * nested POINTS and POINT elements.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

namespace TalviRix{
    public class Connect{
        [XmlAttribute("PdeAction")]
        [DefaultValue(null)]
        public string PdeAction { get { return pdeAction; } set { pdeAction = value; } }
        private string pdeAction;

        [XmlAttribute("FromElement")]
        [DefaultValue(null)]
        public string FromElement {
            get { return fromElement; }
            set { fromElement = value;}
        }
        private string fromElement;

        [XmlAttribute("FromID")]
        [DefaultValue(null)]
        public string FromID {
            get { return fromID; }
            set { fromID = value;}
        }
        private string fromID;

        [XmlAttribute("FromIID")]
		public long FromIID {
			get { return fromIID; }
			// Setting any value, zero included, raises fromIIDSet, and the flag is never cleared,
			// so once assigned the attribute is always written. A file without FromIID leaves the
			// flag false and the value 0, and the attribute stays absent when written back.
			set { fromIIDSet = true;fromIID = value;}
		}
		/// <summary>
		/// XmlSerializer finds this method through the ShouldSerialize-plus-property-name
		/// convention, so renaming FromIID alone would make the attribute always written.
		/// </summary>
		public bool ShouldSerializeFromIID() {
			return fromIIDSet;
		}

		private long fromIID;
		private bool fromIIDSet;

        [XmlAttribute("FromExtRef")]
		public long FromExtRef {
			get { return fromExtRef; }
			set { fromExtRefSet = true;fromExtRef = value;}
		}



		public bool ShouldSerializeFromExtRef() {
			return fromExtRefSet;
		}

		private long fromExtRef;
		private bool fromExtRefSet;

        [XmlAttribute("FromPin")]
		public short FromPin {
			get { return fromPin; }
			set { fromPinSet = true;fromPin = value;}
		}

        /// <summary>
        /// The attribute name differs from the property name, and there is no DefaultValue or
        /// set-flag here.
        /// </summary>
        [XmlAttribute("FromLordelinGuid")]
        public string FromGuid {
            get { return fromGuid; }
            set { fromGuid = value; }
        }

		public bool ShouldSerializeFromPin() {
			return fromPinSet;
		}

		private short fromPin;
		private bool fromPinSet;
        private string fromGuid;


        [XmlAttribute("ToElement")]
        [DefaultValue(null)]
        public string ToElement {
            get { return toElement; }
            set { toElement = value;}
        }
        private string toElement;

        [DefaultValue(null)]
        [XmlAttribute("ToID")]
        public string ToID {
            get { return toID; }
            set { toID = value;}
        }
        private string toID;

        [XmlAttribute("ToIID")]
		public long ToIID {
			get { return toIID; }
			set { toIIDSet = true;toIID = value;}
		}
		public bool ShouldSerializeToIID() {
			return toIIDSet;
		}

		private long toIID;
		private bool toIIDSet;
		
		[XmlAttribute("ToExtRef")]
		public long ToExtRef {
			get { return toExtRef; }
			set { toExtRefSet = true;toExtRef = value;}
		}


		public bool ShouldSerializeToExtRef() {
			return toExtRefSet;
		}
		private long toExtRef;
		private bool toExtRefSet;

		[XmlAttribute("ToPin")]
		public short ToPin {
			get { return toPin; }
			set { toPinSet = true;toPin = value;}
		}

        [XmlAttribute("ToLordelinGuid")]
        public string ToGuid {
            get { return toGuid; }
            set { toGuid = value; }
        }
		public bool ShouldSerializeToPin() {
			return toPinSet;
		}
		private short toPin;
		private bool toPinSet;
        private string toGuid;

        /// <summary>
        /// Points is null unless it is assigned or read, and a null value writes no POINTS element.
        /// </summary>
        [XmlElement("POINTS")]
        public LordelinPointsHelper Points {
            get { return points; }
            set { points = value; }
        }
        private LordelinPointsHelper points;
        
        [DefaultValue(null)]
        [XmlAttribute("Color")]
        public string Color { get { return color; } set { color = value; } }
        private string color;
        
        [DefaultValue(null)]
        [XmlAttribute("FlowDirection")]
        public string FlowDirection { get { return flowDirection; } set { flowDirection = value; } }
        private string flowDirection;
        
        [XmlAttribute("FromRefEntry")]
        [DefaultValue(null)]
        public string FromRefEntry { get { return fromRefEntry; } set { fromRefEntry = value; } }
        private string fromRefEntry;
        
        [XmlAttribute("Hidden")]
        [DefaultValue(null)]
        public string Hidden { get { return hidden; } set { hidden = value; } }
        private string hidden;
        
        [XmlAttribute("PinList")]
        [DefaultValue(null)]
        public string PinList { get { return pinList; } set { pinList = value; } }
        private string pinList;
        
        [XmlAttribute("Style")]
        [DefaultValue(null)]
        public string Style { get { return style; } set { style = value; } }
        private string style;
        
        [DefaultValue(null)]
        [XmlAttribute("ToRefEntry")]
        public string ToRefEntry { get { return toRefEntry; } set { toRefEntry = value; } }
        private string toRefEntry;
        
        [XmlAttribute("XView")]
        [DefaultValue(null)]
        public string XView { get { return xView; } set { xView = value; } }
        private string xView;

        /// <summary>
        /// Pins start at -1 through direct field assignment that bypasses the setters, so the
        /// set-flags stay false. A new Connect writes no FromPin or ToPin, and one read from XML
        /// lacking them reports -1. Setting ToPin = 0 afterwards makes ToPin="0" appear.
        /// </summary>
        public Connect() {
            fromPin = -1;
            toPin = -1;
        }
    }

    /// <summary>
    /// Wraps the point set so it serializes as one POINTS element holding a sibling POINT element
    /// per item. Pointslist is never initialized here, so callers must assign it before adding.
    /// </summary>
    public class LordelinPointsHelper {
        [XmlElement("POINT")]
        public HashSet<LordelinPointLoc> Pointslist { get { return point; } set { point = value; } }
        private HashSet<LordelinPointLoc> point;
    }

    /// <summary>
    /// Defines no Equals or GetHashCode, so the HashSet compares points by reference and keeps two
    /// points with identical coordinates. All four doubles are always written, 0 included.
    /// </summary>
    public class LordelinPointLoc {
        [XmlAttribute("X")]
        public double LocX { get { return locX; } set { locX = value; } }
        private double locX;

        [XmlAttribute("Y")]
        public double LocY { get { return locY; } set { locY = value; } }
        private double locY;

        [XmlAttribute("X_D2D")]
        public double LocX_D2D { get { return locX_D2D; } set { locX_D2D = value; } }
        private double locX_D2D;

        [XmlAttribute("Y_D2D")]
        public double LocY_D2D { get { return locY_D2D; } set { locY_D2D = value; } }
        private double locY_D2D;
    }
}
