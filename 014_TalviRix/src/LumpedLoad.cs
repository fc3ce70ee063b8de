/*
 * Holds the settings of a single-pin load element as plain strings and maps each one to an XML
 * attribute for XmlSerializer. The constructor marks the object as a load with one pin and presets
 * the phase connection to "0". After that, every property is a direct get/set on its own backing
 * field, with no parsing, range checks or cross-field logic. Almost every property carries
 * DefaultValue(null), so a property left null is left out of the XML, and on reading it stays null
 * unless its attribute is present. MtLoadPercent and MTLoadPercent share one field, so they always
 * return the same value.
 */
using System;
using System.Windows.Forms;

namespace TalviRix
{

    /// <summary>
    /// Derives from ACLoadElement, which supplies isLoad and numOfPins; this class assigns them in
    /// its constructor but does not declare them. Every other member here is a string field with a
    /// matching public property, so the class stores values and does not compute any.
    /// </summary>
    public class LumpedLoad : ACLoadElement
	{

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before it applies
        /// any attribute from the file. The values preset here are therefore what a loaded object
        /// keeps for any attribute the XML lacks. For example, a file with no PhaseConnection
        /// attribute still yields PhaseConnection == "0".
        /// </summary>
        public LumpedLoad()
        {
            // isLoad is an inherited member, so its effect lies outside this class; here it is set
            // to true for every LumpedLoad.
            this.isLoad = true;
            // The pin count is fixed at one in the constructor, and nothing else in this class
            // changes it afterward.
            this.numOfPins = 1;
            // Because this preset is non-null, PhaseConnection="0" is written to the XML even for
            // a load whose phase connection was never touched. Only setting it to null drops the
            // attribute from the output.
            this.phaseConnection = "0";
		}

        /// <summary>
        /// No member of this class reads modelType. The _Type3, _Type4 and _Type5 fields below are
        /// stored and serialized whatever it holds.
        /// </summary>
        private string modelType;

		/// <summary>
		/// Backing field shared by two properties, MtLoadPercent and MTLoadPercent. A write through
		/// either one is seen by both.
		/// </summary>
		private string mTLoadPercent;

		private string phaseA_MVA;

		private string phaseA_PF;

		private string phaseB_MVA;

		private string phaseB_PF;

		private string phaseC_MVA;

		private string phaseC_PF;

		private string motorLoadPercent;

		private string staticLoadPercent;

		/// <summary>
		/// Field and property names here differ only in case (a_type3 vs a_Type3). A rename that
		/// merges them would not compile.
		/// </summary>
		private string a_type3;

		private string b_type3;

		private string p0_Type3;

		private string q0_Type3;

		private string p1_Type4;

		private string q1_Type4;

		private string p2_Type4;

		private string q2_Type4;

		private string p3_Type4;

		private string q3_Type4;

		private string p0_Type4;

		private string q0_Type4;

		private string a1_Type5;

		private string a2_Type5;

		private string b1_Type5;

		private string b2_Type5;

		private string gamma;

		private string groundingOhm;

		private string h;

		private string isUDMSelected;

		private string kpf_Type3;

		private string kpf1_Type5;

		private string kpf2_Type4;

		private string kpf2_Type5;

		private string kqf_Type3;

		private string kqf1_Type5;

		private string kqf2_Type4;

		private string kqf2_Type5;

		private string p0_Type5;

		private string p1_Type5;

		private string p2_Type5;

		private string p3_Type5;

		private string p4_Type5;

		private string p5_Type5;

		private string percentTotalLoad;

		private string phaseA_Amp;

		private string phaseB_Amp;

		private string phaseC_Amp;

		private string q0_Type5;

		private string q1_Type5;

		private string q2_Type5;

		private string q3_Type5;

		private string q4_Type5;

		private string q5_Type5;

		private string sCBitSet;

		private string wR;

		private string selectedUDMFileName;

		private string xOverR;

		private string ta;

		private string pF;

		private string equipName;

		private string loadType;

		private string contDF;

		private string interDF;

		private string priority;

		private string spareDF;

		private string basekV;

		/// <summary>
		/// The only field in this class that starts with a non-null value, because the constructor
		/// sets it to "0".
		/// </summary>
		private string phaseConnection;

		private string sP3Wire;

		private string deltaY;

