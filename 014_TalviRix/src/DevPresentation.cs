/*
 * Adds drawing placement to Device: two sets of six double coordinates, one plain and one with a
 * _D2D suffix, plus an orientation and a transformer leg string, all written as XML attributes.
 * Coordinates use NaN to mean unset. Each coordinate has a ShouldSerialize method, which
 * XmlSerializer calls to decide whether to write that attribute, so an unplaced device carries no
 * coordinate attributes. The class also holds protected type flags and a pin count that subclass
 * constructors fill in. These are exposed only through XmlIgnore properties, so they never travel
 * through XML, and after reading they hold whatever the concrete type's constructor set.
 */
namespace TalviRix
{
    public class DevPresentation : Device
    {
        /// <summary>
        /// NaN marks a coordinate as unset. 0.0 is a real position, so a device placed at the
        /// origin still writes LocX="0".
        /// </summary>
        private double locX = double.NaN;
        private double locY = double.NaN;
        private double locL = double.NaN;
        private double locT = double.NaN;
        private double locR = double.NaN;
        private double locB = double.NaN;

        /// <summary>
        /// The _D2D set is stored and serialized exactly like the plain set but independently;
        /// assigning LocX leaves LocX_D2D unchanged.
        /// </summary>
        private double locX_D2D = double.NaN;
        private double locY_D2D = double.NaN;
        private double locL_D2D = double.NaN;
        private double locT_D2D = double.NaN;
        private double locR_D2D = double.NaN;
        private double locB_D2D = double.NaN;

        //base type properties:
        protected int numOfPins;
        /// <summary>
        /// These flags default to false and change only through subclass constructors or the public
        /// setters below. DCDSwitch, for example, sets isBranch to true.
        /// </summary>
        protected bool isPD;
        protected bool isBranch;
        protected bool isLoad;
        protected bool isSource;
        protected bool isBus;
        /// <summary>
        /// isCompositeNetwork can be changed only by subclass code, because IsCompositeNetwork
        /// below has no setter.
        /// </summary>
        protected bool isCompositeNetwork;



        [System.Xml.Serialization.XmlAttribute("LocX")]
        public double LocX
        {
            get
            {
                return this.locX;
            }
            set
            {
                this.locX = value;
            }

        }
        /// <summary>
        /// Returns false while locX is NaN, as on a fresh device, so the LocX attribute is skipped;
        /// assigning double.NaN later hides it again. double.IsNaN is needed because NaN compares
        /// unequal to itself, so a test like locX != double.NaN would always be true.
        /// </summary>
        public bool ShouldSerializeLocX()
        {
            return !double.IsNaN(this.locX);
        }

        [System.Xml.Serialization.XmlAttribute("LocY")]
        public double LocY
        {
            get
            {
                return this.locY;
            }
            set
            {
                this.locY = value;
            }

        }
        public bool ShouldSerializeLocY()
        {
            return !double.IsNaN(this.locY);
        }

        [System.Xml.Serialization.XmlAttribute("LocL")]
        public double LocL
        {
            get
            {
                return this.locL;
            }
            set
            {
                this.locL = value;
            }

        }
        public bool ShouldSerializeLocL()
        {
            return !double.IsNaN(this.locL);
        }

        [System.Xml.Serialization.XmlAttribute("LocT")]
        public double LocT
        {
            get
            {
                return this.locT;
            }
            set
            {
                this.locT = value;
            }

        }
        public bool ShouldSerializeLocT()
        {
            return !double.IsNaN(this.locT);
        }

        [System.Xml.Serialization.XmlAttribute("LocR")]
        public double LocR
        {
            get
            {
                return this.locR;
            }
            set
            {
                this.locR = value;
            }

        }
        public bool ShouldSerializeLocR()
        {
            return !double.IsNaN(this.locR);
        }

        [System.Xml.Serialization.XmlAttribute("LocB")]
        public double LocB
        {
            get
            {
                return this.locB;
            }
            set
            {
                this.locB = value;
            }

        }
        public bool ShouldSerializeLocB()
        {
            return !double.IsNaN(this.locB);
        }

