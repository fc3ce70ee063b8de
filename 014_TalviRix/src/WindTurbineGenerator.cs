/*
 * Holds the settings of one wind turbine generator as plain text so that XmlSerializer can read
 * and write them as attributes of a single XML element. Each property is a String with its own
 * private field. The getter returns that field, and the setter stores the given value without
 * parsing or checking it and without touching any other member. Every property has XmlAttribute
 * with an explicit name and DefaultValue(null). A null value is therefore left out when writing,
 * and an attribute missing on reading leaves its field null. The constructor sets two inherited
 * members before any property is assigned, and no call order is needed after that.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
    /// <summary>
    /// Derives from ACLoadElement, so an instance carries the inherited members as well as the
    /// attributes declared here. The class adds no methods beyond the constructor and the
    /// accessors, and it keeps no state other than its String fields.
    /// </summary>
    public class WindTurbineGenerator : ACLoadElement
    {
        /// <summary>
        /// Sets the inherited isLoad to true and numOfPins to 1 for every new instance.
        /// XmlSerializer needs a public parameterless constructor and calls this one when reading,
        /// so both assignments run before any attribute value reaches a setter. An instance built
        /// directly in code gets the same two values.
        /// </summary>
        public WindTurbineGenerator() { this.isLoad = true; this.numOfPins = 1; }
		
		/// <summary>
		/// Backing field for MW1. Like every field in this class it has no initializer, so it
		/// starts as null and stays null until the setter runs, either from code or from
		/// XmlSerializer finding the matching attribute.
		/// </summary>
		private String mW1;
		
		/// <summary>
		/// The XML holds the string passed to XmlAttribute, not the property name. Renaming the
		/// property keeps existing files readable. Changing this string makes existing files load
		/// with the value left null, because XML attribute names are matched exactly, including
		/// case.
		/// </summary>
		[XmlAttribute("MW1")]
		[DefaultValue(null)]
		public String MW1
		{
			// Returns the stored reference unchanged. A value read as MW1="2.5" comes back as the
			// text 2.5, not as a number, and any parsing or unit handling happens outside this
			// class.
			get { return this.mW1; }
			// Accepts any string, including an empty one or one that is not a number. An empty
			// string is not equal to the null default, so it is written as MW1="" while null
			// writes nothing, and a reader has to tell these two cases apart.
			set { this.mW1= value; }
		}

		/// <summary>
		/// Mvar1 to Mvar10, MW1 to MW10, QMax1 to QMax10, QMin1 to QMin10, PercentV1 to PercentV10
		/// and PercentWindSpeed1 to PercentWindSpeed10 are ten separate fields each, not arrays.
		/// The class does not tie entry 1 of one series to entry 1 of another, so any code that
		/// reads them as rows must keep the indexes aligned itself.
		/// </summary>
		private String mvar1;
		
		/// <summary>
		/// Serialized as Mvar1. Entries 2 to 10 of this series are declared much further down,
		/// after ModelXPP, so a search for the whole series has to look past this first block.
		/// </summary>
		[XmlAttribute("Mvar1")]
		[DefaultValue(null)]
		public String Mvar1
		{
			get { return this.mvar1; }
			set { this.mvar1= value; }
		}

		/// <summary>
		/// QMax1 and QMin1 are independent strings, and nothing here checks that one is above the
		/// other. A pair such as QMax1="-3" with QMin1="5" is stored and written back exactly as
		/// given.
		/// </summary>
		private String qMax1;
		
		[XmlAttribute("QMax1")]
		[DefaultValue(null)]
		public String QMax1
		{
			get { return this.qMax1; }
			set { this.qMax1= value; }
		}

		/// <summary>
		/// Only set values appear in the XML. With QMin1 null and QMax1 set to "4", the element
		/// carries QMax1="4" and no QMin1 attribute, and reading it back leaves QMin1 null again.
		/// </summary>
		private String qMin1;
		
		[XmlAttribute("QMin1")]
		[DefaultValue(null)]
		public String QMin1
		{
			get { return this.qMin1; }
			set { this.qMin1= value; }
		}

		/// <summary>
		/// Holds text only, so a value such as "95" or "95 %" is kept as typed. The setter does no
		/// trimming or parsing, and leading or trailing spaces survive a write and read.
		/// </summary>
		private String percentV1;
		
		[XmlAttribute("PercentV1")]
		[DefaultValue(null)]
		public String PercentV1
		{
			get { return this.percentV1; }
			set { this.percentV1= value; }
		}

		/// <summary>
		/// Entries 2 to 10 of this series come after PercentV9 further down, declared as 10, 2, 3
		/// and so on to 9. Attribute order has no meaning in XML, so the declaration order does not
		/// affect reading.
		/// </summary>
		private String percentWindSpeed1;
		
		[XmlAttribute("PercentWindSpeed1")]
		[DefaultValue(null)]
		public String PercentWindSpeed1
		{
			get { return this.percentWindSpeed1; }
			set { this.percentWindSpeed1= value; }
		}

		/// <summary>
		/// Kept as a String rather than a bool, so XmlSerializer accepts any value here, such as
		/// "Yes", without a format error. A bool property would reject values other than true,
		/// false, 1 and 0 when reading.
		/// </summary>
		private String acGrounded;
		
		[XmlAttribute("AcGrounded")]
		[DefaultValue(null)]
		public String AcGrounded
		{
			get { return this.acGrounded; }
			set { this.acGrounded= value; }
		}

		/// <summary>
		/// Stored apart from AcGrounded. Setting one leaves the other untouched, so the pair can
		/// hold any combination after a read or a write.
		/// </summary>
		private String acGroundR;
		
		[XmlAttribute("AcGroundR")]
		[DefaultValue(null)]
		public String AcGroundR
		{
			get { return this.acGroundR; }
			set { this.acGroundR= value; }
		}

		/// <summary>
		/// A decimal value keeps its exact digits and separator because it never passes through a
		/// numeric type or the current culture. For example, "1.20" stays "1.20" rather than
		/// becoming 1.2, and "1,20" is kept with its comma.
		/// </summary>
		private String airDensity;
		
		[XmlAttribute("AirDensity")]
		[DefaultValue(null)]
		public String AirDensity
		{
			get { return this.airDensity; }
			set { this.airDensity= value; }
		}

		/// <summary>
		/// Independent of MeanSpeed, which is declared further down. The two attributes are read
		/// and written separately, and this class never copies one into the other.
		/// </summary>
		private String avgWindSpeed;
		
		[XmlAttribute("AvgWindSpeed")]
		[DefaultValue(null)]
		public String AvgWindSpeed
		{
			get { return this.avgWindSpeed; }
			set { this.avgWindSpeed= value; }
		}

		/// <summary>
		/// The name is used as it stands for both the field and the XML attribute "Brkpt". The
		/// value is held as text with no range or format applied.
		/// </summary>
		private String brkpt;
		
		[XmlAttribute("Brkpt")]
		[DefaultValue(null)]
		public String Brkpt
		{
			get { return this.brkpt; }
			set { this.brkpt= value; }
		}

		/// <summary>
		/// C4 to C9 are declared here and C1 to C3 near the end of the class, after XIQMin. Each is
		/// its own attribute, so moving these declarations changes only the order in which
		/// attributes are written, not what is read.
		/// </summary>
		private String c4;
		
		[XmlAttribute("C4")]
		[DefaultValue(null)]
		public String C4
		{
			get { return this.c4; }
			set { this.c4= value; }
		}

		private String c5;
		
		[XmlAttribute("C5")]
		[DefaultValue(null)]
		public String C5
		{
			get { return this.c5; }
			set { this.c5= value; }
		}

		private String c6;
		
		[XmlAttribute("C6")]
		[DefaultValue(null)]
		public String C6
		{
			get { return this.c6; }
			set { this.c6= value; }
		}

		private String c7;
		
		[XmlAttribute("C7")]
		[DefaultValue(null)]
		public String C7
		{
			get { return this.c7; }
			set { this.c7= value; }
		}

		private String c8;
		
		[XmlAttribute("C8")]
		[DefaultValue(null)]
		public String C8
		{
			get { return this.c8; }
			set { this.c8= value; }
		}

		private String c9;
		
		[XmlAttribute("C9")]
		[DefaultValue(null)]
		public String C9
		{
			get { return this.c9; }
			set { this.c9= value; }
		}

		/// <summary>
		/// Holds an identifier as text. ControlBusIID and CtrlBusID are two different attributes
		/// with two different fields, and setting one does not update the other.
		/// </summary>
		private String controlBusIID;
		
		[XmlAttribute("ControlBusIID")]
		[DefaultValue(null)]
		public String ControlBusIID
		{
			get { return this.controlBusIID; }
			set { this.controlBusIID= value; }
		}

		/// <summary>
		/// Stored as given. No link to ControlBusIID or to any bus value is made in this class.
		/// </summary>
		private String controlV;
		
		[XmlAttribute("ControlV")]
		[DefaultValue(null)]
		public String ControlV
		{
			get { return this.controlV; }
			set { this.controlV= value; }
		}

		/// <summary>
		/// ConverterModel sits next to fifty parameter slots, ConverterModelParam0 to
		/// ConverterModelParam49, each its own attribute. The class does not read ConverterModel to
		/// decide which slots apply, so every slot that is not null is written whatever the model
		/// text says.
		/// </summary>
		private String converterModel;
		
		[XmlAttribute("ConverterModel")]
		[DefaultValue(null)]
		public String ConverterModel
		{
			get { return this.converterModel; }
			set { this.converterModel= value; }
		}

		/// <summary>
		/// The parameter slots are declared in text order: 0, 1, 10 to 19, 2, 20 to 29, 3, 30 to
		/// 39, 4, 40 to 49, then 5 to 9. To find slot 5, look after slot 49, not after slot 4.
		/// </summary>
		private String converterModelParam0;
		
		[XmlAttribute("ConverterModelParam0")]
		[DefaultValue(null)]
		public String ConverterModelParam0
		{
			get { return this.converterModelParam0; }
			set { this.converterModelParam0= value; }
		}

		/// <summary>
		/// Slot 1 is followed by slot 10 in the declarations, not by slot 2. Each slot is reached
		/// only through its own named property, because the class has no indexer or collection over
		/// the slots.
		/// </summary>
		private String converterModelParam1;
		
		[XmlAttribute("ConverterModelParam1")]
		[DefaultValue(null)]
		public String ConverterModelParam1
		{
			get { return this.converterModelParam1; }
			set { this.converterModelParam1= value; }
		}

		/// <summary>
		/// A slot left null produces no attribute. An element whose only converter values are
		/// ConverterModelParam0="1" and ConverterModelParam10="0.5" reads back with slots 1 to 9
		/// and 11 to 49 all null.
		/// </summary>
		private String converterModelParam10;
		
		[XmlAttribute("ConverterModelParam10")]
		[DefaultValue(null)]
		public String ConverterModelParam10
		{
			get { return this.converterModelParam10; }
			set { this.converterModelParam10= value; }
		}

		private String converterModelParam11;
		
		[XmlAttribute("ConverterModelParam11")]
		[DefaultValue(null)]
		public String ConverterModelParam11
		{
			get { return this.converterModelParam11; }
			set { this.converterModelParam11= value; }
		}

		private String converterModelParam12;
		
		[XmlAttribute("ConverterModelParam12")]
		[DefaultValue(null)]
		public String ConverterModelParam12
		{
			get { return this.converterModelParam12; }
			set { this.converterModelParam12= value; }
		}

		private String converterModelParam13;
		
		[XmlAttribute("ConverterModelParam13")]
		[DefaultValue(null)]
		public String ConverterModelParam13
		{
			get { return this.converterModelParam13; }
			set { this.converterModelParam13= value; }
		}

		private String converterModelParam14;
		
		[XmlAttribute("ConverterModelParam14")]
		[DefaultValue(null)]
		public String ConverterModelParam14
		{
			get { return this.converterModelParam14; }
			set { this.converterModelParam14= value; }
		}

		private String converterModelParam15;
		
		[XmlAttribute("ConverterModelParam15")]
		[DefaultValue(null)]
		public String ConverterModelParam15
		{
			get { return this.converterModelParam15; }
			set { this.converterModelParam15= value; }
		}

		private String converterModelParam16;
		
		[XmlAttribute("ConverterModelParam16")]
		[DefaultValue(null)]
		public String ConverterModelParam16
		{
			get { return this.converterModelParam16; }
			set { this.converterModelParam16= value; }
		}

		private String converterModelParam17;
		
		[XmlAttribute("ConverterModelParam17")]
		[DefaultValue(null)]
		public String ConverterModelParam17
		{
			get { return this.converterModelParam17; }
			set { this.converterModelParam17= value; }
		}

		private String converterModelParam18;
		
		[XmlAttribute("ConverterModelParam18")]
		[DefaultValue(null)]
		public String ConverterModelParam18
		{
			get { return this.converterModelParam18; }
			set { this.converterModelParam18= value; }
		}

		private String converterModelParam19;
		
		[XmlAttribute("ConverterModelParam19")]
		[DefaultValue(null)]
		public String ConverterModelParam19
		{
			get { return this.converterModelParam19; }
			set { this.converterModelParam19= value; }
		}

		/// <summary>
		/// Slot 2 follows slot 19 here. Adding a slot beyond 49 needs a new field, property and
		/// attribute name written by hand, with DefaultValue(null) so it is left out when unset.
		/// </summary>
		private String converterModelParam2;
		
		[XmlAttribute("ConverterModelParam2")]
		[DefaultValue(null)]
		public String ConverterModelParam2
		{
			get { return this.converterModelParam2; }
			set { this.converterModelParam2= value; }
		}

		/// <summary>
		/// Slots 20 to 29 follow slot 2. Their attribute strings match their property names
		/// exactly, so the XML name can be found from the property name for this whole series.
		/// </summary>
		private String converterModelParam20;
		
		[XmlAttribute("ConverterModelParam20")]
		[DefaultValue(null)]
		public String ConverterModelParam20
		{
			get { return this.converterModelParam20; }
			set { this.converterModelParam20= value; }
		}

		private String converterModelParam21;
		
		[XmlAttribute("ConverterModelParam21")]
		[DefaultValue(null)]
		public String ConverterModelParam21
		{
			get { return this.converterModelParam21; }
			set { this.converterModelParam21= value; }
		}

		private String converterModelParam22;
		
		[XmlAttribute("ConverterModelParam22")]
		[DefaultValue(null)]
		public String ConverterModelParam22
		{
			get { return this.converterModelParam22; }
			set { this.converterModelParam22= value; }
		}

		private String converterModelParam23;
		
		[XmlAttribute("ConverterModelParam23")]
		[DefaultValue(null)]
		public String ConverterModelParam23
		{
			get { return this.converterModelParam23; }
			set { this.converterModelParam23= value; }
		}

		private String converterModelParam24;
		
		[XmlAttribute("ConverterModelParam24")]
		[DefaultValue(null)]
		public String ConverterModelParam24
		{
			get { return this.converterModelParam24; }
			set { this.converterModelParam24= value; }
		}

		private String converterModelParam25;
		
		[XmlAttribute("ConverterModelParam25")]
		[DefaultValue(null)]
		public String ConverterModelParam25
		{
			get { return this.converterModelParam25; }
			set { this.converterModelParam25= value; }
		}

		private String converterModelParam26;
		
		[XmlAttribute("ConverterModelParam26")]
		[DefaultValue(null)]
		public String ConverterModelParam26
		{
			get { return this.converterModelParam26; }
			set { this.converterModelParam26= value; }
		}

		private String converterModelParam27;
		
		[XmlAttribute("ConverterModelParam27")]
		[DefaultValue(null)]
		public String ConverterModelParam27
		{
			get { return this.converterModelParam27; }
			set { this.converterModelParam27= value; }
		}

		private String converterModelParam28;
		
		[XmlAttribute("ConverterModelParam28")]
		[DefaultValue(null)]
		public String ConverterModelParam28
		{
			get { return this.converterModelParam28; }
			set { this.converterModelParam28= value; }
		}

		private String converterModelParam29;
		
		[XmlAttribute("ConverterModelParam29")]
		[DefaultValue(null)]
		public String ConverterModelParam29
		{
			get { return this.converterModelParam29; }
			set { this.converterModelParam29= value; }
		}

		/// <summary>
		/// Slot 3 follows slot 29. Swapping two slots' XmlAttribute strings would silently swap
		/// their values when reading existing files, because the match is by name only.
		/// </summary>
		private String converterModelParam3;
		
		[XmlAttribute("ConverterModelParam3")]
		[DefaultValue(null)]
		public String ConverterModelParam3
		{
			get { return this.converterModelParam3; }
			set { this.converterModelParam3= value; }
		}

		/// <summary>
		/// Slots 30 to 39 follow slot 3 and are plain text like the rest. A slot holding "" is
		/// written with an empty value and is not treated as missing.
		/// </summary>
		private String converterModelParam30;
		
		[XmlAttribute("ConverterModelParam30")]
		[DefaultValue(null)]
		public String ConverterModelParam30
		{
			get { return this.converterModelParam30; }
			set { this.converterModelParam30= value; }
		}

		private String converterModelParam31;
		
		[XmlAttribute("ConverterModelParam31")]
		[DefaultValue(null)]
		public String ConverterModelParam31
		{
			get { return this.converterModelParam31; }
			set { this.converterModelParam31= value; }
		}

		private String converterModelParam32;
		
		[XmlAttribute("ConverterModelParam32")]
		[DefaultValue(null)]
		public String ConverterModelParam32
		{
			get { return this.converterModelParam32; }
			set { this.converterModelParam32= value; }
		}

		private String converterModelParam33;
		
		[XmlAttribute("ConverterModelParam33")]
		[DefaultValue(null)]
		public String ConverterModelParam33
		{
			get { return this.converterModelParam33; }
			set { this.converterModelParam33= value; }
		}

		private String converterModelParam34;
		
		[XmlAttribute("ConverterModelParam34")]
		[DefaultValue(null)]
		public String ConverterModelParam34
		{
			get { return this.converterModelParam34; }
			set { this.converterModelParam34= value; }
		}

		private String converterModelParam35;
		
		[XmlAttribute("ConverterModelParam35")]
		[DefaultValue(null)]
		public String ConverterModelParam35
		{
			get { return this.converterModelParam35; }
			set { this.converterModelParam35= value; }
		}

		private String converterModelParam36;
		
		[XmlAttribute("ConverterModelParam36")]
		[DefaultValue(null)]
		public String ConverterModelParam36
		{
			get { return this.converterModelParam36; }
			set { this.converterModelParam36= value; }
		}

		private String converterModelParam37;
		
		[XmlAttribute("ConverterModelParam37")]
		[DefaultValue(null)]
		public String ConverterModelParam37
		{
			get { return this.converterModelParam37; }
			set { this.converterModelParam37= value; }
		}

		private String converterModelParam38;
		
		[XmlAttribute("ConverterModelParam38")]
		[DefaultValue(null)]
		public String ConverterModelParam38
		{
			get { return this.converterModelParam38; }
			set { this.converterModelParam38= value; }
		}

		private String converterModelParam39;
		
		[XmlAttribute("ConverterModelParam39")]
		[DefaultValue(null)]
		public String ConverterModelParam39
		{
			get { return this.converterModelParam39; }
			set { this.converterModelParam39= value; }
		}

		/// <summary>
		/// Slot 4 follows slot 39, and slots 40 to 49 come next before the series returns to slot
		/// 5.
		/// </summary>
		private String converterModelParam4;
		
		[XmlAttribute("ConverterModelParam4")]
		[DefaultValue(null)]
		public String ConverterModelParam4
		{
			get { return this.converterModelParam4; }
			set { this.converterModelParam4= value; }
		}

		private String converterModelParam40;
		
		[XmlAttribute("ConverterModelParam40")]
		[DefaultValue(null)]
		public String ConverterModelParam40
		{
			get { return this.converterModelParam40; }
			set { this.converterModelParam40= value; }
		}

		private String converterModelParam41;
		
		[XmlAttribute("ConverterModelParam41")]
		[DefaultValue(null)]
		public String ConverterModelParam41
		{
			get { return this.converterModelParam41; }
			set { this.converterModelParam41= value; }
		}

		private String converterModelParam42;
		
		[XmlAttribute("ConverterModelParam42")]
		[DefaultValue(null)]
		public String ConverterModelParam42
		{
			get { return this.converterModelParam42; }
			set { this.converterModelParam42= value; }
		}

		private String converterModelParam43;
		
		[XmlAttribute("ConverterModelParam43")]
		[DefaultValue(null)]
		public String ConverterModelParam43
		{
			get { return this.converterModelParam43; }
			set { this.converterModelParam43= value; }
		}

		private String converterModelParam44;
		
		[XmlAttribute("ConverterModelParam44")]
		[DefaultValue(null)]
		public String ConverterModelParam44
		{
			get { return this.converterModelParam44; }
			set { this.converterModelParam44= value; }
		}

		private String converterModelParam45;
		
		[XmlAttribute("ConverterModelParam45")]
		[DefaultValue(null)]
		public String ConverterModelParam45
		{
			get { return this.converterModelParam45; }
			set { this.converterModelParam45= value; }
		}

		private String converterModelParam46;
		
		[XmlAttribute("ConverterModelParam46")]
		[DefaultValue(null)]
		public String ConverterModelParam46
		{
			get { return this.converterModelParam46; }
			set { this.converterModelParam46= value; }
		}

		private String converterModelParam47;
		
		[XmlAttribute("ConverterModelParam47")]
		[DefaultValue(null)]
		public String ConverterModelParam47
		{
			get { return this.converterModelParam47; }
			set { this.converterModelParam47= value; }
		}

		private String converterModelParam48;
		
		[XmlAttribute("ConverterModelParam48")]
		[DefaultValue(null)]
		public String ConverterModelParam48
		{
			get { return this.converterModelParam48; }
			set { this.converterModelParam48= value; }
		}

		private String converterModelParam49;
		
		[XmlAttribute("ConverterModelParam49")]
		[DefaultValue(null)]
		public String ConverterModelParam49
		{
			get { return this.converterModelParam49; }
			set { this.converterModelParam49= value; }
		}

		/// <summary>
		/// Slots 5 to 9 close the converter series in numeric order. Slot 9 at the end is declared
		/// just before CtrlBusID.
		/// </summary>
		private String converterModelParam5;
		
		[XmlAttribute("ConverterModelParam5")]
		[DefaultValue(null)]
		public String ConverterModelParam5
		{
			get { return this.converterModelParam5; }
			set { this.converterModelParam5= value; }
		}

		private String converterModelParam6;
		
		[XmlAttribute("ConverterModelParam6")]
		[DefaultValue(null)]
		public String ConverterModelParam6
		{
			get { return this.converterModelParam6; }
			set { this.converterModelParam6= value; }
		}

		private String converterModelParam7;
		
		[XmlAttribute("ConverterModelParam7")]
		[DefaultValue(null)]
		public String ConverterModelParam7
		{
			get { return this.converterModelParam7; }
			set { this.converterModelParam7= value; }
		}

		private String converterModelParam8;
		
		[XmlAttribute("ConverterModelParam8")]
		[DefaultValue(null)]
		public String ConverterModelParam8
		{
			get { return this.converterModelParam8; }
			set { this.converterModelParam8= value; }
		}

		private String converterModelParam9;
		
		[XmlAttribute("ConverterModelParam9")]
		[DefaultValue(null)]
		public String ConverterModelParam9
		{
			get { return this.converterModelParam9; }
			set { this.converterModelParam9= value; }
		}

		/// <summary>
		/// An empty string here is written as CtrlBusID="" and read back as empty, which is not the
		/// same as null. A check for an unset value must test for both.
		/// </summary>
		private String ctrlBusID;
		
		[XmlAttribute("CtrlBusID")]
		[DefaultValue(null)]
		public String CtrlBusID
		{
			get { return this.ctrlBusID; }
			set { this.ctrlBusID= value; }
		}

		/// <summary>
		/// Held as text, so what values such as "0" or "1" mean is decided by whatever code reads
		/// this property, not here.
		/// </summary>
		private String currentInjection;
		
		[XmlAttribute("CurrentInjection")]
		[DefaultValue(null)]
		public String CurrentInjection
		{
			get { return this.currentInjection; }
			set { this.currentInjection= value; }
		}

		/// <summary>
		/// CutInSpeed and CutOutSpeed are stored independently, and no order between them is
		/// enforced. Values "25" and "3" are kept as given.
		/// </summary>
		private String cutInSpeed;
		
		[XmlAttribute("CutInSpeed")]
		[DefaultValue(null)]
		public String CutInSpeed
		{
			get { return this.cutInSpeed; }
			set { this.cutInSpeed= value; }
		}

		/// <summary>
		/// Reading a file where only CutOutSpeed is present leaves CutInSpeed null. Each attribute
		/// sets its own field and no other.
		/// </summary>
		private String cutOutSpeed;
		
		[XmlAttribute("CutOutSpeed")]
		[DefaultValue(null)]
		public String CutOutSpeed
		{
			get { return this.cutOutSpeed; }
			set { this.cutOutSpeed= value; }
		}

		/// <summary>
		/// Stored as text and written only when not null. No other member depends on this value
		/// within the class.
		/// </summary>
		private String directConnection;
		
		[XmlAttribute("DirectConnection")]
		[DefaultValue(null)]
		public String DirectConnection
		{
			get { return this.directConnection; }
			set { this.directConnection= value; }
		}

		/// <summary>
		/// The XML attribute starts with a lower-case d ("dPmn") while the property is DPmn. The
		/// serializer writes and reads only the lower-case form, so an attribute spelled "DPmn" in
		/// a file is not matched and the value stays null.
		/// </summary>
		private String dPmn;
		
		/// <summary>
		/// This string, with its lower-case first letter, is the form every file must use. Changing
		/// it to match the property name would stop existing files from filling this field.
		/// </summary>
		[XmlAttribute("dPmn")]
		[DefaultValue(null)]
		public String DPmn
		{
			get { return this.dPmn; }
			set { this.dPmn= value; }
		}

		/// <summary>
		/// As with DPmn, the XML name "dPmx" differs from the property name only in the case of its
		/// first letter. Any code that maps property names to attribute names must use the
		/// XmlAttribute string.
		/// </summary>
		private String dPmx;
		
		[XmlAttribute("dPmx")]
		[DefaultValue(null)]
		public String DPmx
		{
			get { return this.dPmx; }
			set { this.dPmx= value; }
		}

		private String fn;
		
		[XmlAttribute("Fn")]
		[DefaultValue(null)]
		public String Fn
		{
			get { return this.fn; }
			set { this.fn= value; }
		}

		/// <summary>
		/// Holds a count as text. A value such as "3" is not checked against any other member, and
		/// a value that is not a number is stored without error.
		/// </summary>
		private String freqCompNumber;
		
		[XmlAttribute("FreqCompNumber")]
		[DefaultValue(null)]
		public String FreqCompNumber
		{
			get { return this.freqCompNumber; }
			set { this.freqCompNumber= value; }
		}

		/// <summary>
		/// GearRatio1, GearRatio2 and GearRatio3 are three independent strings. This class does not
		/// multiply or combine them, so any overall ratio must be worked out by the caller after
		/// parsing each one.
		/// </summary>
		private String gearRatio1;
		
		[XmlAttribute("GearRatio1")]
		[DefaultValue(null)]
		public String GearRatio1
		{
			get { return this.gearRatio1; }
			set { this.gearRatio1= value; }
		}

		private String gearRatio2;
		
		[XmlAttribute("GearRatio2")]
		[DefaultValue(null)]
		public String GearRatio2
		{
			get { return this.gearRatio2; }
			set { this.gearRatio2= value; }
		}

		private String gearRatio3;
		
		[XmlAttribute("GearRatio3")]
		[DefaultValue(null)]
		public String GearRatio3
		{
			get { return this.gearRatio3; }
			set { this.gearRatio3= value; }
		}

		/// <summary>
		/// GearRPM and TurbineRPM are separate attributes, as are GearWR2, TurbineWR2 and
		/// MachineWR2. None of these is derived from the others in this class.
		/// </summary>
		private String gearRPM;
		
		[XmlAttribute("GearRPM")]
		[DefaultValue(null)]
		public String GearRPM
		{
			get { return this.gearRPM; }
			set { this.gearRPM= value; }
		}

		/// <summary>
		/// Text is stored as given. A file may carry GearWR2 without GearRPM or the reverse, and
		/// the missing one stays null.
		/// </summary>
		private String gearWR2;
		
		[XmlAttribute("GearWR2")]
		[DefaultValue(null)]
		public String GearWR2
		{
			get { return this.gearWR2; }
			set { this.gearWR2= value; }
		}

		/// <summary>
		/// A type selector kept as free text. Because it is not an enum, XmlSerializer accepts any
		/// value on reading instead of throwing for a name it does not know.
		/// </summary>
		private String generatorType;
		
		[XmlAttribute("GeneratorType")]
		[DefaultValue(null)]
		public String GeneratorType
		{
			get { return this.generatorType; }
			set { this.generatorType= value; }
		}

		/// <summary>
		/// GustPeak, GustPeriod and GustStart are read and written as three unrelated attributes.
		/// An element may carry any subset of them, and the ones that are absent stay null.
		/// </summary>
		private String gustPeak;
		
		[XmlAttribute("GustPeak")]
		[DefaultValue(null)]
		public String GustPeak
		{
			get { return this.gustPeak; }
			set { this.gustPeak= value; }
		}

		private String gustPeriod;
		
		[XmlAttribute("GustPeriod")]
		[DefaultValue(null)]
		public String GustPeriod
		{
			get { return this.gustPeriod; }
			set { this.gustPeriod= value; }
		}

		private String gustStart;
		
		[XmlAttribute("GustStart")]
		[DefaultValue(null)]
		public String GustStart
		{
			get { return this.gustStart; }
			set { this.gustStart= value; }
		}

		/// <summary>
		/// Stored unparsed. A value with an exponent such as "1e3" keeps that exact spelling
		/// through a read and write.
		/// </summary>
		private String imaxTD;
		
		[XmlAttribute("ImaxTD")]
		[DefaultValue(null)]
		public String ImaxTD
		{
			get { return this.imaxTD; }
			set { this.imaxTD= value; }
		}

		/// <summary>
		/// A model selector held as text. Like ConverterModel and PitchModel, it does not switch
		/// which other attributes are serialized.
		/// </summary>
		private String impModel;
		
		[XmlAttribute("ImpModel")]
		[DefaultValue(null)]
		public String ImpModel
		{
			get { return this.impModel; }
			set { this.impModel= value; }
		}

		/// <summary>
		/// Iphl, Ipmax and Iqhl are three separate strings, with no relation between them enforced
		/// here.
		/// </summary>
		private String iphl;
		
		[XmlAttribute("Iphl")]
		[DefaultValue(null)]
		public String Iphl
		{
			get { return this.iphl; }
			set { this.iphl= value; }
		}

		private String ipmax;
		
		[XmlAttribute("Ipmax")]
		[DefaultValue(null)]
		public String Ipmax
		{
			get { return this.ipmax; }
			set { this.ipmax= value; }
		}

		private String iqhl;
		
		[XmlAttribute("Iqhl")]
		[DefaultValue(null)]
		public String Iqhl
		{
			get { return this.iqhl; }
			set { this.iqhl= value; }
		}

		/// <summary>
		/// The K-prefixed settings from Kaero to Kqv are separate string attributes. A file that
		/// stores "1e-3" keeps that exact text, since nothing converts it to a number and back.
		/// </summary>
		private String kaero;
		
		[XmlAttribute("Kaero")]
		[DefaultValue(null)]
		public String Kaero
		{
			get { return this.kaero; }
			set { this.kaero= value; }
		}

		/// <summary>
		/// Absent from a file means null here, not zero. The class supplies no numeric default for
		/// any setting.
		/// </summary>
		private String kdroop;
		
		[XmlAttribute("Kdroop")]
		[DefaultValue(null)]
		public String Kdroop
		{
			get { return this.kdroop; }
			set { this.kdroop= value; }
		}

		private String kic;
		
		[XmlAttribute("Kic")]
		[DefaultValue(null)]
		public String Kic
		{
			get { return this.kic; }
			set { this.kic= value; }
		}

		private String kip;
		
		[XmlAttribute("Kip")]
		[DefaultValue(null)]
		public String Kip
		{
			get { return this.kip; }
			set { this.kip= value; }
		}

		private String kitrq;
		
		[XmlAttribute("Kitrq")]
		[DefaultValue(null)]
		public String Kitrq
		{
			get { return this.kitrq; }
			set { this.kitrq= value; }
		}

		private String kpc;
		
		[XmlAttribute("Kpc")]
		[DefaultValue(null)]
		public String Kpc
		{
			get { return this.kpc; }
			set { this.kpc= value; }
		}

		private String kpp;
		
		[XmlAttribute("Kpp")]
		[DefaultValue(null)]
		public String Kpp
		{
			get { return this.kpp; }
			set { this.kpp= value; }
		}

		private String kptrq;
		
		[XmlAttribute("Kptrq")]
		[DefaultValue(null)]
		public String Kptrq
		{
			get { return this.kptrq; }
			set { this.kptrq= value; }
		}

		private String kpv;
		
		[XmlAttribute("Kpv")]
		[DefaultValue(null)]
		public String Kpv
		{
			get { return this.kpv; }
			set { this.kpv= value; }
		}

		private String kqi;
		
		[XmlAttribute("Kqi")]
		[DefaultValue(null)]
		public String Kqi
		{
			get { return this.kqi; }
			set { this.kqi= value; }
		}

		private String kqv;
		
		[XmlAttribute("Kqv")]
		[DefaultValue(null)]
		public String Kqv
		{
			get { return this.kqv; }
			set { this.kqv= value; }
		}

		/// <summary>
		/// Also carries NorritixPowerUnit("kW"). XmlSerializer does not act on that attribute, and
		/// the getter and setter neither convert nor add a unit, so "500" is read and written as
		/// "500".
		/// </summary>
		private String kw;
		
		/// <summary>
		/// Apart from NorritixPowerUnit, the unit attribute placed between DefaultValue and the
		/// property does not change the XML name, which stays "Kw".
		/// </summary>
		[XmlAttribute("Kw")]
		[DefaultValue(null)]
		[NorritixPowerUnit("kW")]
		public String Kw
		{
			// Returns the text exactly as stored. Nothing here scales it from one unit to another,
			// for example from kW to MW.
			get { return this.kw; }
			set { this.kw= value; }
		}

		/// <summary>
		/// Library-related text such as LibraryName, LibAccess, LibSource, LibType and LibRating is
		/// stored field by field. The class does not look up a library or fill other members from
		/// it.
		/// </summary>
		private String libraryName;
		
		[XmlAttribute("LibraryName")]
		[DefaultValue(null)]
		public String LibraryName
		{
			get { return this.libraryName; }
			set { this.libraryName= value; }
		}

		/// <summary>
		/// LPVL1 and LPVL2 are two independent attributes, and LPVLSW below them is a third.
		/// Setting one changes none of the others.
		/// </summary>
		private String lPVL1;
		
		[XmlAttribute("LPVL1")]
		[DefaultValue(null)]
		public String LPVL1
		{
			get { return this.lPVL1; }
			set { this.lPVL1= value; }
		}

		private String lPVL2;
		
		[XmlAttribute("LPVL2")]
		[DefaultValue(null)]
		public String LPVL2
		{
			get { return this.lPVL2; }
			set { this.lPVL2= value; }
		}

		/// <summary>
		/// Held as text, so a switch value is kept in whatever spelling the file used.
		/// </summary>
		private String lPVLSW;
		
		[XmlAttribute("LPVLSW")]
		[DefaultValue(null)]
		public String LPVLSW
		{
			get { return this.lPVLSW; }
			set { this.lPVLSW= value; }
		}

		/// <summary>
		/// The XML name is "m_Pref" while the property is M_Pref. Files must use the lower-case
		/// form, and an attribute spelled "M_Pref" is not matched when reading.
		/// </summary>
		private String m_Pref;
		
		/// <summary>
		/// The underscore is valid in an XML attribute name, so this string is written as it stands
		/// with no escaping.
		/// </summary>
		[XmlAttribute("m_Pref")]
		[DefaultValue(null)]
		public String M_Pref
		{
			get { return this.m_Pref; }
			set { this.m_Pref= value; }
		}

		/// <summary>
		/// MaxRamp, RampStart and RampStop are stored independently, and no order between start and
		/// stop is checked.
		/// </summary>
		private String maxRamp;
		
		[XmlAttribute("MaxRamp")]
		[DefaultValue(null)]
		public String MaxRamp
		{
			get { return this.maxRamp; }
			set { this.maxRamp= value; }
		}

		/// <summary>
		/// Separate from AvgWindSpeed. A file may set either or both, and each keeps its own text.
		/// </summary>
		private String meanSpeed;
		
		[XmlAttribute("MeanSpeed")]
		[DefaultValue(null)]
		public String MeanSpeed
		{
			get { return this.meanSpeed; }
			set { this.meanSpeed= value; }
		}

		/// <summary>
		/// ModelXPP and XPP, declared near the end, are different attributes with different fields.
		/// Setting one leaves the other as it was.
		/// </summary>
		private String modelXPP;
		
		[XmlAttribute("ModelXPP")]
		[DefaultValue(null)]
		public String ModelXPP
		{
			get { return this.modelXPP; }
			set { this.modelXPP= value; }
		}

		/// <summary>
		/// Entry 10 of the Mvar series is declared before entries 2 to 9, in text order. The same
		/// holds for MW10, PercentV10, PercentWindSpeed10, QMax10 and QMin10, and for the
		/// user-defined series near the end.
		/// </summary>
		private String mvar10;
		
		[XmlAttribute("Mvar10")]
		[DefaultValue(null)]
		public String Mvar10
		{
			get { return this.mvar10; }
			set { this.mvar10= value; }
		}

		/// <summary>
		/// Mvar2 to Mvar9 follow here in numeric order. Together with Mvar1 near the top and Mvar10
		/// just above, they make up ten attributes.
		/// </summary>
		private String mvar2;
		
		[XmlAttribute("Mvar2")]
		[DefaultValue(null)]
		public String Mvar2
		{
			get { return this.mvar2; }
			set { this.mvar2= value; }
		}

		private String mvar3;
		
		[XmlAttribute("Mvar3")]
		[DefaultValue(null)]
		public String Mvar3
		{
			get { return this.mvar3; }
			set { this.mvar3= value; }
		}

		private String mvar4;
		
		[XmlAttribute("Mvar4")]
		[DefaultValue(null)]
		public String Mvar4
		{
			get { return this.mvar4; }
			set { this.mvar4= value; }
		}

		private String mvar5;
		
		[XmlAttribute("Mvar5")]
		[DefaultValue(null)]
		public String Mvar5
		{
			get { return this.mvar5; }
			set { this.mvar5= value; }
		}

		private String mvar6;
		
		[XmlAttribute("Mvar6")]
		[DefaultValue(null)]
		public String Mvar6
		{
			get { return this.mvar6; }
			set { this.mvar6= value; }
		}

		private String mvar7;
		
		[XmlAttribute("Mvar7")]
		[DefaultValue(null)]
		public String Mvar7
		{
			get { return this.mvar7; }
			set { this.mvar7= value; }
		}

		private String mvar8;
		
		[XmlAttribute("Mvar8")]
		[DefaultValue(null)]
		public String Mvar8
		{
			get { return this.mvar8; }
			set { this.mvar8= value; }
		}

		private String mvar9;
		
		[XmlAttribute("Mvar9")]
		[DefaultValue(null)]
		public String Mvar9
		{
			get { return this.mvar9; }
			set { this.mvar9= value; }
		}

		/// <summary>
		/// MW10 comes first in this block of the MW series, and MW2 to MW9 follow. MW1 is declared
		/// at the very top of the class.
		/// </summary>
		private String mW10;
		
		[XmlAttribute("MW10")]
		[DefaultValue(null)]
		public String MW10
		{
			get { return this.mW10; }
			set { this.mW10= value; }
		}

		private String mW2;
		
		[XmlAttribute("MW2")]
		[DefaultValue(null)]
		public String MW2
		{
			get { return this.mW2; }
			set { this.mW2= value; }
		}

		private String mW3;
		
		[XmlAttribute("MW3")]
		[DefaultValue(null)]
		public String MW3
		{
			get { return this.mW3; }
			set { this.mW3= value; }
		}

		private String mW4;
		
		[XmlAttribute("MW4")]
		[DefaultValue(null)]
		public String MW4
		{
			get { return this.mW4; }
			set { this.mW4= value; }
		}

		private String mW5;
		
		[XmlAttribute("MW5")]
		[DefaultValue(null)]
		public String MW5
		{
			get { return this.mW5; }
			set { this.mW5= value; }
		}

		private String mW6;
		
		[XmlAttribute("MW6")]
		[DefaultValue(null)]
		public String MW6
		{
			get { return this.mW6; }
			set { this.mW6= value; }
		}

		private String mW7;
		
		[XmlAttribute("MW7")]
		[DefaultValue(null)]
		public String MW7
		{
			get { return this.mW7; }
			set { this.mW7= value; }
		}

		private String mW8;
		
		[XmlAttribute("MW8")]
		[DefaultValue(null)]
		public String MW8
		{
			get { return this.mW8; }
			set { this.mW8= value; }
		}

		private String mW9;
		
		[XmlAttribute("MW9")]
		[DefaultValue(null)]
		public String MW9
		{
			get { return this.mW9; }
			set { this.mW9= value; }
		}

		/// <summary>
		/// Stored as given. No frequency range or unit is applied by this class.
		/// </summary>
		private String noiseFrequency;
		
		[XmlAttribute("NoiseFrequency")]
		[DefaultValue(null)]
		public String NoiseFrequency
		{
			get { return this.noiseFrequency; }
			set { this.noiseFrequency= value; }
		}

		/// <summary>
		/// PercentV10 opens the second block of the PercentV series. Entries 2 to 9 follow it, and
		/// entry 1 is near the top of the class.
		/// </summary>
		private String percentV10;
		
		[XmlAttribute("PercentV10")]
		[DefaultValue(null)]
		public String PercentV10
		{
			get { return this.percentV10; }
			set { this.percentV10= value; }
		}

		private String percentV2;
		
		[XmlAttribute("PercentV2")]
		[DefaultValue(null)]
		public String PercentV2
		{
			get { return this.percentV2; }
			set { this.percentV2= value; }
		}

		private String percentV3;
		
		[XmlAttribute("PercentV3")]
		[DefaultValue(null)]
		public String PercentV3
		{
			get { return this.percentV3; }
			set { this.percentV3= value; }
		}

		private String percentV4;
		
		[XmlAttribute("PercentV4")]
		[DefaultValue(null)]
		public String PercentV4
		{
			get { return this.percentV4; }
			set { this.percentV4= value; }
		}

		private String percentV5;
		
		[XmlAttribute("PercentV5")]
		[DefaultValue(null)]
		public String PercentV5
		{
			get { return this.percentV5; }
			set { this.percentV5= value; }
		}

		private String percentV6;
		
		[XmlAttribute("PercentV6")]
		[DefaultValue(null)]
		public String PercentV6
		{
			get { return this.percentV6; }
			set { this.percentV6= value; }
		}

		private String percentV7;
		
		[XmlAttribute("PercentV7")]
		[DefaultValue(null)]
		public String PercentV7
		{
			get { return this.percentV7; }
			set { this.percentV7= value; }
		}

		private String percentV8;
		
		[XmlAttribute("PercentV8")]
		[DefaultValue(null)]
		public String PercentV8
		{
			get { return this.percentV8; }
			set { this.percentV8= value; }
		}

		private String percentV9;
		
		[XmlAttribute("PercentV9")]
		[DefaultValue(null)]
		public String PercentV9
		{
			get { return this.percentV9; }
			set { this.percentV9= value; }
		}

		/// <summary>
		/// PercentWindSpeed10 opens the second block of its series, with entries 2 to 9 after it.
		/// An unset entry in the middle, such as entry 5, simply produces no attribute.
		/// </summary>
		private String percentWindSpeed10;
		
		[XmlAttribute("PercentWindSpeed10")]
		[DefaultValue(null)]
		public String PercentWindSpeed10
		{
			get { return this.percentWindSpeed10; }
			set { this.percentWindSpeed10= value; }
		}

		private String percentWindSpeed2;
		
		[XmlAttribute("PercentWindSpeed2")]
		[DefaultValue(null)]
		public String PercentWindSpeed2
		{
			get { return this.percentWindSpeed2; }
			set { this.percentWindSpeed2= value; }
		}

		private String percentWindSpeed3;
		
		[XmlAttribute("PercentWindSpeed3")]
		[DefaultValue(null)]
		public String PercentWindSpeed3
		{
			get { return this.percentWindSpeed3; }
			set { this.percentWindSpeed3= value; }
		}

		private String percentWindSpeed4;
		
		[XmlAttribute("PercentWindSpeed4")]
		[DefaultValue(null)]
		public String PercentWindSpeed4
		{
			get { return this.percentWindSpeed4; }
			set { this.percentWindSpeed4= value; }
		}

		private String percentWindSpeed5;
		
		[XmlAttribute("PercentWindSpeed5")]
		[DefaultValue(null)]
		public String PercentWindSpeed5
		{
			get { return this.percentWindSpeed5; }
			set { this.percentWindSpeed5= value; }
		}

		private String percentWindSpeed6;
		
		[XmlAttribute("PercentWindSpeed6")]
		[DefaultValue(null)]
		public String PercentWindSpeed6
		{
			get { return this.percentWindSpeed6; }
			set { this.percentWindSpeed6= value; }
		}

		private String percentWindSpeed7;
		
		[XmlAttribute("PercentWindSpeed7")]
		[DefaultValue(null)]
		public String PercentWindSpeed7
		{
			get { return this.percentWindSpeed7; }
			set { this.percentWindSpeed7= value; }
		}

		private String percentWindSpeed8;
		
		[XmlAttribute("PercentWindSpeed8")]
		[DefaultValue(null)]
		public String PercentWindSpeed8
		{
			get { return this.percentWindSpeed8; }
			set { this.percentWindSpeed8= value; }
		}

		private String percentWindSpeed9;
		
		[XmlAttribute("PercentWindSpeed9")]
		[DefaultValue(null)]
		public String PercentWindSpeed9
		{
			get { return this.percentWindSpeed9; }
			set { this.percentWindSpeed9= value; }
		}

		/// <summary>
		/// A flag held as text. Since it is not a bool, a value such as "Y" loads without error and
		/// keeps its exact spelling, and the same is true for Pqflag, Varflg and Vltflg.
		/// </summary>
		private String pfaflg;
		
		[XmlAttribute("Pfaflg")]
		[DefaultValue(null)]
		public String Pfaflg
		{
			get { return this.pfaflg; }
			set { this.pfaflg= value; }
		}

		/// <summary>
		/// Pimax and Pimin may both be null, both set or only one set. The class has no notion of a
		/// range, so each case has to be handled by the code that reads them.
		/// </summary>
		private String pimax;
		
		[XmlAttribute("Pimax")]
		[DefaultValue(null)]
		public String Pimax
		{
			get { return this.pimax; }
			set { this.pimax= value; }
		}

		private String pimin;
		
		[XmlAttribute("Pimin")]
		[DefaultValue(null)]
		public String Pimin
		{
			get { return this.pimin; }
			set { this.pimin= value; }
		}

		/// <summary>
		/// Stored as text with no unit or range applied. A negative value such as "-2" is kept as
		/// given.
		/// </summary>
		private String pitchAngle;
		
		[XmlAttribute("PitchAngle")]
		[DefaultValue(null)]
		public String PitchAngle
		{
			get { return this.pitchAngle; }
			set { this.pitchAngle= value; }
		}

		/// <summary>
		/// PitchModel is followed by twenty slots, PitchModelParam0 to PitchModelParam19. They are
		/// declared in the same text order as the converter slots: 0, 1, 10 to 19, then 2 to 9.
		/// </summary>
		private String pitchModel;
		
		[XmlAttribute("PitchModel")]
		[DefaultValue(null)]
		public String PitchModel
		{
			get { return this.pitchModel; }
			set { this.pitchModel= value; }
		}

		/// <summary>
		/// Each pitch slot is its own attribute. An element carrying only PitchModelParam0 reads
		/// back with the other nineteen slots null.
		/// </summary>
		private String pitchModelParam0;
		
		[XmlAttribute("PitchModelParam0")]
		[DefaultValue(null)]
		public String PitchModelParam0
		{
			get { return this.pitchModelParam0; }
			set { this.pitchModelParam0= value; }
		}

		private String pitchModelParam1;
		
		[XmlAttribute("PitchModelParam1")]
		[DefaultValue(null)]
		public String PitchModelParam1
		{
			get { return this.pitchModelParam1; }
			set { this.pitchModelParam1= value; }
		}

		/// <summary>
		/// Slots 10 to 19 come between slot 1 and slot 2 in the declarations.
		/// </summary>
		private String pitchModelParam10;
		
		[XmlAttribute("PitchModelParam10")]
		[DefaultValue(null)]
		public String PitchModelParam10
		{
			get { return this.pitchModelParam10; }
			set { this.pitchModelParam10= value; }
		}

		private String pitchModelParam11;
		
		[XmlAttribute("PitchModelParam11")]
		[DefaultValue(null)]
		public String PitchModelParam11
		{
			get { return this.pitchModelParam11; }
			set { this.pitchModelParam11= value; }
		}

		private String pitchModelParam12;
		
		[XmlAttribute("PitchModelParam12")]
		[DefaultValue(null)]
		public String PitchModelParam12
		{
			get { return this.pitchModelParam12; }
			set { this.pitchModelParam12= value; }
		}

		private String pitchModelParam13;
		
		[XmlAttribute("PitchModelParam13")]
		[DefaultValue(null)]
		public String PitchModelParam13
		{
			get { return this.pitchModelParam13; }
			set { this.pitchModelParam13= value; }
		}

		private String pitchModelParam14;
		
		[XmlAttribute("PitchModelParam14")]
		[DefaultValue(null)]
		public String PitchModelParam14
		{
			get { return this.pitchModelParam14; }
			set { this.pitchModelParam14= value; }
		}

		private String pitchModelParam15;
		
		[XmlAttribute("PitchModelParam15")]
		[DefaultValue(null)]
		public String PitchModelParam15
		{
			get { return this.pitchModelParam15; }
			set { this.pitchModelParam15= value; }
		}

		private String pitchModelParam16;
		
		[XmlAttribute("PitchModelParam16")]
		[DefaultValue(null)]
		public String PitchModelParam16
		{
			get { return this.pitchModelParam16; }
			set { this.pitchModelParam16= value; }
		}

		private String pitchModelParam17;
		
		[XmlAttribute("PitchModelParam17")]
		[DefaultValue(null)]
		public String PitchModelParam17
		{
			get { return this.pitchModelParam17; }
			set { this.pitchModelParam17= value; }
		}

		private String pitchModelParam18;
		
		[XmlAttribute("PitchModelParam18")]
		[DefaultValue(null)]
		public String PitchModelParam18
		{
			get { return this.pitchModelParam18; }
			set { this.pitchModelParam18= value; }
		}

		private String pitchModelParam19;
		
		[XmlAttribute("PitchModelParam19")]
		[DefaultValue(null)]
		public String PitchModelParam19
		{
			get { return this.pitchModelParam19; }
			set { this.pitchModelParam19= value; }
		}

		/// <summary>
		/// Slots 2 to 9 close the pitch series. Slot 9 is the last pitch slot before PO.
		/// </summary>
		private String pitchModelParam2;
		
		[XmlAttribute("PitchModelParam2")]
		[DefaultValue(null)]
		public String PitchModelParam2
		{
			get { return this.pitchModelParam2; }
			set { this.pitchModelParam2= value; }
		}

		private String pitchModelParam3;
		
		[XmlAttribute("PitchModelParam3")]
		[DefaultValue(null)]
		public String PitchModelParam3
		{
			get { return this.pitchModelParam3; }
			set { this.pitchModelParam3= value; }
		}

		private String pitchModelParam4;
		
		[XmlAttribute("PitchModelParam4")]
		[DefaultValue(null)]
		public String PitchModelParam4
		{
			get { return this.pitchModelParam4; }
			set { this.pitchModelParam4= value; }
		}

		private String pitchModelParam5;
		
		[XmlAttribute("PitchModelParam5")]
		[DefaultValue(null)]
		public String PitchModelParam5
		{
			get { return this.pitchModelParam5; }
			set { this.pitchModelParam5= value; }
		}

		private String pitchModelParam6;
		
		[XmlAttribute("PitchModelParam6")]
		[DefaultValue(null)]
		public String PitchModelParam6
		{
			get { return this.pitchModelParam6; }
			set { this.pitchModelParam6= value; }
		}

		private String pitchModelParam7;
		
		[XmlAttribute("PitchModelParam7")]
		[DefaultValue(null)]
		public String PitchModelParam7
		{
			get { return this.pitchModelParam7; }
			set { this.pitchModelParam7= value; }
		}

		private String pitchModelParam8;
		
		[XmlAttribute("PitchModelParam8")]
		[DefaultValue(null)]
		public String PitchModelParam8
		{
			get { return this.pitchModelParam8; }
			set { this.pitchModelParam8= value; }
		}

		private String pitchModelParam9;
		
		[XmlAttribute("PitchModelParam9")]
		[DefaultValue(null)]
		public String PitchModelParam9
		{
			get { return this.pitchModelParam9; }
			set { this.pitchModelParam9= value; }
		}

		private String pO;
		
		[XmlAttribute("PO")]
		[DefaultValue(null)]
		public String PO
		{
			get { return this.pO; }
			set { this.pO= value; }
		}

		/// <summary>
		/// PowerP1 to PowerP5 and SlipS1 to SlipS5 are five numbered entries each, stored as
		/// separate strings next to a PvsSlipCurve attribute. The class keeps them apart and builds
		/// nothing from them.
		/// </summary>
		private String powerP1;
		
		[XmlAttribute("PowerP1")]
		[DefaultValue(null)]
		public String PowerP1
		{
			get { return this.powerP1; }
			set { this.powerP1= value; }
		}

		private String powerP2;
		
		[XmlAttribute("PowerP2")]
		[DefaultValue(null)]
		public String PowerP2
		{
			get { return this.powerP2; }
			set { this.powerP2= value; }
		}

		private String powerP3;
		
		[XmlAttribute("PowerP3")]
		[DefaultValue(null)]
		public String PowerP3
		{
			get { return this.powerP3; }
			set { this.powerP3= value; }
		}

		private String powerP4;
		
		[XmlAttribute("PowerP4")]
		[DefaultValue(null)]
		public String PowerP4
		{
			get { return this.powerP4; }
			set { this.powerP4= value; }
		}

		private String powerP5;
		
		[XmlAttribute("PowerP5")]
		[DefaultValue(null)]
		public String PowerP5
		{
			get { return this.powerP5; }
			set { this.powerP5= value; }
		}

		/// <summary>
		/// Stored as text and written only when set. The class does not read it to choose between
		/// other attributes.
		/// </summary>
		private String pqflag;
		
		[XmlAttribute("Pqflag")]
		[DefaultValue(null)]
		public String Pqflag
		{
			get { return this.pqflag; }
			set { this.pqflag= value; }
		}

		/// <summary>
		/// Held as text with no default. If Pset is missing from a file, it reads back as null
		/// rather than as "0".
		/// </summary>
		private String pset;
		
		[XmlAttribute("Pset")]
		[DefaultValue(null)]
		public String Pset
		{
			get { return this.pset; }
			set { this.pset= value; }
		}

		/// <summary>
		/// PvsSlipCurve is a single string. It is not split into or filled from the PowerP and
		/// SlipS entries.
		/// </summary>
		private String pvsSlipCurve;
		
		[XmlAttribute("PvsSlipCurve")]
		[DefaultValue(null)]
		public String PvsSlipCurve
		{
			get { return this.pvsSlipCurve; }
			set { this.pvsSlipCurve= value; }
		}

		/// <summary>
		/// PWP100 and WP100 are different attributes with separate fields, and a value set in one
		/// is not seen in the other.
		/// </summary>
		private String pWP100;
		
		[XmlAttribute("PWP100")]
		[DefaultValue(null)]
		public String PWP100
		{
			get { return this.pWP100; }
			set { this.pWP100= value; }
		}

		/// <summary>
		/// QMax10 opens the second block of the QMax series and QMax2 to QMax9 follow. QMin10 and
		/// its block come right after.
		/// </summary>
		private String qMax10;
		
		[XmlAttribute("QMax10")]
		[DefaultValue(null)]
		public String QMax10
		{
			get { return this.qMax10; }
			set { this.qMax10= value; }
		}

		private String qMax2;
		
		[XmlAttribute("QMax2")]
		[DefaultValue(null)]
		public String QMax2
		{
			get { return this.qMax2; }
			set { this.qMax2= value; }
		}

		private String qMax3;
		
		[XmlAttribute("QMax3")]
		[DefaultValue(null)]
		public String QMax3
		{
			get { return this.qMax3; }
			set { this.qMax3= value; }
		}

		private String qMax4;
		
		[XmlAttribute("QMax4")]
		[DefaultValue(null)]
		public String QMax4
		{
			get { return this.qMax4; }
			set { this.qMax4= value; }
		}

		private String qMax5;
		
		[XmlAttribute("QMax5")]
		[DefaultValue(null)]
		public String QMax5
		{
			get { return this.qMax5; }
			set { this.qMax5= value; }
		}

		private String qMax6;
		
		[XmlAttribute("QMax6")]
		[DefaultValue(null)]
		public String QMax6
		{
			get { return this.qMax6; }
			set { this.qMax6= value; }
		}

		private String qMax7;
		
		[XmlAttribute("QMax7")]
		[DefaultValue(null)]
		public String QMax7
		{
			get { return this.qMax7; }
			set { this.qMax7= value; }
		}

		private String qMax8;
		
		[XmlAttribute("QMax8")]
		[DefaultValue(null)]
		public String QMax8
		{
			get { return this.qMax8; }
			set { this.qMax8= value; }
		}

		private String qMax9;
		
		[XmlAttribute("QMax9")]
		[DefaultValue(null)]
		public String QMax9
		{
			get { return this.qMax9; }
			set { this.qMax9= value; }
		}

		/// <summary>
		/// QMin10 opens the second block of the QMin series. As with QMax, no entry is compared
		/// with its QMax counterpart.
		/// </summary>
		private String qMin10;
		
		[XmlAttribute("QMin10")]
		[DefaultValue(null)]
		public String QMin10
		{
			get { return this.qMin10; }
			set { this.qMin10= value; }
		}

		private String qMin2;
		
		[XmlAttribute("QMin2")]
		[DefaultValue(null)]
		public String QMin2
		{
			get { return this.qMin2; }
			set { this.qMin2= value; }
		}

		private String qMin3;
		
		[XmlAttribute("QMin3")]
		[DefaultValue(null)]
		public String QMin3
		{
			get { return this.qMin3; }
			set { this.qMin3= value; }
		}

		private String qMin4;
		
		[XmlAttribute("QMin4")]
		[DefaultValue(null)]
		public String QMin4
		{
			get { return this.qMin4; }
			set { this.qMin4= value; }
		}

		private String qMin5;
		
		[XmlAttribute("QMin5")]
		[DefaultValue(null)]
		public String QMin5
		{
			get { return this.qMin5; }
			set { this.qMin5= value; }
		}

		private String qMin6;
		
		[XmlAttribute("QMin6")]
		[DefaultValue(null)]
		public String QMin6
		{
			get { return this.qMin6; }
			set { this.qMin6= value; }
		}

		private String qMin7;
		
		[XmlAttribute("QMin7")]
		[DefaultValue(null)]
		public String QMin7
		{
			get { return this.qMin7; }
			set { this.qMin7= value; }
		}

		private String qMin8;
		
		[XmlAttribute("QMin8")]
		[DefaultValue(null)]
		public String QMin8
		{
			get { return this.qMin8; }
			set { this.qMin8= value; }
		}

		private String qMin9;
		
		[XmlAttribute("QMin9")]
		[DefaultValue(null)]
		public String QMin9
		{
			get { return this.qMin9; }
			set { this.qMin9= value; }
		}

		/// <summary>
		/// Radius and SweptArea are both stored, and this class computes neither from the other. A
		/// file may carry values that disagree, and both are kept.
		/// </summary>
		private String radius;
		
		[XmlAttribute("Radius")]
		[DefaultValue(null)]
		public String Radius
		{
			get { return this.radius; }
			set { this.radius= value; }
		}

		/// <summary>
		/// RampStart is read independently of MaxRamp and RampStop. Any of the three can be absent.
		/// </summary>
		private String rampStart;
		
		[XmlAttribute("RampStart")]
		[DefaultValue(null)]
		public String RampStart
		{
			get { return this.rampStart; }
			set { this.rampStart= value; }
		}

		private String rampStop;
		
		[XmlAttribute("RampStop")]
		[DefaultValue(null)]
		public String RampStop
		{
			get { return this.rampStop; }
			set { this.rampStop= value; }
		}

		/// <summary>
		/// RotorFLA, RotorImax and RotorKV are separate strings. None is checked against IFL or any
		/// other current value.
		/// </summary>
		private String rotorFLA;
		
		[XmlAttribute("RotorFLA")]
		[DefaultValue(null)]
		public String RotorFLA
		{
			get { return this.rotorFLA; }
			set { this.rotorFLA= value; }
		}

		private String rotorImax;
		
		[XmlAttribute("RotorImax")]
		[DefaultValue(null)]
		public String RotorImax
		{
			get { return this.rotorImax; }
			set { this.rotorImax= value; }
		}

		private String rotorKV;
		
		[XmlAttribute("RotorKV")]
		[DefaultValue(null)]
		public String RotorKV
		{
			get { return this.rotorKV; }
			set { this.rotorKV= value; }
		}

		/// <summary>
		/// Stored as given. No rating or unit is applied by the class.
		/// </summary>
		private String rRPwr;
		
		[XmlAttribute("RRPwr")]
		[DefaultValue(null)]
		public String RRPwr
		{
			get { return this.rRPwr; }
			set { this.rRPwr= value; }
		}

		private String sCK;
		
		[XmlAttribute("SCK")]
		[DefaultValue(null)]
		public String SCK
		{
			get { return this.sCK; }
			set { this.sCK= value; }
		}

		/// <summary>
		/// SlipS1 to SlipS5 follow here in numeric order. Each is written only when not null, so a
		/// file may fill any subset of them.
		/// </summary>
		private String slipS1;
		
		[XmlAttribute("SlipS1")]
		[DefaultValue(null)]
		public String SlipS1
		{
			get { return this.slipS1; }
			set { this.slipS1= value; }
		}

		private String slipS2;
		
		[XmlAttribute("SlipS2")]
		[DefaultValue(null)]
		public String SlipS2
		{
			get { return this.slipS2; }
			set { this.slipS2= value; }
		}

		private String slipS3;
		
		[XmlAttribute("SlipS3")]
		[DefaultValue(null)]
		public String SlipS3
		{
			get { return this.slipS3; }
			set { this.slipS3= value; }
		}

		private String slipS4;
		
		[XmlAttribute("SlipS4")]
		[DefaultValue(null)]
		public String SlipS4
		{
			get { return this.slipS4; }
			set { this.slipS4= value; }
		}

		private String slipS5;
		
		[XmlAttribute("SlipS5")]
		[DefaultValue(null)]
		public String SlipS5
		{
			get { return this.slipS5; }
			set { this.slipS5= value; }
		}

		/// <summary>
		/// Held as text. Values with many decimal places keep every digit, because nothing rounds
		/// them.
		/// </summary>
		private String surfaceDrag;
		
		[XmlAttribute("SurfaceDrag")]
		[DefaultValue(null)]
		public String SurfaceDrag
		{
			get { return this.surfaceDrag; }
			set { this.surfaceDrag= value; }
		}

		/// <summary>
		/// SweptArea is kept even when Radius is also set. See Radius for how the two relate here.
		/// </summary>
		private String sweptArea;
		
		[XmlAttribute("SweptArea")]
		[DefaultValue(null)]
		public String SweptArea
		{
			get { return this.sweptArea; }
			set { this.sweptArea= value; }
		}

		private String t1;
		
		[XmlAttribute("T1")]
		[DefaultValue(null)]
		public String T1
		{
			get { return this.t1; }
			set { this.t1= value; }
		}

		private String t2;
		
		[XmlAttribute("T2")]
		[DefaultValue(null)]
		public String T2
		{
			get { return this.t2; }
			set { this.t2= value; }
		}

		private String t3;
		
		[XmlAttribute("T3")]
		[DefaultValue(null)]
		public String T3
		{
			get { return this.t3; }
			set { this.t3= value; }
		}

		private String tf;
		
		[XmlAttribute("Tf")]
		[DefaultValue(null)]
		public String Tf
		{
			get { return this.tf; }
			set { this.tf= value; }
		}

		/// <summary>
		/// Theta0 and Theta2 are the only Theta attributes the class declares, and each maps to its
		/// own name.
		/// </summary>
		private String theta0;
		
		[XmlAttribute("Theta0")]
		[DefaultValue(null)]
		public String Theta0
		{
			get { return this.theta0; }
			set { this.theta0= value; }
		}

		private String theta2;
		
		[XmlAttribute("Theta2")]
		[DefaultValue(null)]
		public String Theta2
		{
			get { return this.theta2; }
			set { this.theta2= value; }
		}

		/// <summary>
		/// A model selector held as free text. It does not control which of the many parameter
		/// attributes are written.
		/// </summary>
		private String torqueControlModel;
		
		[XmlAttribute("TorqueControlModel")]
		[DefaultValue(null)]
		public String TorqueControlModel
		{
			get { return this.torqueControlModel; }
			set { this.torqueControlModel= value; }
		}

		private String tp;
		
		[XmlAttribute("Tp")]
		[DefaultValue(null)]
		public String Tp
		{
			get { return this.tp; }
			set { this.tp= value; }
		}

		private String tpe;
		
		[XmlAttribute("Tpe")]
		[DefaultValue(null)]
		public String Tpe
		{
			get { return this.tpe; }
			set { this.tpe= value; }
		}

		private String tsp;
		
		[XmlAttribute("Tsp")]
		[DefaultValue(null)]
		public String Tsp
		{
			get { return this.tsp; }
			set { this.tsp= value; }
		}

		/// <summary>
		/// TurbineDataSource and WindModelDataSource are separate text values. This class does not
		/// act on either to load data.
		/// </summary>
		private String turbineDataSource;
		
		[XmlAttribute("TurbineDataSource")]
		[DefaultValue(null)]
		public String TurbineDataSource
		{
			get { return this.turbineDataSource; }
			set { this.turbineDataSource= value; }
		}

		/// <summary>
		/// Stored as given. It is not related to ConverterModel, PitchModel or TorqueControlModel
		/// here.
		/// </summary>
		private String turbineModel;
		
		[XmlAttribute("TurbineModel")]
		[DefaultValue(null)]
		public String TurbineModel
		{
			get { return this.turbineModel; }
			set { this.turbineModel= value; }
		}

		/// <summary>
		/// A speed value held as text. See GearRPM for the related attributes.
		/// </summary>
		private String turbineRPM;
		
		[XmlAttribute("TurbineRPM")]
		[DefaultValue(null)]
		public String TurbineRPM
		{
			get { return this.turbineRPM; }
			set { this.turbineRPM= value; }
		}

		private String turbineWR2;
		
		[XmlAttribute("TurbineWR2")]
		[DefaultValue(null)]
		public String TurbineWR2
		{
			get { return this.turbineWR2; }
			set { this.turbineWR2= value; }
		}

		/// <summary>
		/// Stored unparsed. A missing attribute leaves it null, not zero.
		/// </summary>
		private String turbulenceScale;
		
		[XmlAttribute("TurbulenceScale")]
		[DefaultValue(null)]
		public String TurbulenceScale
		{
			get { return this.turbulenceScale; }
			set { this.turbulenceScale= value; }
		}

		private String tw;
		
		[XmlAttribute("Tw")]
		[DefaultValue(null)]
		public String Tw
		{
			get { return this.tw; }
			set { this.tw= value; }
		}

		private String twp;
		
		[XmlAttribute("Twp")]
		[DefaultValue(null)]
		public String Twp
		{
			get { return this.twp; }
			set { this.twp= value; }
		}

		/// <summary>
		/// Separate from the MvarUserDefined1 to MvarUserDefined10 series near the end. This flag
		/// does not switch which of those entries are written.
		/// </summary>
		private String userDefinedMvarLimit;
		
		[XmlAttribute("UserDefinedMvarLimit")]
		[DefaultValue(null)]
		public String UserDefinedMvarLimit
		{
			get { return this.userDefinedMvarLimit; }
			set { this.userDefinedMvarLimit= value; }
		}

		/// <summary>
		/// Varflg and Vltflg are independent flags stored as text, each written only when set.
		/// </summary>
		private String varflg;
		
		[XmlAttribute("Varflg")]
		[DefaultValue(null)]
		public String Varflg
		{
			get { return this.varflg; }
			set { this.varflg= value; }
		}

		private String vltflg;
		
		[XmlAttribute("Vltflg")]
		[DefaultValue(null)]
		public String Vltflg
		{
			get { return this.vltflg; }
			set { this.vltflg= value; }
		}

		/// <summary>
		/// Text is stored as given, with no unit applied.
		/// </summary>
		private String vRated;
		
		[XmlAttribute("VRated")]
		[DefaultValue(null)]
		public String VRated
		{
			get { return this.vRated; }
			set { this.vRated= value; }
		}

		private String vt1;
		
		[XmlAttribute("Vt1")]
		[DefaultValue(null)]
		public String Vt1
		{
			get { return this.vt1; }
			set { this.vt1= value; }
		}

		private String vt2;
		
		[XmlAttribute("Vt2")]
		[DefaultValue(null)]
		public String Vt2
		{
			get { return this.vt2; }
			set { this.vt2= value; }
		}

		/// <summary>
		/// Paired with TurbineDataSource by name only. The two are read and written separately.
		/// </summary>
		private String windModelDataSource;
		
		[XmlAttribute("WindModelDataSource")]
		[DefaultValue(null)]
		public String WindModelDataSource
		{
			get { return this.windModelDataSource; }
			set { this.windModelDataSource= value; }
		}

		/// <summary>
		/// WP100, WP20, WP40, WP60 and WPmin are five separate attributes declared in text order.
		/// The class does not sort or interpolate them.
		/// </summary>
		private String wP100;
		
		[XmlAttribute("WP100")]
		[DefaultValue(null)]
		public String WP100
		{
			get { return this.wP100; }
			set { this.wP100= value; }
		}

		private String wP20;
		
		[XmlAttribute("WP20")]
		[DefaultValue(null)]
		public String WP20
		{
			get { return this.wP20; }
			set { this.wP20= value; }
		}

		private String wP40;
		
		[XmlAttribute("WP40")]
		[DefaultValue(null)]
		public String WP40
		{
			get { return this.wP40; }
			set { this.wP40= value; }
		}

		private String wP60;
		
		[XmlAttribute("WP60")]
		[DefaultValue(null)]
		public String WP60
		{
			get { return this.wP60; }
			set { this.wP60= value; }
		}

		/// <summary>
		/// WPmin is not compared with the WP entries above it.
		/// </summary>
		private String wPmin;
		
		[XmlAttribute("WPmin")]
		[DefaultValue(null)]
		public String WPmin
		{
			get { return this.wPmin; }
			set { this.wPmin= value; }
		}

		/// <summary>
		/// WTGLibAccess and LibAccess are different attributes, and setting one leaves the other
		/// unchanged.
		/// </summary>
		private String wTGLibAccess;
		
		[XmlAttribute("WTGLibAccess")]
		[DefaultValue(null)]
		public String WTGLibAccess
		{
			get { return this.wTGLibAccess; }
			set { this.wTGLibAccess= value; }
		}

		/// <summary>
		/// XIQMax and XIQMin are stored without a range check, so any pair is kept as given.
		/// </summary>
		private String xIQMax;
		
		[XmlAttribute("XIQMax")]
		[DefaultValue(null)]
		public String XIQMax
		{
			get { return this.xIQMax; }
			set { this.xIQMax= value; }
		}

		private String xIQMin;
		
		[XmlAttribute("XIQMin")]
		[DefaultValue(null)]
		public String XIQMin
		{
			get { return this.xIQMin; }
			set { this.xIQMin= value; }
		}

		/// <summary>
		/// C1 to C3 are declared here, apart from C4 to C9 near the top. The XML does not depend on
		/// where they are declared.
		/// </summary>
		private String c1;
		
		[XmlAttribute("C1")]
		[DefaultValue(null)]
		public String C1
		{
			get { return this.c1; }
			set { this.c1= value; }
		}

		private String c2;
		
		[XmlAttribute("C2")]
		[DefaultValue(null)]
		public String C2
		{
			get { return this.c2; }
			set { this.c2= value; }
		}

		private String c3;
		
		[XmlAttribute("C3")]
		[DefaultValue(null)]
		public String C3
		{
			get { return this.c3; }
			set { this.c3= value; }
		}

		/// <summary>
		/// The attribute name is spelled "Efficency" in both the property and the XML. A file that
		/// spells it any other way leaves this field null.
		/// </summary>
		private String efficency;
		
		/// <summary>
		/// The spelling of this string is what matches existing files, so it has to stay exactly as
		/// it is for those files to load this value.
		/// </summary>
		[XmlAttribute("Efficency")]
		[DefaultValue(null)]
		public String Efficency
		{
			get { return this.efficency; }
			set { this.efficency= value; }
		}

		/// <summary>
		/// OpMvar, OpMW, OpVAng and OpVMag are four separate strings. Nothing here fills them from
		/// a calculation, and each is written only when it has been set.
		/// </summary>
		private String opMvar;
		
		[XmlAttribute("OpMvar")]
		[DefaultValue(null)]
		public String OpMvar
		{
			get { return this.opMvar; }
			set { this.opMvar= value; }
		}

		private String opMW;
		
		[XmlAttribute("OpMW")]
		[DefaultValue(null)]
		public String OpMW
		{
			get { return this.opMW; }
			set { this.opMW= value; }
		}

		private String opVAng;
		
		[XmlAttribute("OpVAng")]
		[DefaultValue(null)]
		public String OpVAng
		{
			get { return this.opVAng; }
			set { this.opVAng= value; }
		}

		private String opVMag;
		
		[XmlAttribute("OpVMag")]
		[DefaultValue(null)]
		public String OpVMag
		{
			get { return this.opVMag; }
			set { this.opVMag= value; }
		}

		/// <summary>
		/// Held as text. A value such as "-0.95" keeps its sign and digits exactly.
		/// </summary>
		private String powerFactor;
		
		[XmlAttribute("PowerFactor")]
		[DefaultValue(null)]
		public String PowerFactor
		{
			get { return this.powerFactor; }
			set { this.powerFactor= value; }
		}

		/// <summary>
		/// DistributedNeutral, EarthingType, GroundingType, GroundingAmp and AcGrounded are all
		/// separate attributes. The class does not keep them consistent with each other.
		/// </summary>
		private String distributedNeutral;
		
		[XmlAttribute("DistributedNeutral")]
		[DefaultValue(null)]
		public String DistributedNeutral
		{
			get { return this.distributedNeutral; }
			set { this.distributedNeutral= value; }
		}

		/// <summary>
		/// Stored as free text, so any value loads without an enum error.
		/// </summary>
		private String earthingType;
		
		[XmlAttribute("EarthingType")]
		[DefaultValue(null)]
		public String EarthingType
		{
			get { return this.earthingType; }
			set { this.earthingType= value; }
		}

		private String kf;
		
		[XmlAttribute("Kf")]
		[DefaultValue(null)]
		public String Kf
		{
			get { return this.kf; }
			set { this.kf= value; }
		}

		private String ki;
		
		[XmlAttribute("Ki")]
		[DefaultValue(null)]
		public String Ki
		{
			get { return this.ki; }
			set { this.ki= value; }
		}

		private String kp;
		
		[XmlAttribute("Kp")]
		[DefaultValue(null)]
		public String Kp
		{
			get { return this.kp; }
			set { this.kp= value; }
		}

		/// <summary>
		/// Manufacturer here and MFRName further down are separate attributes, and one is not
		/// copied into the other.
		/// </summary>
		private String manufacturer;
		
		[XmlAttribute("Manufacturer")]
		[DefaultValue(null)]
		public String Manufacturer
		{
			get { return this.manufacturer; }
			set { this.manufacturer= value; }
		}

		/// <summary>
		/// Model, ModelType, ModelCKTType and MfrModelID are four distinct attributes with four
		/// fields.
		/// </summary>
		private String model;
		
		[XmlAttribute("Model")]
		[DefaultValue(null)]
		public String Model
		{
			get { return this.model; }
			set { this.model= value; }
		}

		private String tc;
		
		[XmlAttribute("Tc")]
		[DefaultValue(null)]
		public String Tc
		{
			get { return this.tc; }
			set { this.tc= value; }
		}

		private String zeroX;
		
		[XmlAttribute("ZeroX")]
		[DefaultValue(null)]
		public String ZeroX
		{
			get { return this.zeroX; }
			set { this.zeroX= value; }
		}

		/// <summary>
		/// Held as text and not used by the class to choose between any other members.
		/// </summary>
		private String modelType;
		
		[XmlAttribute("ModelType")]
		[DefaultValue(null)]
		public String ModelType
		{
			get { return this.modelType; }
			set { this.modelType= value; }
		}

		/// <summary>
		/// Poles carries Alias("RPM"), while a separate RPM property is declared further down with
		/// XML name "RPM". Alias does not change serialization, so the XML names stay "Poles" and
		/// "RPM" and the two values never overwrite each other.
		/// </summary>
		private String poles;
		
		[XmlAttribute("Poles")]
		[DefaultValue(null)]
		[Alias("RPM")]
		public String Poles
		{
			get { return this.poles; }
			set { this.poles= value; }
		}

		/// <summary>
		/// Its Alias text, "Equipment Name", contains a space, which it can because it is not used
		/// as the XML name. The attribute stays "EquipmentName".
		/// </summary>
		private String equipmentName;
		
		[XmlAttribute("EquipmentName")]
		[DefaultValue(null)]
		[Alias("Equipment Name")]
		public String EquipmentName
		{
			get { return this.equipmentName; }
			set { this.equipmentName= value; }
		}

		/// <summary>
		/// Stored as text, so an ordering such as "10" before "9" depends on how the caller parses
		/// it.
		/// </summary>
		private String priority;
		
		[XmlAttribute("Priority")]
		[DefaultValue(null)]
		public String Priority
		{
			get { return this.priority; }
			set { this.priority= value; }
		}

		/// <summary>
		/// A count held as text. "0", "-1" and "two" are all accepted and written back unchanged.
		/// </summary>
		private String quantity;
		
		[XmlAttribute("Quantity")]
		[DefaultValue(null)]
		public String Quantity
		{
			get { return this.quantity; }
			set { this.quantity= value; }
		}

		/// <summary>
		/// Held as text. The class does not map it to EarthingType or GroundingType.
		/// </summary>
		private String deltaY;
		
		[XmlAttribute("DeltaY")]
		[DefaultValue(null)]
		public String DeltaY
		{
			get { return this.deltaY; }
			set { this.deltaY= value; }
		}

		/// <summary>
		/// Alias("Grounding Amp") is a label carried on the property. The XML attribute is still
		/// "GroundingAmp".
		/// </summary>
		private String groundingAmp;
		
		[XmlAttribute("GroundingAmp")]
		[DefaultValue(null)]
		[Alias("Grounding Amp")]
		public String GroundingAmp
		{
			get { return this.groundingAmp; }
			set { this.groundingAmp= value; }
		}

		/// <summary>
		/// Carries both NorritixCurrentUnit("%") and Alias("% LRC"). Neither alters the stored
		/// text, so a value of "650" is read and written as "650" with no percent sign added.
		/// </summary>
		private String lRC;
		
		[XmlAttribute("LRC")]
		[DefaultValue(null)]
		[NorritixCurrentUnit("%")]
		[Alias("% LRC")]
		public String LRC
		{
			get { return this.lRC; }
			set { this.lRC= value; }
		}

		/// <summary>
		/// The Alias "Device Type" differs from the XML name "DeviceType" only by the space.
		/// </summary>
		private String deviceType;
		
		[XmlAttribute("DeviceType")]
		[DefaultValue(null)]
		[Alias("Device Type")]
		public String DeviceType
		{
			get { return this.deviceType; }
			set { this.deviceType= value; }
		}

		/// <summary>
		/// Separate from ModelLibID and PEDBIID. Each identifier keeps its own text.
		/// </summary>
		private String mfrModelID;
		
		[XmlAttribute("MfrModelID")]
		[DefaultValue(null)]
		public String MfrModelID
		{
			get { return this.mfrModelID; }
			set { this.mfrModelID= value; }
		}

		/// <summary>
		/// Stored as free text with no fixed set of values.
		/// </summary>
		private String sourceType;
		
		[XmlAttribute("SourceType")]
		[DefaultValue(null)]
		public String SourceType
		{
			get { return this.sourceType; }
			set { this.sourceType= value; }
		}

		/// <summary>
		/// The Alias string may contain a hyphen and spaces because only "ANSIMF" is used as the
		/// attribute name.
		/// </summary>
		private String aNSIMF;
		
		[XmlAttribute("ANSIMF")]
		[DefaultValue(null)]
		[Alias("Model - ANSI Standard MF")]
		public String ANSIMF
		{
			get { return this.aNSIMF; }
			set { this.aNSIMF= value; }
		}

		/// <summary>
		/// LRTorque and MaxTorque are stored independently, and no order between them is checked.
		/// </summary>
		private String lRTorque;
		
		[XmlAttribute("LRTorque")]
		[DefaultValue(null)]
		[Alias("Locked Rotor Torque")]
		public String LRTorque
		{
			get { return this.lRTorque; }
			set { this.lRTorque= value; }
		}

		/// <summary>
		/// The percent sign in the Alias "Max Torque %" is not part of the XML name or the value.
		/// </summary>
		private String maxTorque;
		
		[XmlAttribute("MaxTorque")]
		[DefaultValue(null)]
		[Alias("Max Torque %")]
		public String MaxTorque
		{
			get { return this.maxTorque; }
			set { this.maxTorque= value; }
		}

		/// <summary>
		/// An identifier held as text, written only when not null.
		/// </summary>
		private String pEDBIID;
		
		[XmlAttribute("PEDBIID")]
		[DefaultValue(null)]
		public String PEDBIID
		{
			get { return this.pEDBIID; }
			set { this.pEDBIID= value; }
		}

		/// <summary>
		/// Its Alias has a space, and the attribute is "GroundingType". It is independent of
		/// EarthingType.
		/// </summary>
		private String groundingType;
		
		[XmlAttribute("GroundingType")]
		[DefaultValue(null)]
		[Alias("Grounding Type")]
		public String GroundingType
		{
			get { return this.groundingType; }
			set { this.groundingType= value; }
		}

		/// <summary>
		/// LibraryField1 to LibraryField9 are declared in numeric order, unlike the other numbered
		/// series, and each maps to its own attribute.
		/// </summary>
		private String libraryField1;
		
		[XmlAttribute("LibraryField1")]
		[DefaultValue(null)]
		public String LibraryField1
		{
			get { return this.libraryField1; }
			set { this.libraryField1= value; }
		}

		private String libraryField2;
		
		[XmlAttribute("LibraryField2")]
		[DefaultValue(null)]
		public String LibraryField2
		{
			get { return this.libraryField2; }
			set { this.libraryField2= value; }
		}

		private String libraryField3;
		
		[XmlAttribute("LibraryField3")]
		[DefaultValue(null)]
		public String LibraryField3
		{
			get { return this.libraryField3; }
			set { this.libraryField3= value; }
		}

		private String libraryField4;
		
		[XmlAttribute("LibraryField4")]
		[DefaultValue(null)]
		public String LibraryField4
		{
			get { return this.libraryField4; }
			set { this.libraryField4= value; }
		}

		private String libraryField5;
		
		[XmlAttribute("LibraryField5")]
		[DefaultValue(null)]
		public String LibraryField5
		{
			get { return this.libraryField5; }
			set { this.libraryField5= value; }
		}

		private String libraryField6;
		
		[XmlAttribute("LibraryField6")]
		[DefaultValue(null)]
		public String LibraryField6
		{
			get { return this.libraryField6; }
			set { this.libraryField6= value; }
		}

		private String libraryField7;
		
		[XmlAttribute("LibraryField7")]
		[DefaultValue(null)]
		public String LibraryField7
		{
			get { return this.libraryField7; }
			set { this.libraryField7= value; }
		}

		private String libraryField8;
		
		[XmlAttribute("LibraryField8")]
		[DefaultValue(null)]
		public String LibraryField8
		{
			get { return this.libraryField8; }
			set { this.libraryField8= value; }
		}

		private String libraryField9;
		
		[XmlAttribute("LibraryField9")]
		[DefaultValue(null)]
		public String LibraryField9
		{
			get { return this.libraryField9; }
			set { this.libraryField9= value; }
		}

		/// <summary>
		/// The Alias "Circuit Model" does not affect reading. Only "ModelCKTType" is matched.
		/// </summary>
		private String modelCKTType;
		
		[XmlAttribute("ModelCKTType")]
		[DefaultValue(null)]
		[Alias("Circuit Model")]
		public String ModelCKTType
		{
			get { return this.modelCKTType; }
			set { this.modelCKTType= value; }
		}

		/// <summary>
		/// ModelLibApp and ModelLibID are separate values, and neither is looked up here.
		/// </summary>
		private String modelLibApp;
		
		[XmlAttribute("ModelLibApp")]
		[DefaultValue(null)]
		public String ModelLibApp
		{
			get { return this.modelLibApp; }
			set { this.modelLibApp= value; }
		}

		private String modelLibID;
		
		[XmlAttribute("ModelLibID")]
		[DefaultValue(null)]
		public String ModelLibID
		{
			get { return this.modelLibID; }
			set { this.modelLibID= value; }
		}

		/// <summary>
		/// Its Alias contains spaces. The XML attribute is "PFlr", matched exactly.
		/// </summary>
		private String pFlr;
		
		[XmlAttribute("PFlr")]
		[DefaultValue(null)]
		[Alias("Locked Rotor PF")]
		public String PFlr
		{
			get { return this.pFlr; }
			set { this.pFlr= value; }
		}

		/// <summary>
		/// Alias("X/R") can hold a slash because it is not an XML name. The serialized attribute is
		/// "X_R", since a slash is not allowed in an XML attribute name.
		/// </summary>
		private String x_R;
		
		/// <summary>
		/// The underscore here stands in the XML name, so files must write X_R exactly.
		/// </summary>
		[XmlAttribute("X_R")]
		[DefaultValue(null)]
		[Alias("X/R")]
		public String X_R
		{
			get { return this.x_R; }
			set { this.x_R= value; }
		}

		/// <summary>
		/// The Alias "WR^2" is a label only. The XML attribute is "MachineWR2", separate from
		/// GearWR2 and TurbineWR2.
		/// </summary>
		private String machineWR2;
		
		[XmlAttribute("MachineWR2")]
		[DefaultValue(null)]
		[Alias("WR^2")]
		public String MachineWR2
		{
			get { return this.machineWR2; }
			set { this.machineWR2= value; }
		}

		private String x0;
		
		[XmlAttribute("X0")]
		[DefaultValue(null)]
		public String X0
		{
			get { return this.x0; }
			set { this.x0= value; }
		}

		private String x2;
		
		[XmlAttribute("X2")]
		[DefaultValue(null)]
		public String X2
		{
			get { return this.x2; }
			set { this.x2= value; }
		}

		/// <summary>
		/// Separate from WTGLibAccess. Both are stored and written on their own.
		/// </summary>
		private String libAccess;
		
		[XmlAttribute("LibAccess")]
		[DefaultValue(null)]
		public String LibAccess
		{
			get { return this.libAccess; }
			set { this.libAccess= value; }
		}

		/// <summary>
		/// The Alias contains spaces. Only "TdP", with its upper-case P, is matched when reading.
		/// </summary>
		private String tdP;
		
		[XmlAttribute("TdP")]
		[DefaultValue(null)]
		[Alias("Transient Time Constant")]
		public String TdP
		{
			get { return this.tdP; }
			set { this.tdP= value; }
		}

		/// <summary>
		/// XP and XPP each carry an Alias with spaces and punctuation. Only the XmlAttribute
		/// strings "XP" and "XPP" are matched when reading.
		/// </summary>
		private String xP;
		
		[XmlAttribute("XP")]
		[DefaultValue(null)]
		[Alias("Xsc - 1.5-4 Cycle")]
		public String XP
		{
			get { return this.xP; }
			set { this.xP= value; }
		}

		/// <summary>
		/// Separate from ModelXPP, declared near the middle of the class.
		/// </summary>
		private String xPP;
		
		[XmlAttribute("XPP")]
		[DefaultValue(null)]
		[Alias("Xsc - 1/2 Cycle")]
		public String XPP
		{
			get { return this.xPP; }
			set { this.xPP= value; }
		}

		/// <summary>
		/// The XML attribute "RPM" belongs to this property alone, even though Poles carries an
		/// Alias with the same text.
		/// </summary>
		private String rPM;
		
		[XmlAttribute("RPM")]
		[DefaultValue(null)]
		public String RPM
		{
			get { return this.rPM; }
			set { this.rPM= value; }
		}

		/// <summary>
		/// Holds the bus reference as text. The class does not check it against any other element
		/// or against ControlBusIID and CtrlBusID.
		/// </summary>
		private String bus;
		
		[XmlAttribute("Bus")]
		[DefaultValue(null)]
		public String Bus
		{
			get { return this.bus; }
			set { this.bus= value; }
		}

		/// <summary>
		/// Stored as free text, so any name format is kept as written.
		/// </summary>
		private String checkedBy;
		
		[XmlAttribute("CheckedBy")]
		[DefaultValue(null)]
		public String CheckedBy
		{
			get { return this.checkedBy; }
			set { this.checkedBy= value; }
		}

		/// <summary>
		/// CheckedTime, EnergizedYear, OutServiceYear and PurchasingDate are strings, so no date or
		/// number format is imposed when reading. The text round-trips exactly, and comparing or
		/// sorting these values needs parsing by the caller.
		/// </summary>
		private String checkedTime;
		
		[XmlAttribute("CheckedTime")]
		[DefaultValue(null)]
		public String CheckedTime
		{
			get { return this.checkedTime; }
			set { this.checkedTime= value; }
		}

		private String compositeSector;
		
		[XmlAttribute("CompositeSector")]
		[DefaultValue(null)]
		public String CompositeSector
		{
			get { return this.compositeSector; }
			set { this.compositeSector= value; }
		}

		/// <summary>
		/// Option values held as text. DataGapOpt, DataRevs and DataType are independent of each
		/// other.
		/// </summary>
		private String dataGapOpt;
		
		[XmlAttribute("DataGapOpt")]
		[DefaultValue(null)]
		public String DataGapOpt
		{
			get { return this.dataGapOpt; }
			set { this.dataGapOpt= value; }
		}

		private String dataRevs;
		
		[XmlAttribute("DataRevs")]
		[DefaultValue(null)]
		public String DataRevs
		{
			get { return this.dataRevs; }
			set { this.dataRevs= value; }
		}

		/// <summary>
		/// Stored as given, and not used here to decide how any other value is read.
		/// </summary>
		private String dataType;
		
		[XmlAttribute("DataType")]
		[DefaultValue(null)]
		public String DataType
		{
			get { return this.dataType; }
			set { this.dataType= value; }
		}

		/// <summary>
		/// A value such as "2015a" loads without error because no number conversion takes place.
		/// </summary>
		private String energizedYear;
		
		[XmlAttribute("EnergizedYear")]
		[DefaultValue(null)]
		public String EnergizedYear
		{
			get { return this.energizedYear; }
			set { this.energizedYear= value; }
		}

		private String externalDataSector;
		
		[XmlAttribute("ExternalDataSector")]
		[DefaultValue(null)]
		public String ExternalDataSector
		{
			get { return this.externalDataSector; }
			set { this.externalDataSector= value; }
		}

		/// <summary>
		/// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime and SwitchTime
		/// are separate text values. None is computed from another here.
		/// </summary>
		private String failureRate;
		
		[XmlAttribute("FailureRate")]
		[DefaultValue(null)]
		public String FailureRate
		{
			get { return this.failureRate; }
			set { this.failureRate= value; }
		}

		private String growthCurveSector;
		
		[XmlAttribute("GrowthCurveSector")]
		[DefaultValue(null)]
		public String GrowthCurveSector
		{
			get { return this.growthCurveSector; }
			set { this.growthCurveSector= value; }
		}

		/// <summary>
		/// Tagged with NorritixCurrentUnit("A"). As with Kw and LRC, the value stays the exact text
		/// given.
		/// </summary>
		private String iFL;
		
		[XmlAttribute("IFL")]
		[DefaultValue(null)]
		[NorritixCurrentUnit("A")]
		public String IFL
		{
			get { return this.iFL; }
			set { this.iFL= value; }
		}

		private String issue;
		
		[XmlAttribute("Issue")]
		[DefaultValue(null)]
		public String Issue
		{
			get { return this.issue; }
			set { this.issue= value; }
		}

		/// <summary>
		/// LibRating, LibSource and LibType are stored field by field, with no lookup into a
		/// library.
		/// </summary>
		private String libRating;
		
		[XmlAttribute("LibRating")]
		[DefaultValue(null)]
		public String LibRating
		{
			get { return this.libRating; }
			set { this.libRating= value; }
		}

		private String libSource;
		
		[XmlAttribute("LibSource")]
		[DefaultValue(null)]
		public String LibSource
		{
			get { return this.libSource; }
			set { this.libSource= value; }
		}

		private String libType;
		
		[XmlAttribute("LibType")]
		[DefaultValue(null)]
		public String LibType
		{
			get { return this.libType; }
			set { this.libType= value; }
		}

		private String loadSector;
		
		[XmlAttribute("LoadSector")]
		[DefaultValue(null)]
		public String LoadSector
		{
			get { return this.loadSector; }
			set { this.loadSector= value; }
		}

		/// <summary>
		/// Separate from Manufacturer, declared earlier in the class.
		/// </summary>
		private String mFRName;
		
		[XmlAttribute("MFRName")]
		[DefaultValue(null)]
		public String MFRName
		{
			get { return this.mFRName; }
			set { this.mFRName= value; }
		}

		/// <summary>
		/// Held as text. A missing attribute gives null, not zero.
		/// </summary>
		private String mTTR;
		
		[XmlAttribute("MTTR")]
		[DefaultValue(null)]
		public String MTTR
		{
			get { return this.mTTR; }
			set { this.mTTR= value; }
		}

		/// <summary>
		/// MvarUserDefined, MWUserDefined, PercentVUserDefined, QMaxUserDefined and QMinUserDefined
		/// each have ten entries declared in text order 1, 10, then 2 to 9. They are separate from
		/// the MW1 to MW10 series above and are not copied from it.
		/// </summary>
		private String mvarUserDefined1;
		
		[XmlAttribute("MvarUserDefined1")]
		[DefaultValue(null)]
		public String MvarUserDefined1
		{
			get { return this.mvarUserDefined1; }
			set { this.mvarUserDefined1= value; }
		}

		private String mvarUserDefined10;
		
		[XmlAttribute("MvarUserDefined10")]
		[DefaultValue(null)]
		public String MvarUserDefined10
		{
			get { return this.mvarUserDefined10; }
			set { this.mvarUserDefined10= value; }
		}

		private String mvarUserDefined2;
		
		[XmlAttribute("MvarUserDefined2")]
		[DefaultValue(null)]
		public String MvarUserDefined2
		{
			get { return this.mvarUserDefined2; }
			set { this.mvarUserDefined2= value; }
		}

		private String mvarUserDefined3;
		
		[XmlAttribute("MvarUserDefined3")]
		[DefaultValue(null)]
		public String MvarUserDefined3
		{
			get { return this.mvarUserDefined3; }
			set { this.mvarUserDefined3= value; }
		}

		private String mvarUserDefined4;
		
		[XmlAttribute("MvarUserDefined4")]
		[DefaultValue(null)]
		public String MvarUserDefined4
		{
			get { return this.mvarUserDefined4; }
			set { this.mvarUserDefined4= value; }
		}

		private String mvarUserDefined5;
		
		[XmlAttribute("MvarUserDefined5")]
		[DefaultValue(null)]
		public String MvarUserDefined5
		{
			get { return this.mvarUserDefined5; }
			set { this.mvarUserDefined5= value; }
		}

		private String mvarUserDefined6;
		
		[XmlAttribute("MvarUserDefined6")]
		[DefaultValue(null)]
		public String MvarUserDefined6
		{
			get { return this.mvarUserDefined6; }
			set { this.mvarUserDefined6= value; }
		}

		private String mvarUserDefined7;
		
		[XmlAttribute("MvarUserDefined7")]
		[DefaultValue(null)]
		public String MvarUserDefined7
		{
			get { return this.mvarUserDefined7; }
			set { this.mvarUserDefined7= value; }
		}

		private String mvarUserDefined8;
		
		[XmlAttribute("MvarUserDefined8")]
		[DefaultValue(null)]
		public String MvarUserDefined8
		{
			get { return this.mvarUserDefined8; }
			set { this.mvarUserDefined8= value; }
		}

		private String mvarUserDefined9;
		
		[XmlAttribute("MvarUserDefined9")]
		[DefaultValue(null)]
		public String MvarUserDefined9
		{
			get { return this.mvarUserDefined9; }
			set { this.mvarUserDefined9= value; }
		}

		/// <summary>
		/// Stored as text, so whatever values it holds are kept in their exact spelling.
		/// </summary>
		private String mWButton;
		
		[XmlAttribute("MWButton")]
		[DefaultValue(null)]
		public String MWButton
		{
			get { return this.mWButton; }
			set { this.mWButton= value; }
		}

		/// <summary>
		/// The MWUserDefined entries follow MWButton. Entry 10 comes right after entry 1.
		/// </summary>
		private String mWUserDefined1;
		
		[XmlAttribute("MWUserDefined1")]
		[DefaultValue(null)]
		public String MWUserDefined1
		{
			get { return this.mWUserDefined1; }
			set { this.mWUserDefined1= value; }
		}

		private String mWUserDefined10;
		
		[XmlAttribute("MWUserDefined10")]
		[DefaultValue(null)]
		public String MWUserDefined10
		{
			get { return this.mWUserDefined10; }
			set { this.mWUserDefined10= value; }
		}

		private String mWUserDefined2;
		
		[XmlAttribute("MWUserDefined2")]
		[DefaultValue(null)]
		public String MWUserDefined2
		{
			get { return this.mWUserDefined2; }
			set { this.mWUserDefined2= value; }
		}

		private String mWUserDefined3;
		
		[XmlAttribute("MWUserDefined3")]
		[DefaultValue(null)]
		public String MWUserDefined3
		{
			get { return this.mWUserDefined3; }
			set { this.mWUserDefined3= value; }
		}

		private String mWUserDefined4;
		
		[XmlAttribute("MWUserDefined4")]
		[DefaultValue(null)]
		public String MWUserDefined4
		{
			get { return this.mWUserDefined4; }
			set { this.mWUserDefined4= value; }
		}

		private String mWUserDefined5;
		
		[XmlAttribute("MWUserDefined5")]
		[DefaultValue(null)]
		public String MWUserDefined5
		{
			get { return this.mWUserDefined5; }
			set { this.mWUserDefined5= value; }
		}

		private String mWUserDefined6;
		
		[XmlAttribute("MWUserDefined6")]
		[DefaultValue(null)]
		public String MWUserDefined6
		{
			get { return this.mWUserDefined6; }
			set { this.mWUserDefined6= value; }
		}

		private String mWUserDefined7;
		
		[XmlAttribute("MWUserDefined7")]
		[DefaultValue(null)]
		public String MWUserDefined7
		{
			get { return this.mWUserDefined7; }
			set { this.mWUserDefined7= value; }
		}

		private String mWUserDefined8;
		
		[XmlAttribute("MWUserDefined8")]
		[DefaultValue(null)]
		public String MWUserDefined8
		{
			get { return this.mWUserDefined8; }
			set { this.mWUserDefined8= value; }
		}

		private String mWUserDefined9;
		
		[XmlAttribute("MWUserDefined9")]
		[DefaultValue(null)]
		public String MWUserDefined9
		{
			get { return this.mWUserDefined9; }
			set { this.mWUserDefined9= value; }
		}

		/// <summary>
		/// NoOfLoads and Quantity are separate attributes, and neither is derived from the other
		/// here.
		/// </summary>
		private String noOfLoads;
		
		[XmlAttribute("NoOfLoads")]
		[DefaultValue(null)]
		public String NoOfLoads
		{
			get { return this.noOfLoads; }
			set { this.noOfLoads= value; }
		}

		/// <summary>
		/// OneLineDWG and ReferenceDWG are plain strings. The class does not open or check anything
		/// they name.
		/// </summary>
		private String oneLineDWG;
		
		[XmlAttribute("OneLineDWG")]
		[DefaultValue(null)]
		public String OneLineDWG
		{
			get { return this.oneLineDWG; }
			set { this.oneLineDWG= value; }
		}

		/// <summary>
		/// Kept apart from OutageTime and FailureRate. Each is written only when set.
		/// </summary>
		private String outageRate;
		
		[XmlAttribute("OutageRate")]
		[DefaultValue(null)]
		public String OutageRate
		{
			get { return this.outageRate; }
			set { this.outageRate= value; }
		}

		private String outageTime;
		
		[XmlAttribute("OutageTime")]
		[DefaultValue(null)]
		public String OutageTime
		{
			get { return this.outageTime; }
			set { this.outageTime= value; }
		}

		private String outServiceYear;
		
		[XmlAttribute("OutServiceYear")]
		[DefaultValue(null)]
		public String OutServiceYear
		{
			get { return this.outServiceYear; }
			set { this.outServiceYear= value; }
		}

		/// <summary>
		/// PercentVUserDefined1 to 10 are independent of PercentV1 to PercentV10 near the top.
		/// </summary>
		private String percentVUserDefined1;
		
		[XmlAttribute("PercentVUserDefined1")]
		[DefaultValue(null)]
		public String PercentVUserDefined1
		{
			get { return this.percentVUserDefined1; }
			set { this.percentVUserDefined1= value; }
		}

		private String percentVUserDefined10;
		
		[XmlAttribute("PercentVUserDefined10")]
		[DefaultValue(null)]
		public String PercentVUserDefined10
		{
			get { return this.percentVUserDefined10; }
			set { this.percentVUserDefined10= value; }
		}

		private String percentVUserDefined2;
		
		[XmlAttribute("PercentVUserDefined2")]
		[DefaultValue(null)]
		public String PercentVUserDefined2
		{
			get { return this.percentVUserDefined2; }
			set { this.percentVUserDefined2= value; }
		}

		private String percentVUserDefined3;
		
		[XmlAttribute("PercentVUserDefined3")]
		[DefaultValue(null)]
		public String PercentVUserDefined3
		{
			get { return this.percentVUserDefined3; }
			set { this.percentVUserDefined3= value; }
		}

		private String percentVUserDefined4;
		
		[XmlAttribute("PercentVUserDefined4")]
		[DefaultValue(null)]
		public String PercentVUserDefined4
		{
			get { return this.percentVUserDefined4; }
			set { this.percentVUserDefined4= value; }
		}

		private String percentVUserDefined5;
		
		[XmlAttribute("PercentVUserDefined5")]
		[DefaultValue(null)]
		public String PercentVUserDefined5
		{
			get { return this.percentVUserDefined5; }
			set { this.percentVUserDefined5= value; }
		}

		private String percentVUserDefined6;
		
		[XmlAttribute("PercentVUserDefined6")]
		[DefaultValue(null)]
		public String PercentVUserDefined6
		{
			get { return this.percentVUserDefined6; }
			set { this.percentVUserDefined6= value; }
		}

		private String percentVUserDefined7;
		
		[XmlAttribute("PercentVUserDefined7")]
		[DefaultValue(null)]
		public String PercentVUserDefined7
		{
			get { return this.percentVUserDefined7; }
			set { this.percentVUserDefined7= value; }
		}

		private String percentVUserDefined8;
		
		[XmlAttribute("PercentVUserDefined8")]
		[DefaultValue(null)]
		public String PercentVUserDefined8
		{
			get { return this.percentVUserDefined8; }
			set { this.percentVUserDefined8= value; }
		}

		private String percentVUserDefined9;
		
		[XmlAttribute("PercentVUserDefined9")]
		[DefaultValue(null)]
		public String PercentVUserDefined9
		{
			get { return this.percentVUserDefined9; }
			set { this.percentVUserDefined9= value; }
		}

		/// <summary>
		/// Stored as given, with no range check.
		/// </summary>
		private String permFailureRate;
		
		[XmlAttribute("PermFailureRate")]
		[DefaultValue(null)]
		public String PermFailureRate
		{
			get { return this.permFailureRate; }
			set { this.permFailureRate= value; }
		}

		private String profileSector;
		
		[XmlAttribute("ProfileSector")]
		[DefaultValue(null)]
		public String ProfileSector
		{
			get { return this.profileSector; }
			set { this.profileSector= value; }
		}

		/// <summary>
		/// A date held as text in whatever format the file used.
		/// </summary>
		private String purchasingDate;
		
		[XmlAttribute("PurchasingDate")]
		[DefaultValue(null)]
		public String PurchasingDate
		{
			get { return this.purchasingDate; }
			set { this.purchasingDate= value; }
		}

		/// <summary>
		/// QMaxUserDefined entries are not compared with the matching QMinUserDefined entries that
		/// follow.
		/// </summary>
		private String qMaxUserDefined1;
		
		[XmlAttribute("QMaxUserDefined1")]
		[DefaultValue(null)]
		public String QMaxUserDefined1
		{
			get { return this.qMaxUserDefined1; }
			set { this.qMaxUserDefined1= value; }
		}

		private String qMaxUserDefined10;
		
		[XmlAttribute("QMaxUserDefined10")]
		[DefaultValue(null)]
		public String QMaxUserDefined10
		{
			get { return this.qMaxUserDefined10; }
			set { this.qMaxUserDefined10= value; }
		}

		private String qMaxUserDefined2;
		
		[XmlAttribute("QMaxUserDefined2")]
		[DefaultValue(null)]
		public String QMaxUserDefined2
		{
			get { return this.qMaxUserDefined2; }
			set { this.qMaxUserDefined2= value; }
		}

		private String qMaxUserDefined3;
		
		[XmlAttribute("QMaxUserDefined3")]
		[DefaultValue(null)]
		public String QMaxUserDefined3
		{
			get { return this.qMaxUserDefined3; }
			set { this.qMaxUserDefined3= value; }
		}

		private String qMaxUserDefined4;
		
		[XmlAttribute("QMaxUserDefined4")]
		[DefaultValue(null)]
		public String QMaxUserDefined4
		{
			get { return this.qMaxUserDefined4; }
			set { this.qMaxUserDefined4= value; }
		}

		private String qMaxUserDefined5;
		
		[XmlAttribute("QMaxUserDefined5")]
		[DefaultValue(null)]
		public String QMaxUserDefined5
		{
			get { return this.qMaxUserDefined5; }
			set { this.qMaxUserDefined5= value; }
		}

		private String qMaxUserDefined6;
		
		[XmlAttribute("QMaxUserDefined6")]
		[DefaultValue(null)]
		public String QMaxUserDefined6
		{
			get { return this.qMaxUserDefined6; }
			set { this.qMaxUserDefined6= value; }
		}

		private String qMaxUserDefined7;
		
		[XmlAttribute("QMaxUserDefined7")]
		[DefaultValue(null)]
		public String QMaxUserDefined7
		{
			get { return this.qMaxUserDefined7; }
			set { this.qMaxUserDefined7= value; }
		}

		private String qMaxUserDefined8;
		
		[XmlAttribute("QMaxUserDefined8")]
		[DefaultValue(null)]
		public String QMaxUserDefined8
		{
			get { return this.qMaxUserDefined8; }
			set { this.qMaxUserDefined8= value; }
		}

		private String qMaxUserDefined9;
		
		[XmlAttribute("QMaxUserDefined9")]
		[DefaultValue(null)]
		public String QMaxUserDefined9
		{
			get { return this.qMaxUserDefined9; }
			set { this.qMaxUserDefined9= value; }
		}

		/// <summary>
		/// QMinUserDefined1 to 10 close the user-defined limit series, in the same text order as
		/// the others.
		/// </summary>
		private String qMinUserDefined1;
		
		[XmlAttribute("QMinUserDefined1")]
		[DefaultValue(null)]
		public String QMinUserDefined1
		{
			get { return this.qMinUserDefined1; }
			set { this.qMinUserDefined1= value; }
		}

		private String qMinUserDefined10;
		
		[XmlAttribute("QMinUserDefined10")]
		[DefaultValue(null)]
		public String QMinUserDefined10
		{
			get { return this.qMinUserDefined10; }
			set { this.qMinUserDefined10= value; }
		}

		private String qMinUserDefined2;
		
		[XmlAttribute("QMinUserDefined2")]
		[DefaultValue(null)]
		public String QMinUserDefined2
		{
			get { return this.qMinUserDefined2; }
			set { this.qMinUserDefined2= value; }
		}

		private String qMinUserDefined3;
		
		[XmlAttribute("QMinUserDefined3")]
		[DefaultValue(null)]
		public String QMinUserDefined3
		{
			get { return this.qMinUserDefined3; }
			set { this.qMinUserDefined3= value; }
		}

		private String qMinUserDefined4;
		
		[XmlAttribute("QMinUserDefined4")]
		[DefaultValue(null)]
		public String QMinUserDefined4
		{
			get { return this.qMinUserDefined4; }
			set { this.qMinUserDefined4= value; }
		}

		private String qMinUserDefined5;
		
		[XmlAttribute("QMinUserDefined5")]
		[DefaultValue(null)]
		public String QMinUserDefined5
		{
			get { return this.qMinUserDefined5; }
			set { this.qMinUserDefined5= value; }
		}

		private String qMinUserDefined6;
		
		[XmlAttribute("QMinUserDefined6")]
		[DefaultValue(null)]
		public String QMinUserDefined6
		{
			get { return this.qMinUserDefined6; }
			set { this.qMinUserDefined6= value; }
		}

		private String qMinUserDefined7;
		
		[XmlAttribute("QMinUserDefined7")]
		[DefaultValue(null)]
		public String QMinUserDefined7
		{
			get { return this.qMinUserDefined7; }
			set { this.qMinUserDefined7= value; }
		}

		private String qMinUserDefined8;
		
		[XmlAttribute("QMinUserDefined8")]
		[DefaultValue(null)]
		public String QMinUserDefined8
		{
			get { return this.qMinUserDefined8; }
			set { this.qMinUserDefined8= value; }
		}

		private String qMinUserDefined9;
		
		[XmlAttribute("QMinUserDefined9")]
		[DefaultValue(null)]
		public String QMinUserDefined9
		{
			get { return this.qMinUserDefined9; }
			set { this.qMinUserDefined9= value; }
		}

		/// <summary>
		/// Separate from OneLineDWG. Both keep their own text.
		/// </summary>
		private String referenceDWG;
		
		[XmlAttribute("ReferenceDWG")]
		[DefaultValue(null)]
		public String ReferenceDWG
		{
			get { return this.referenceDWG; }
			set { this.referenceDWG= value; }
		}

		private String replaceTime;
		
		[XmlAttribute("ReplaceTime")]
		[DefaultValue(null)]
		public String ReplaceTime
		{
			get { return this.replaceTime; }
			set { this.replaceTime= value; }
		}

		private String revision;
		
		[XmlAttribute("Revision")]
		[DefaultValue(null)]
		public String Revision
		{
			get { return this.revision; }
			set { this.revision= value; }
		}

		/// <summary>
		/// A file name stored as text only. The class does not open, check or resolve it.
		/// </summary>
		private String selectedUDMFileName;
		
		[XmlAttribute("SelectedUDMFileName")]
		[DefaultValue(null)]
		public String SelectedUDMFileName
		{
			get { return this.selectedUDMFileName; }
			set { this.selectedUDMFileName= value; }
		}

		/// <summary>
		/// An option held as text. It does not change how the other attributes are serialized.
		/// </summary>
		private String singleYearForecastOpt;
		
		[XmlAttribute("SingleYearForecastOpt")]
		[DefaultValue(null)]
		public String SingleYearForecastOpt
		{
			get { return this.singleYearForecastOpt; }
			set { this.singleYearForecastOpt= value; }
		}

		private String spareAvail;
		
		[XmlAttribute("SpareAvail")]
		[DefaultValue(null)]
		public String SpareAvail
		{
			get { return this.spareAvail; }
			set { this.spareAvail= value; }
		}

		private String switchTime;
		
		[XmlAttribute("SwitchTime")]
		[DefaultValue(null)]
		public String SwitchTime
		{
			get { return this.switchTime; }
			set { this.switchTime= value; }
		}

		/// <summary>
		/// Stored as given. No scaling of any P or Q value is done in this class.
		/// </summary>
		private String uniformScalePQ;
		
		[XmlAttribute("UniformScalePQ")]
		[DefaultValue(null)]
		public String UniformScalePQ
		{
			get { return this.uniformScalePQ; }
			set { this.uniformScalePQ= value; }
		}

		/// <summary>
		/// Held as text with no unit conversion.
		/// </summary>
		private String unitLength;
		
		[XmlAttribute("UnitLength")]
		[DefaultValue(null)]
		public String UnitLength
		{
			get { return this.unitLength; }
			set { this.unitLength= value; }
		}

		/// <summary>
		/// The last attribute of the class. A new attribute added after it needs its own field,
		/// property, XmlAttribute name and DefaultValue(null) to behave like the rest and be left
		/// out when null.
		/// </summary>
		private String userDefinedMWGeneration;
		
		[XmlAttribute("UserDefinedMWGeneration")]
		[DefaultValue(null)]
		public String UserDefinedMWGeneration
		{
			// Returns null until a value is set or read from a file, as every getter in this class
			// does.
			get { return this.userDefinedMWGeneration; }
			// Stores the reference as given, replacing any earlier value. No other field changes.
			set { this.userDefinedMWGeneration= value; }
		}

    } //end WindTurbineGenerator
} //end TalviRix