		private string groundingAmp;

		private string lRC;

		private string groundingType;

		private string iFL;

		/// <summary>
		/// loadPercent0 through loadPercent9 form ten independent slots. Their aliases number them
		/// from 1, so slot 0 is "% Loading 1".
		/// </summary>
		private string loadPercent0;

		private string loadPercent1;

		private string loadPercent2;

		private string loadPercent3;

		private string loadPercent4;

		private string loadPercent5;

		private string loadPercent6;

		private string loadPercent7;

		private string loadPercent8;

		private string loadPercent9;

		private string tdP;

		private string xP;

		private string xPP;

		private string xdP;

		private string referencekVMelnetor;

		private string uDBasekV;

		private string x;

		private string mFRName;

		private string bus;

		private string checkedBy;

		private string checkedTime;

		private string compositeSector;

		private string dataGapOpt;

		private string dataRevs;

		private string dataType;

		private string energizedYear;

		private string externalDataSector;

		private string failureRate;

		private string growthCurveSector;

		private string issue;

		private string libRating;

		private string libSource;

		private string libType;

		private string loadSector;

		private string mTTR;

		private string mVAButton;

		private string noOfLoads;

		private string oneLineDWG;

		private string outageRate;

		private string outageTime;

		private string outServiceYear;

		private string permFailureRate;

		private string profileSector;

		private string purchasingDate;

		private string referenceDWG;

		private string replaceTime;

		private string revision;

		private string singleYearForecastOpt;

		private string spareAvail;

		private string switchTime;

		private string uniformScalePQ;

		private string unitLength;

		/// <summary>
		/// Stored exactly as given. Nothing here checks it against a fixed list of model types, and
		/// changing it does not clear or fill any of the typed coefficient properties.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("ModelType")]
		public string ModelType
		{
			get
			{
				return this.modelType;
			}
			set
			{
				// The setter accepts any string, including null and empty. Null drops the
				// attribute from the XML, while an empty string differs from the null default and
				// is written as ModelType="".
				this.modelType = value;
			}
		}

		/// <summary>
		/// Shares mTLoadPercent with MTLoadPercent. When serialized, the same value is written
		/// under both attribute names, MtLoadPercent and MTLoadPercent, which XML treats as
		/// distinct because names are case-sensitive.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("MtLoadPercent")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string MtLoadPercent
		{
			get
			{
				return this.mTLoadPercent;
			}
			set
			{
				this.mTLoadPercent = value;
			}
		}

		/// <summary>
		/// The kVA unit tag is metadata only. This class never converts the text, so "500" stays
		/// "500" whatever unit the tag or the property name implies.
		/// </summary>
		[NorritixPowerUnit("kVA")]
		[System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlAttribute("PhaseA_MVA")]
		public string PhaseA_MVA
		{
			get
			{
				return this.phaseA_MVA;
			}
			set
			{
				this.phaseA_MVA = value;
			}
		}

		/// <summary>
		/// The per-phase power factor is kept separately from PF and from the other phases. Setting
		/// PhaseA_PF leaves PF, PhaseB_PF and PhaseC_PF unchanged.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("PhaseA_PF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PhaseA_PF
		{
			get
			{
				return this.phaseA_PF;
			}
			set
			{
				this.phaseA_PF = value;
			}
		}