        [System.Xml.Serialization.XmlAttribute("LocX_D2D")]
        public double LocX_D2D
        {
            get
            {
                return this.locX_D2D;
            }
            set
            {
                this.locX_D2D = value;
            }

        }
        /// <summary>
        /// The same NaN check applies to the _D2D set. Each coordinate is tested on its own, so a
        /// partly placed rectangle writes only the sides that are set.
        /// </summary>
        public bool ShouldSerializeLocX_D2D()
        {
            return !double.IsNaN(this.locX_D2D);
        }

        [System.Xml.Serialization.XmlAttribute("LocY_D2D")]
        public double LocY_D2D
        {
            get
            {
                return this.locY_D2D;
            }
            set
            {
                this.locY_D2D = value;
            }

        }
        public bool ShouldSerializeLocY_D2D()
        {
            return !double.IsNaN(this.locY_D2D);
        }


        [System.Xml.Serialization.XmlAttribute("LocL_D2D")]
        public double LocL_D2D
        {
            get
            {
                return this.locL_D2D;
            }
            set
            {
                this.locL_D2D = value;
            }

        }
        public bool ShouldSerializeLocL_D2D()
        {
            return !double.IsNaN(this.locL_D2D);
        }

        [System.Xml.Serialization.XmlAttribute("LocT_D2D")]
        public double LocT_D2D
        {
            get
            {
                return this.locT_D2D;
            }
            set
            {
                this.locT_D2D = value;
            }

        }
        public bool ShouldSerializeLocT_D2D()
        {
            return !double.IsNaN(this.locT_D2D);
        }

        [System.Xml.Serialization.XmlAttribute("LocR_D2D")]
        public double LocR_D2D
        {
            get
            {
                return this.locR_D2D;
            }
            set
            {
                this.locR_D2D = value;
            }

        }
        public bool ShouldSerializeLocR_D2D()
        {
            return !double.IsNaN(this.locR_D2D);
        }
        [System.Xml.Serialization.XmlAttribute("LocB_D2D")]
        public double LocB_D2D
        {
            get
            {
                return this.locB_D2D;
            }
            set
            {
                this.locB_D2D = value;
            }

        }
        public bool ShouldSerializeLocB_D2D()
        {
            return !double.IsNaN(this.locB_D2D);
        }

        /// <summary>
        /// orientation has no ShouldSerialize method and no DefaultValue, so the Orientation
        /// attribute is always written, including the default 0.
        /// </summary>
        private int orientation;

        [System.Xml.Serialization.XmlAttribute("Orientation")]
        public int Orientation
        {
            get
            {
                return this.orientation;
            }
            set
            {
                this.orientation = value;
            }
        }

        private string xfmrLeg;

        /// <summary>
        /// XfmrLeg is present on every presentation device, not only on transformers. It stays null
        /// and unwritten unless assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("XfmrLeg")]
        [System.ComponentModel.DefaultValue(null)]
        public string XfmrLeg
        {
            get
            {
                return this.xfmrLeg;
            }
            set
            {
                this.xfmrLeg = value;
            }
        }

        /// <summary>
        /// Because these type properties are XmlIgnore, a deserialized object's flags are its
        /// concrete type's constructor values, not values taken from the file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsPD
        {
            get
            {
                return isPD;
            }
            set
            {
                this.isPD = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsBranch
        {
            get
            {
                return isBranch;
            }
            set
            {
                this.isBranch = value;
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public bool IsLoad
        {
            get
            {
                return isLoad;
            }
            set
            {
                this.isLoad = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsSource
        {
            get
            {
                return isSource;
            }
            set
            {
                this.isSource = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsBus
        {
            get
            {
                return isBus;
            }
            set
            {
                this.isBus = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public int NumOfPins
        {
            get
            {
                return numOfPins;
            }
            set
            {
                this.numOfPins = value;
            }
        }

        /// <summary>
        /// Read-only, so IsCompositeNetwork reports whatever a subclass left in the protected
        /// field, false by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsCompositeNetwork
        {
            get
            {
                return isCompositeNetwork;
            }
        }

        /// <summary>
        /// Sets orientation to 0, the same as its field default. The coordinates keep their NaN
        /// initializers, which run before this body.
        /// </summary>
        public DevPresentation()
        {
            this.orientation = 0;
        }

    }
}
