using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneVo
{
    public class PointsList
    {
        List<GisPoint> ptList;

        [XmlElement("POINT")]
        public List<GisPoint> PointList
        {
            get { return ptList; }
            set { ptList = value; }
        }

        public GisPoint FirstPoint ()
        {
            return ptList[0];
        }
        
        public GisPoint LastPoint ()
        {
            return ptList[ptList.Count-1];
        }

        public PointsList()
        {
            //By Default all fields should be initialised with prevelent default values

            if (ptList == null)
            {
                ptList = new List<GisPoint>();
            }
        }
    }

    public class GisPoint : Extent
    {
        public GisPoint()
        {
            this.XCoordinate = 0;
            this.YCoordinate = 0;
        }

        public GisPoint(double x, double y)
        {
            this.XCoordinate = x;
            this.YCoordinate = y;
        }

        public GisPoint(object x, object y)
        {
            try
            {
                this.XCoordinate = Convert.ToDouble(x);
                this.YCoordinate = Convert.ToDouble(y);
            }
            catch (FormatException)
            {
                this.XCoordinate = 0;
                this.YCoordinate = 0;
            }
            catch (Exception)
            {
                this.XCoordinate = 0;
                this.YCoordinate = 0;
            }
        }
        public override int GetHashCode()
        {
            return this.XCoordinate.GetHashCode() ^ this.YCoordinate.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is GisPoint)
            {
                GisPoint gPt = (GisPoint)obj;
                return (this.XCoordinate == gPt.XCoordinate && this.YCoordinate == gPt.YCoordinate);
            }
            return false;
        }
    }

    public class StructureList
    {
        HashSet<Structures> structures;

        [XmlElement("STRUCTURE")]
        public HashSet<Structures> Structures
        {
            get { return structures; }
            set { structures = value; }
        }

        public StructureList ()
        {
            //By Default all fields should be initialised with prevelent default values
            if (structures == null)
            {
                structures = new HashSet<Structures>();
            }
        }
    }

    public class Structures
    {
        string id;
        string norritixFeature;
        string elementType;
        Figure figure;
        
        [XmlAttribute("ID")]
        public string ID
        {
            get { return id; }
            set {
                if (value.Length > 25)
                {
                    id = value.Substring(0, 25);
                }
                else
                {
                    id = value;
                }
            }
        }

        [XmlAttribute("NORRITIXFeature")]
        public string NorritixFeature
        {
            get { return norritixFeature; }
            set { norritixFeature = value; }
        }

        [XmlAttribute("ElementType")]
        public string ElementType
        {
            get { return elementType; }
            set { elementType = value; }
        }

        [XmlElement ("FIGURE")]
        public Figure FigureObj
        {
            get { return figure; }
            set { figure = value; }
        }

        public Structures ()
        {
            //By Default all fields should be initialised with prevelent default values
            FigureObj = new Figure();
        }
    }

    public class Figure
    {
        string type;
        string figureEnd;
        string drawColor;
        double drawOpacity;
        double strokeWidth;
        string fillColor;
        double fillOpacity;
        string trackType;
        string numberOfLights;
        string signalType;
        string freightLimit;
        string freight;
        string passenger;
        string passengerLimit;
        string bendRadius;
        string trainStation;
        string platform;
        string speedUnit;
        string owner;
        string contactPointX;
        string contactPointY;

        PointsList points;


        [XmlAttribute("TrackType")]
        public string TrackType
        {
            get { return trackType; }
            set { trackType = value; }
        }

        [XmlAttribute("NumberOfLights")]
        public string NumberOfLights
        {
            get { return numberOfLights; }
            set { numberOfLights = value; }
        }

        [XmlAttribute("SignalType")]
        public string SignalType
        {
            get { return signalType; }
            set { signalType = value; }
        }

        [XmlAttribute("FreightLimit")]
        public string FreightLimit
        {
            get { return freightLimit; }
            set { freightLimit = value; }
        }

        [XmlAttribute("Freight")]
        public string Freight
        {
            get { return freight; }
            set { freight = value; }
        }

        [XmlAttribute("Passenger")]
        public string Passenger
        {
            get { return passenger; }
            set { passenger = value; }
        }

        [XmlAttribute("PassengerLimit")]
        public string PassengerLimit
        {
            get { return passengerLimit; }
            set { passengerLimit = value; }
        }

        [XmlAttribute("BendRadius")]
        public string BendRadius
        {
            get { return bendRadius; }
            set { bendRadius = value; }
        }

        [XmlAttribute("TrainStation")]
        public string TrainStation
        {
            get { return trainStation; }
            set { trainStation = value; }
        }

        [XmlAttribute("Platform")]
        public string Platform
        {
            get { return platform; }
            set { platform = value; }
        }

        [XmlAttribute("SpeedUnit")]
        public string SpeedUnit
        {
            get { return speedUnit; }
            set { speedUnit = value; }
        }

        [XmlAttribute("Owner")]
        public string Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        [XmlAttribute("ContactPointX")]
        public string ContactPointX
        {
            get { return contactPointX; }
            set { contactPointX = value; }
        }

        [XmlAttribute("ContactPointY")]
        public string ContactPointY
        {
            get { return contactPointY; }
            set { contactPointY = value; }
        }

        [XmlAttribute("Type")]
        public string Type
        {
          get { return type; }
          set { type = value; }
        }

        [XmlAttribute("FigureEnd")]
        public string FigureEnd
        {
            get { return figureEnd; }
            set { figureEnd = value; }
        }

        [XmlAttribute("DrawColor")]
        public string DrawColor
        {
            get { return drawColor; }
            set { drawColor = value; }
        }

        [XmlAttribute("DrawOpacity")]
        public double DrawOpacity
        {
            get { return drawOpacity; }
            set { drawOpacity = value; }
        }

        [XmlAttribute("StrokeWidth")]
        public double StrokeWidth
        {
            get { return strokeWidth; }
            set { strokeWidth = value; }
        }

        [XmlAttribute("FillColor")]
        public string FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }

        [XmlAttribute("FillOpacity")]
        public double FillOpacity
        {
            get { return fillOpacity; }
            set { fillOpacity = value; }
        }

        [XmlElement("POINTS")]
        public PointsList Points
        {
            get { return points; }
            set { points = value; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DistributionWarehouse
    {
        private WarehouseXFMRS[] xFMRSField;

        private WarehouseCABLE[] cABLESField;

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("XFMR", typeof(WarehouseXFMRS), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public WarehouseXFMRS[] XFMRS
        {
            get
            {
                return this.xFMRSField;
            }
            set
            {
                this.xFMRSField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CABLE", typeof(WarehouseCABLE), Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public WarehouseCABLE[] CABLES
        {
            get
            {
                return this.cABLESField;
            }
            set
            {
                this.cABLESField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PDEDISTRIBUTIONWAREHOUSELINESLINE
    {
        private string sourceField;

        private string codeField;

        private string sizeField;

        private string typeField;

        private string freqField;

        private string warehouseIndexField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Source
        {
            get
            {
                return this.sourceField;
            }
            set
            {
                this.sourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Freq
        {
            get
            {
                return this.freqField;
            }
            set
            {
                this.freqField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarehouseIndex
        {
            get
            {
                return this.warehouseIndexField;
            }
            set
            {
                this.warehouseIndexField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PDEDISTRIBUTIONWAREHOUSELINEGRDSGRD
    {
        private string sourceField;

        private string codeField;

        private string sizeField;

        private string typeField;

        private string freqField;

        private string warehouseIndexField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Source
        {
            get
            {
                return this.sourceField;
            }
            set
            {
                this.sourceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Freq
        {
            get
            {
                return this.freqField;
            }
            set
            {
                this.freqField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarehouseIndex
        {
            get
            {
                return this.warehouseIndexField;
            }
            set
            {
                this.warehouseIndexField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PDEDISTRIBUTIONWAREHOUSELINECONFIGSCONFIG
    {
        private string typeField;

        private string phaseTypeField;

        private string unitField;

        private string condPerPhaseField;

        private string noOfNeutralField;

        private string noOfGrdField;

        private string transposedField;

        private string warehouseIndexField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhaseType
        {
            get
            {
                return this.phaseTypeField;
            }
            set
            {
                this.phaseTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Unit
        {
            get
            {
                return this.unitField;
            }
            set
            {
                this.unitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CondPerPhase
        {
            get
            {
                return this.condPerPhaseField;
            }
            set
            {
                this.condPerPhaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NoOfNeutral
        {
            get
            {
                return this.noOfNeutralField;
            }
            set
            {
                this.noOfNeutralField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NoOfGrd
        {
            get
            {
                return this.noOfGrdField;
            }
            set
            {
                this.noOfGrdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Transposed
        {
            get
            {
                return this.transposedField;
            }
            set
            {
                this.transposedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarehouseIndex
        {
            get
            {
                return this.warehouseIndexField;
            }
            set
            {
                this.warehouseIndexField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class WarehouseXFMRS
    {
        private string manufacturerField;

        private string modelField;

        private string typeField;

        private string kVAField;

        private string hvField;

        private string lvField;

        private string phaseField;

        private string warehouseIndexField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Manufacturer
        {
            get
            {
                return this.manufacturerField;
            }
            set
            {
                this.manufacturerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Model
        {
            get
            {
                return this.modelField;
            }
            set
            {
                this.modelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kVA
        {
            get
            {
                return this.kVAField;
            }
            set
            {
                this.kVAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string HV
        {
            get
            {
                return this.hvField;
            }
            set
            {
                this.hvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LV
        {
            get
            {
                return this.lvField;
            }
            set
            {
                this.lvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Phase
        {
            get
            {
                return this.phaseField;
            }
            set
            {
                this.phaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarehouseIndex
        {
            get
            {
                return this.warehouseIndexField;
            }
            set
            {
                this.warehouseIndexField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class WarehouseCABLE
    {
        private string warehouseIndexField;

        private string kvField;

        private string conductorField;

        private string sizeField;

        private string typeField;

        private string insulationField;

        private string freqField;
        
        private string sourceField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WarehouseIndex
        {
            get
            {
                return this.warehouseIndexField;
            }
            set
            {
                this.warehouseIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KV
        {
            get
            {
                return this.kvField;
            }
            set
            {
                this.kvField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Conductor
        {
            get
            {
                return this.conductorField;
            }
            set
            {
                this.conductorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Size
        {
            get
            {
                return this.sizeField;
            }
            set
            {
                this.sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Insulation
        {
            get
            {
                return this.insulationField;
            }
            set
            {
                this.insulationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Freq
        {
            get
            {
                return this.freqField;
            }
            set
            {
                this.freqField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Source
        {
            get
            {
                return this.sourceField;
            }
            set
            {
                this.sourceField = value;
            }
        }
    }
}