		/// <summary>
		/// Same pattern as PhaseA_MVA, with its own field and the same kVA tag. No total or balance
		/// across phases A, B and C is computed here.
		/// </summary>
		[NorritixPowerUnit("kVA")]
		[System.Xml.Serialization.XmlAttribute("PhaseB_MVA")]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public string PhaseB_MVA
		{
			get
			{
				return this.phaseB_MVA;
			}
			set
			{
				this.phaseB_MVA = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("PhaseB_PF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PhaseB_PF
		{
			get
			{
				return this.phaseB_PF;
			}
			set
			{
				this.phaseB_PF = value;
			}
		}

		[NorritixPowerUnit("kVA")]
		[System.Xml.Serialization.XmlAttribute("PhaseC_MVA")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PhaseC_MVA
		{
			get
			{
				return this.phaseC_MVA;
			}
			set
			{
				this.phaseC_MVA = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("PhaseC_PF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PhaseC_PF
		{
			get
			{
				return this.phaseC_PF;
			}
			set
			{
				this.phaseC_PF = value;
			}
		}

        /// <summary>
        /// Stored independently of StaticLoadPercent, with no check that the two add up. For
        /// example, "80" here and "30" there are both kept as given.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [System.Xml.Serialization.XmlAttribute("MotorLoadPercent")]
		public string MotorLoadPercent
		{
			get
			{
				return this.motorLoadPercent;
			}
			set
			{
				this.motorLoadPercent = value;
			}
		}

		/// <summary>
		/// Written as its own attribute. Setting it does not update MotorLoadPercent or
		/// PercentTotalLoad.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("StaticLoadPercent")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string StaticLoadPercent
		{
			get
			{
				return this.staticLoadPercent;
			}
			set
			{
				this.staticLoadPercent = value;
			}
		}

		/// <summary>
		/// The XML attribute name starts with a lowercase a. Attribute matching is case-sensitive,
		/// so an A_Type3 attribute in a file would not be read into this property.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("a_Type3")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string a_Type3
		{
			get
			{
				return this.a_type3;
			}
			set
			{
				this.a_type3 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("b_Type3")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string b_Type3
		{
			get
			{
				return this.b_type3;
			}
			set
			{
				this.b_type3 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P0_Type3")]
		public string P0_Type3
		{
			get
			{
				return this.p0_Type3;
			}
			set
			{
				this.p0_Type3 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q0_Type3")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q0_Type3
		{
			get
			{
				return this.q0_Type3;
			}
			set
			{
				this.q0_Type3 = value;
			}
		}

		/// <summary>
		/// P1_Type4 through P3_Type4, P0_Type4 and their Q partners are six pairs of separate
		/// strings; no array or ordering ties them together in this class.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P1_Type4")]
		public string P1_Type4
		{
			get
			{
				return this.p1_Type4;
			}
			set
			{
				this.p1_Type4 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Q1_Type4")]
		public string Q1_Type4
		{
			get
			{
				return this.q1_Type4;
			}
			set
			{
				this.q1_Type4 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P2_Type4")]
		public string P2_Type4
		{
			get
			{
				return this.p2_Type4;
			}
			set
			{
				this.p2_Type4 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q2_Type4")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q2_Type4
		{
			get
			{
				return this.q2_Type4;
			}
			set
			{
				this.q2_Type4 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P3_Type4")]
		public string P3_Type4
		{
			get
			{
				return this.p3_Type4;
			}
			set
			{
				this.p3_Type4 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q3_Type4")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q3_Type4
		{
			get
			{
				return this.q3_Type4;
			}
			set
			{
				this.q3_Type4 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P0_Type4")]
		public string P0_Type4
		{
			get
			{
				return this.p0_Type4;
			}
			set
			{
				this.p0_Type4 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q0_Type4")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q0_Type4
		{
			get
			{
				return this.q0_Type4;
			}
			set
			{
				this.q0_Type4 = value;
			}
		}

		/// <summary>
		/// The property name starts with A, but the serialized name is "a1_Type5". Files depend
		/// only on the XmlAttribute string, so renaming the property keeps old files readable,
		/// while changing that string makes existing a1_Type5 values load as null.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("a1_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string A1_Type5
		{
			get
			{
				return this.a1_Type5;
			}
			set
			{
				this.a1_Type5 = value;
			}
		}

		/// <summary>
		/// Like A1_Type5, the attribute name "a2_Type5" keeps its lowercase first letter; B1_Type5
		/// and B2_Type5 follow the same rule.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("a2_Type5")]
		public string A2_Type5
		{
			get
			{
				return this.a2_Type5;
			}
			set
			{
				this.a2_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("b1_Type5")]
		public string B1_Type5
		{
			get
			{
				return this.b1_Type5;
			}
			set
			{
				this.b1_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("b2_Type5")]
		public string B2_Type5
		{
			get
			{
				return this.b2_Type5;
			}
			set
			{
				this.b2_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Gamma")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Gamma
		{
			get
			{
				return this.gamma;
			}
			set
			{
				this.gamma = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("GroundingOhm")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string GroundingOhm
		{
			get
			{
				return this.groundingOhm;
			}
			set
			{
				this.groundingOhm = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("H")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string H
		{
			get
			{
				return this.h;
			}
			set
			{
				this.h = value;
			}
		}

		/// <summary>
		/// Held as a string, not a bool, so values such as "True", "1" or "" are all kept verbatim.
		/// Any caller that branches on it must parse it itself.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("IsUDMSelected")]
		public string IsUDMSelected
		{
			get
			{
				return this.isUDMSelected;
			}
			set
			{
				this.isUDMSelected = value;
			}
		}

		/// <summary>
		/// The K-prefixed properties of types 3, 4 and 5 are unrelated fields that share no
		/// storage, even where names like Kpf2_Type4 and Kpf2_Type5 differ only in the suffix.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Kpf_Type3")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Kpf_Type3
		{
			get
			{
				return this.kpf_Type3;
			}
			set
			{
				this.kpf_Type3 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Kpf1_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Kpf1_Type5
		{
			get
			{
				return this.kpf1_Type5;
			}
			set
			{
				this.kpf1_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Kpf2_Type4")]
		public string Kpf2_Type4
		{
			get
			{
				return this.kpf2_Type4;
			}
			set
			{
				this.kpf2_Type4 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Kpf2_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Kpf2_Type5
		{
			get
			{
				return this.kpf2_Type5;
			}
			set
			{
				this.kpf2_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Kqf_Type3")]
		public string Kqf_Type3
		{
			get
			{
				return this.kqf_Type3;
			}
			set
			{
				this.kqf_Type3 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Kqf1_Type5")]
		public string Kqf1_Type5
		{
			get
			{
				return this.kqf1_Type5;
			}
			set
			{
				this.kqf1_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Kqf2_Type4")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Kqf2_Type4
		{
			get
			{
				return this.kqf2_Type4;
			}
			set
			{
				this.kqf2_Type4 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Kqf2_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Kqf2_Type5
		{
			get
			{
				return this.kqf2_Type5;
			}
			set
			{
				this.kqf2_Type5 = value;
			}
		}

		/// <summary>
		/// P0_Type5 to P5_Type5 and Q0_Type5 to Q5_Type5 give twelve separate strings. Leaving any
		/// of them null omits only that one attribute.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P0_Type5")]
		public string P0_Type5
		{
			get
			{
				return this.p0_Type5;
			}
			set
			{
				this.p0_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("P1_Type5")]
		public string P1_Type5
		{
			get
			{
				return this.p1_Type5;
			}
			set
			{
				this.p1_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("P2_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string P2_Type5
		{
			get
			{
				return this.p2_Type5;
			}
			set
			{
				this.p2_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("P3_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string P3_Type5
		{
			get
			{
				return this.p3_Type5;
			}
			set
			{
				this.p3_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("P4_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string P4_Type5
		{
			get
			{
				return this.p4_Type5;
			}
			set
			{
				this.p4_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("P5_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string P5_Type5
		{
			get
			{
				return this.p5_Type5;
			}
			set
			{
				this.p5_Type5 = value;
			}
		}

		/// <summary>
		/// Kept as text with no range check, so values above 100 or below 0 pass through unchanged.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("PercentTotalLoad")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PercentTotalLoad
		{
			get
			{
				return this.percentTotalLoad;
			}
			set
			{
				this.percentTotalLoad = value;
			}
		}

		/// <summary>
		/// The per-phase current is stored apart from the per-phase MVA and PF. This class does not
		/// derive one from the other, so a caller must update both if they are meant to agree.
		/// </summary>
		[NorritixCurrentUnit("A")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("PhaseA_Amp")]
		public string PhaseA_Amp
		{
			get
			{
				return this.phaseA_Amp;
			}
			set
			{
				this.phaseA_Amp = value;
			}
		}

		[NorritixCurrentUnit("A")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("PhaseB_Amp")]
		public string PhaseB_Amp
		{
			get
			{
				return this.phaseB_Amp;
			}
			set
			{
				this.phaseB_Amp = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[NorritixCurrentUnit("A")]
		[System.Xml.Serialization.XmlAttribute("PhaseC_Amp")]
		public string PhaseC_Amp
		{
			get
			{
				return this.phaseC_Amp;
			}
			set
			{
				this.phaseC_Amp = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Q0_Type5")]
		public string Q0_Type5
		{
			get
			{
				return this.q0_Type5;
			}
			set
			{
				this.q0_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q1_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q1_Type5
		{
			get
			{
				return this.q1_Type5;
			}
			set
			{
				this.q1_Type5 = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Q2_Type5")]
		public string Q2_Type5
		{
			get
			{
				return this.q2_Type5;
			}
			set
			{
				this.q2_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q3_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q3_Type5
		{
			get
			{
				return this.q3_Type5;
			}
			set
			{
				this.q3_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q4_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q4_Type5
		{
			get
			{
				return this.q4_Type5;
			}
			set
			{
				this.q4_Type5 = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Q5_Type5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Q5_Type5
		{
			get
			{
				return this.q5_Type5;
			}
			set
			{
				this.q5_Type5 = value;
			}
		}

		/// <summary>
		/// Despite the name, the value is a plain string. No bit operations happen here, so
		/// whatever text is set is written back unchanged.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("SCBitSet")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string SCBitSet
		{
			get
			{
				return this.sCBitSet;
			}
			set
			{
				this.sCBitSet = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("WR")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string WR
		{
			get
			{
				return this.wR;
			}
			set
			{
				this.wR = value;
			}
		}

		/// <summary>
		/// Only the name text is stored. Nothing here opens or checks the file, and the value is
		/// kept even when IsUDMSelected holds something other than a true-like string.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("SelectedUDMFileName")]
		public string SelectedUDMFileName
		{
			get
			{
				return this.selectedUDMFileName;
			}
			set
			{
				this.selectedUDMFileName = value;
			}
		}

		/// <summary>
		/// The serialized name stays XOverR. The alias "X/R" is a separate label, and because it
		/// contains a slash it could not itself serve as an XML attribute name.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("XOverR")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[Alias("X/R")]
		public string XOverR
		{
			get
			{
				return this.xOverR;
			}
			set
			{
				this.xOverR = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Ta")]
		public string Ta
		{
			get
			{
				return this.ta;
			}
			set
			{
				this.ta = value;
			}
		}

		/// <summary>
		/// This overall PF is independent of PhaseA_PF, PhaseB_PF and PhaseC_PF. None of the four
		/// is computed from the others.
		/// </summary>
		[Alias("PF")]
		[System.Xml.Serialization.XmlAttribute("PF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PF
		{
			get
			{
				return this.pF;
			}
			set
			{
				this.pF = value;
			}
		}

		/// <summary>
		/// Serialized as EquipName regardless of its alias. No uniqueness check between loads is
		/// made in this class.
		/// </summary>
		[Alias("Equipment Name")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("EquipName")]
		public string EquipName
		{
			get
			{
				return this.equipName;
			}
			set
			{
				this.equipName = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("LoadType")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadType
		{
			get
			{
				return this.loadType;
			}
			set
			{
				this.loadType = value;
			}
		}

		/// <summary>
		/// ContDF, InterDF and SpareDF are three separate demand-factor strings. No sum or limit
		/// across them is enforced here.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("ContDF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[Alias("Continuous Demand Factor")]
		public string ContDF
		{
			get
			{
				return this.contDF;
			}
			set
			{
				this.contDF = value;
			}
		}

		[Alias("Intermittent Demand Factor")]
		[System.Xml.Serialization.XmlAttribute("InterDF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string InterDF
		{
			get
			{
				return this.interDF;
			}
			set
			{
				this.interDF = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Priority")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Priority
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}

		[Alias("Spare Demand Factor")]
		[System.Xml.Serialization.XmlAttribute("SpareDF")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string SpareDF
		{
			get
			{
				return this.spareDF;
			}
			set
			{
				this.spareDF = value;
			}
		}

        /// <summary>
        /// Stored alongside UDBasekV. Both are written whenever they are non-null, whatever
        /// ReferencekVMelnetor holds.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("BasekV")]
		[NorritixVoltageUnit("kV")]
		public string BasekV
		{
			get
			{
				return this.basekV;
			}
			set
			{
				this.basekV = value;
			}
		}

		/// <summary>
		/// The only property without DefaultValue(null). Its constructor preset means it normally
		/// appears in the XML, and the XmlSerializer omits it only when set to null.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("PhaseConnection")]
        [Alias("Phase Connection")]
        public string PhaseConnection
		{
			get
			{
				return this.phaseConnection;
			}
			set
			{
				this.phaseConnection = value;
			}
		}

		/// <summary>
		/// Serialized as SP3Wire, unrelated to PhaseConnection and DeltaY, which hold their own
		/// strings.
		/// </summary>
		[Alias("Phase Wires")]
		[System.Xml.Serialization.XmlAttribute("SP3Wire")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string SP3Wire
		{
			get
			{
				return this.sP3Wire;
			}
			set
			{
				this.sP3Wire = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("DeltaY")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string DeltaY
		{
			get
			{
				return this.deltaY;
			}
			set
			{
				this.deltaY = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[Alias("Grounding Amp")]
		[System.Xml.Serialization.XmlAttribute("GroundingAmp")]
		public string GroundingAmp
		{
			get
			{
				return this.groundingAmp;
			}
			set
			{
				this.groundingAmp = value;
			}
		}

		/// <summary>
		/// The "%" passed to the current-unit tag marks the value as a percentage rather than amps.
		/// The text itself is not scaled anywhere in this class.
		/// </summary>
		[Alias("% LRC")]
		[NorritixCurrentUnit("%")]
		[System.Xml.Serialization.XmlAttribute("LRC")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LRC
		{
			get
			{
				return this.lRC;
			}
			set
			{
				this.lRC = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("GroundingType")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[Alias("Grounding Type")]
		public string GroundingType
		{
			get
			{
				return this.groundingType;
			}
			set
			{
				this.groundingType = value;
			}
		}

		/// <summary>
		/// Full-load current is stored as entered and is not recomputed from BasekV or the
		/// per-phase values.
		/// </summary>
		[Alias("Full Load Amp")]
		[NorritixCurrentUnit("A")]
		[System.Xml.Serialization.XmlAttribute("IFL")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string IFL
		{
			get
			{
				return this.iFL;
			}
			set
			{
				this.iFL = value;
			}
		}

		/// <summary>
		/// The XML name uses index 0 while the alias counts from 1. For example, LoadPercent0
		/// appears as "% Loading 1" and LoadPercent9 as "% Loading 10", so keep both numbers in
		/// step when adding or moving a slot.
		/// </summary>
		[Alias("% Loading 1")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent0")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent0
		{
			get
			{
				return this.loadPercent0;
			}
			set
			{
				this.loadPercent0 = value;
			}
		}

		[Alias("% Loading 2")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent1")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent1
		{
			get
			{
				return this.loadPercent1;
			}
			set
			{
				this.loadPercent1 = value;
			}
		}

		[Alias("% Loading 3")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent2")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent2
		{
			get
			{
				return this.loadPercent2;
			}
			set
			{
				this.loadPercent2 = value;
			}
		}

		[Alias("% Loading 4")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent3")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent3
		{
			get
			{
				return this.loadPercent3;
			}
			set
			{
				this.loadPercent3 = value;
			}
		}

		[Alias("% Loading 5")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent4")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent4
		{
			get
			{
				return this.loadPercent4;
			}
			set
			{
				this.loadPercent4 = value;
			}
		}

		[Alias("% Loading 6")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent5")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent5
		{
			get
			{
				return this.loadPercent5;
			}
			set
			{
				this.loadPercent5 = value;
			}
		}

		[Alias("% Loading 7")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent6")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent6
		{
			get
			{
				return this.loadPercent6;
			}
			set
			{
				this.loadPercent6 = value;
			}
		}

		[Alias("% Loading 8")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent7")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent7
		{
			get
			{
				return this.loadPercent7;
			}
			set
			{
				this.loadPercent7 = value;
			}
		}

		/// <summary>
		/// The attributes are listed in a different order here than on the other slots, which has
		/// no effect. The mapping stays index 8 to "% Loading 9".
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("LoadPercent8")]
		[Alias("% Loading 9")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent8
		{
			get
			{
				return this.loadPercent8;
			}
			set
			{
				this.loadPercent8 = value;
			}
		}

		/// <summary>
		/// Last of the ten loading slots. There is no eleventh, so an attribute such as
		/// LoadPercent10 in a file would not be read into any property here.
		/// </summary>
		[Alias("% Loading 10")]
		[System.Xml.Serialization.XmlAttribute("LoadPercent9")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LoadPercent9
		{
			get
			{
				return this.loadPercent9;
			}
			set
			{
				this.loadPercent9 = value;
			}
		}

		[Alias("Transient Time Constant")]
		[System.Xml.Serialization.XmlAttribute("TdP")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string TdP
		{
			get
			{
				return this.tdP;
			}
			set
			{
				this.tdP = value;
			}
		}

		[Alias("Xsc - 1.5-4 Cycle")]
		[System.Xml.Serialization.XmlAttribute("XP")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string XP
		{
			get
			{
				return this.xP;
			}
			set
			{
				this.xP = value;
			}
		}

		[Alias("Xsc - 1/2 Cycle")]
		[System.Xml.Serialization.XmlAttribute("XPP")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string XPP
		{
			get
			{
				return this.xPP;
			}
			set
			{
				this.xPP = value;
			}
		}

		/// <summary>
		/// The \' escape in the alias string is just an apostrophe, so the alias text is Xd'.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("XdP")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[Alias("Xd\'")]
		public string XdP
		{
			get
			{
				return this.xdP;
			}
			set
			{
				this.xdP = value;
			}
		}

		/// <summary>
		/// Nothing in this class compares this value with BasekV or UDBasekV. It is stored and
		/// written as its own attribute.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("ReferencekVMelnetor")]
		public string ReferencekVMelnetor
		{
			get
			{
				return this.referencekVMelnetor;
			}
			set
			{
				this.referencekVMelnetor = value;
			}
		}

		/// <summary>
		/// A user-defined base voltage in kV, separate from BasekV. Which one applies is recorded
		/// in ReferencekVMelnetor as a raw string.
		/// </summary>
		[NorritixVoltageUnit("kV")]
		[System.Xml.Serialization.XmlAttribute("UDBasekV")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string UDBasekV
		{
			get
			{
				return this.uDBasekV;
			}
			set
			{
				this.uDBasekV = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("X")]
		[Alias("% Open Circuit Reactance")]
		public string X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}

		/// <summary>
		/// Second view of mTLoadPercent. Setting MtLoadPercent to "60" makes this return "60", and
		/// the XML then carries MtLoadPercent="60" and MTLoadPercent="60". When a file carries both
		/// attributes with different values, whichever the serializer assigns last is what both
		/// properties return.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("MTLoadPercent")]
		[Alias("Motor Load %")]
		public string MTLoadPercent
		{
			get
			{
				return this.mTLoadPercent;
			}
			set
			{
				this.mTLoadPercent = value;
			}
		}

		[Alias("MFR Name")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("MFRName")]
		public string MFRName
		{
			get
			{
				return this.mFRName;
			}
			set
			{
				this.mFRName = value;
			}
		}

		/// <summary>
		/// The bus is kept only as text. No reference to another element is resolved or checked
		/// here.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Bus")]
		public string Bus
		{
			get
			{
				return this.bus;
			}
			set
			{
				this.bus = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("CheckedBy")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string CheckedBy
		{
			get
			{
				return this.checkedBy;
			}
			set
			{
				this.checkedBy = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("CheckedTime")]
		public string CheckedTime
		{
			get
			{
				return this.checkedTime;
			}
			set
			{
				this.checkedTime = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("CompositeSector")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string CompositeSector
		{
			get
			{
				return this.compositeSector;
			}
			set
			{
				this.compositeSector = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("DataGapOpt")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string DataGapOpt
		{
			get
			{
				return this.dataGapOpt;
			}
			set
			{
				this.dataGapOpt = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("DataRevs")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string DataRevs
		{
			get
			{
				return this.dataRevs;
			}
			set
			{
				this.dataRevs = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("DataType")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string DataType
		{
			get
			{
				return this.dataType;
			}
			set
			{
				this.dataType = value;
			}
		}

		/// <summary>
		/// EnergizedYear, OutServiceYear, PurchasingDate and CheckedTime are strings with no date
		/// parsing. Their format is whatever the caller stores, and no order between them is
		/// checked.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("EnergizedYear")]
		public string EnergizedYear
		{
			get
			{
				return this.energizedYear;
			}
			set
			{
				this.energizedYear = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("ExternalDataSector")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string ExternalDataSector
		{
			get
			{
				return this.externalDataSector;
			}
			set
			{
				this.externalDataSector = value;
			}
		}

		/// <summary>
		/// FailureRate, PermFailureRate and OutageRate are stored independently. None is derived
		/// from MTTR or the others in this class.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("FailureRate")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string FailureRate
		{
			get
			{
				return this.failureRate;
			}
			set
			{
				this.failureRate = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("GrowthCurveSector")]
		public string GrowthCurveSector
		{
			get
			{
				return this.growthCurveSector;
			}
			set
			{
				this.growthCurveSector = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("Issue")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string Issue
		{
			get
			{
				return this.issue;
			}
			set
			{
				this.issue = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("LibRating")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LibRating
		{
			get
			{
				return this.libRating;
			}
			set
			{
				this.libRating = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("LibSource")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string LibSource
		{
			get
			{
				return this.libSource;
			}
			set
			{
				this.libSource = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("LibType")]
		public string LibType
		{
			get
			{
				return this.libType;
			}
			set
			{
				this.libType = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("LoadSector")]
		public string LoadSector
		{
			get
			{
				return this.loadSector;
			}
			set
			{
				this.loadSector = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("MTTR")]
		public string MTTR
		{
			get
			{
				return this.mTTR;
			}
			set
			{
				this.mTTR = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("MVAButton")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string MVAButton
		{
			get
			{
				return this.mVAButton;
			}
			set
			{
				this.mVAButton = value;
			}
		}

		/// <summary>
		/// Kept as text, so a count such as "3" does not multiply any power or current value held
		/// here.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("NoOfLoads")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string NoOfLoads
		{
			get
			{
				return this.noOfLoads;
			}
			set
			{
				this.noOfLoads = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("OneLineDWG")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string OneLineDWG
		{
			get
			{
				return this.oneLineDWG;
			}
			set
			{
				this.oneLineDWG = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("OutageRate")]
		public string OutageRate
		{
			get
			{
				return this.outageRate;
			}
			set
			{
				this.outageRate = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("OutageTime")]
		public string OutageTime
		{
			get
			{
				return this.outageTime;
			}
			set
			{
				this.outageTime = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("OutServiceYear")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string OutServiceYear
		{
			get
			{
				return this.outServiceYear;
			}
			set
			{
				this.outServiceYear = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("PermFailureRate")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PermFailureRate
		{
			get
			{
				return this.permFailureRate;
			}
			set
			{
				this.permFailureRate = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("ProfileSector")]
		public string ProfileSector
		{
			get
			{
				return this.profileSector;
			}
			set
			{
				this.profileSector = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("PurchasingDate")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string PurchasingDate
		{
			get
			{
				return this.purchasingDate;
			}
			set
			{
				this.purchasingDate = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
		public string ReferenceDWG
		{
			get
			{
				return this.referenceDWG;
			}
			set
			{
				this.referenceDWG = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("ReplaceTime")]
		public string ReplaceTime
		{
			get
			{
				return this.replaceTime;
			}
			set
			{
				this.replaceTime = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("Revision")]
		public string Revision
		{
			get
			{
				return this.revision;
			}
			set
			{
				this.revision = value;
			}
		}

		[System.Xml.Serialization.XmlAttribute("SingleYearForecastOpt")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string SingleYearForecastOpt
		{
			get
			{
				return this.singleYearForecastOpt;
			}
			set
			{
				this.singleYearForecastOpt = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("SpareAvail")]
		public string SpareAvail
		{
			get
			{
				return this.spareAvail;
			}
			set
			{
				this.spareAvail = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute(null)]
		[System.Xml.Serialization.XmlAttribute("SwitchTime")]
		public string SwitchTime
		{
			get
			{
				return this.switchTime;
			}
			set
			{
				this.switchTime = value;
			}
		}

		/// <summary>
		/// Stored as given. This class never rescales the P and Q values based on it.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("UniformScalePQ")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string UniformScalePQ
		{
			get
			{
				return this.uniformScalePQ;
			}
			set
			{
				this.uniformScalePQ = value;
			}
		}

		/// <summary>
		/// Last mapped attribute. Like the others, null omits it from the XML and an empty string
		/// writes UnitLength="".
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("UnitLength")]
		[System.ComponentModel.DefaultValueAttribute(null)]
		public string UnitLength
		{
			get
			{
				return this.unitLength;
			}
			set
			{
				this.unitLength = value;
			}
		}
	}
}
