/*
 * Holds one device's descriptive data as a flat set of optional text values that XmlSerializer
 * maps to XML attributes named in each XmlAttribute. Every property is a plain string marked
 * DefaultValue(null). An unset property stays null and is left out of the written element. Any
 * non-null text, numeric-looking or not, is written and read back unchanged, with no parsing or
 * range check. The constructor marks each instance as a branch with two pins through fields
 * inherited from BranchElement, and that includes instances XmlSerializer creates while reading.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
	/// <summary>
	/// CSDDevice adds no behaviour beyond storage: each getter returns its field and each setter
	/// assigns it, so a value read from XML comes back out as exactly the attribute text it arrived
	/// with.
	/// </summary>
	public class CSDDevice:BranchElement
	{
		/// <summary>
		/// Backing field for BreakAmp; it starts null, which equals the DefaultValue below, so a
		/// device that never sets it writes no BreakAmp attribute at all.
		/// </summary>
		private string breakAmp;
		[XmlAttribute("BreakAmp"),DefaultValue(null)]
		public string BreakAmp
		{
			get
			{
				return breakAmp;
			}
			set
			{             
				breakAmp= value;
			}
		}
		
		/// <summary>
		/// Kept as text rather than a number, so a value such as "0.05" round-trips as those exact
		/// characters, and nothing here rejects text that is not a number.
		/// </summary>
		private string breakSwitchT;
		[XmlAttribute("BreakSwitchT"),DefaultValue(null)]
		public string BreakSwitchT
		{
			get
			{
				return breakSwitchT;
			}
			set
			{             
				breakSwitchT= value;					
			}
		}

		/// <summary>
		/// The Break* properties are independent fields; setting one neither updates nor checks any
		/// of the others.
		/// </summary>
		private string breakVA;
		[XmlAttribute("BreakVA"),DefaultValue(null)]
		public string BreakVA
		{
			get
			{
				return breakVA;
			}
			set
			{             
				breakVA= value;
			}
		}

		/// <summary>
		/// The string given to XmlAttribute, not the C# property name, is what appears in the XML,
		/// so renaming a property alone keeps existing files readable, while changing the string
		/// stops older files from filling that property.
		/// </summary>
		private string burdenAmp;
		[XmlAttribute("BurdenAmp"),DefaultValue(null)]
		public string BurdenAmp
		{
			get
			{
				return burdenAmp;
			}
			set
			{             
				burdenAmp= value;
			}
		}

		private string burdenOhm;
		[XmlAttribute("BurdenOhm"),DefaultValue(null)]
		public string BurdenOhm
		{
			get
			{
				return burdenOhm;
			}
			set
			{             
				burdenOhm= value;
			}
		}

		/// <summary>
		/// Percent-style values are held as given, for example "85" stays "85"; no conversion to a
		/// fraction or number takes place here.
		/// </summary>
		private string burdenPercentPF;
		[XmlAttribute("BurdenPercentPF"),DefaultValue(null)]
		public string BurdenPercentPF
		{
			get
			{
				return burdenPercentPF;
			}
			set
			{             
				burdenPercentPF= value;
			}
		}

		private string burdenPercentTol;
		[XmlAttribute("BurdenPercentTol"),DefaultValue(null)]
		public string BurdenPercentTol
		{
			get
			{
				return burdenPercentTol;
			}
			set
			{             
				burdenPercentTol= value;
			}
		}

		private string burdenVA;
		[XmlAttribute("BurdenVA"),DefaultValue(null)]
		public string BurdenVA
		{
			get
			{
				return burdenVA;
			}
			set
			{             
				burdenVA= value;
			}
		}

		private string burdenW;
		[XmlAttribute("BurdenW"),DefaultValue(null)]
		public string BurdenW
		{
			get
			{
				return burdenW;
			}
			set
			{             
				burdenW= value;
			}
		}

		/// <summary>
		/// CalcModel is free text here; no list of allowed values is enforced, so any string is
		/// accepted, stored and written back.
		/// </summary>
		private string calcModel;
		[XmlAttribute("CalcModel"),DefaultValue(null)]
		public string CalcModel
		{
			get
			{
				return calcModel;
			}
			set
			{             
				calcModel= value;
			}
		}

		/// <summary>
		/// The field keeps a lower-case first letter while the XML attribute is spelled
		/// CSDDeviceType, as passed to XmlAttribute.
		/// </summary>
		private string cSDDeviceType;
		[XmlAttribute("CSDDeviceType"),DefaultValue(null)]
		public string CSDDeviceType
		{
			get
			{
				return cSDDeviceType;
			}
			set
			{             
				cSDDeviceType= value;
			}
		}

		/// <summary>
		/// Duty and DutyCycle1 further down are separate attributes with separate fields; writing
		/// one leaves the other unchanged.
		/// </summary>
		private string duty;
		[XmlAttribute("Duty"),DefaultValue(null)]
		public string Duty
		{
			get
			{
				return duty;
			}
			set
			{             
				duty= value;
			}
		}

		/// <summary>
		/// The Induct* values, like the Break* ones above, are stored side by side with no relation
		/// enforced between amp, switch time and VA.
		/// </summary>
		private string inductAmp;
		[XmlAttribute("InductAmp"),DefaultValue(null)]
		public string InductAmp
		{
			get
			{
				return inductAmp;
			}
			set
			{             
				inductAmp= value;					
			}
		}

		private string inductSwitchT;
		[XmlAttribute("InductSwitchT"),DefaultValue(null)]
		public string InductSwitchT
		{
			get
			{
				return inductSwitchT;
			}
			set
			{             
				inductSwitchT= value;
			}
		}

		private string inductVA;
		[XmlAttribute("InductVA"),DefaultValue(null)]
		public string InductVA
		{
			get
			{
				return inductVA;
			}
			set
			{             
				inductVA= value;
			}
		}

		private string inrushAmp;
		[XmlAttribute("InrushAmp"),DefaultValue(null)]
		public string InrushAmp
		{
			get
			{
				return inrushAmp;
			}
			set
			{             
				inrushAmp= value;
			}
		}

		/// <summary>
		/// InrushCheck is a string like the rest, so a flag-style value is stored as whatever text
		/// the XML carried, for example "1" or "True", and is not normalised to a bool.
		/// </summary>
		private string inrushCheck;
		[XmlAttribute("InrushCheck"),DefaultValue(null)]
		public string InrushCheck
		{
			get
			{
				return inrushCheck;
			}
			set
			{             
				inrushCheck= value;
			}
		}

		private string inrushOhm;
		[XmlAttribute("InrushOhm"),DefaultValue(null)]
		public string InrushOhm
		{
			get
			{
				return inrushOhm;
			}
			set
			{             
				inrushOhm= value;
			}
		}

		private string inrushPercentPF;
		[XmlAttribute("InrushPercentPF"),DefaultValue(null)]
		public string InrushPercentPF
		{
			get
			{
				return inrushPercentPF;
			}
			set
			{             
				inrushPercentPF= value;
			}
		}

		private string inrushVA;
		[XmlAttribute("InrushVA"),DefaultValue(null)]
		public string InrushVA
		{
			get
			{
				return inrushVA;
			}
			set
			{             
				inrushVA= value;
			}
		}

		private string inrushW;
		[XmlAttribute("InrushW"),DefaultValue(null)]
		public string InrushW
		{
			get
			{
				return inrushW;
			}
			set
			{             
				inrushW= value;
			}
		}

		/// <summary>
		/// MaxT and MinT are not compared with each other; a MinT larger than MaxT is stored and
		/// written as is.
		/// </summary>
		private string maxT;
		[XmlAttribute("MaxT"),DefaultValue(null)]
		public string MaxT
		{
			get
			{
				return maxT;
			}
			set
			{             
				maxT= value;
			}
		}

		private string minT;
		[XmlAttribute("MinT"),DefaultValue(null)]
		public string MinT
		{
			get
			{
				return minT;
			}
			set
			{             
				minT= value;
			}
		}

		/// <summary>
		/// Each delay has a pair of properties, OffDelayBtn with OffTimeDelay and OnDelayBtn with
		/// OnTimeDelay; the pairs are not linked, so a delay time is kept even when its companion
		/// value is null.
		/// </summary>
		private string offDelayBtn;
		[XmlAttribute("OffDelayBtn"),DefaultValue(null)]
		public string OffDelayBtn
		{
			get
			{
				return offDelayBtn;
			}
			set
			{             
				offDelayBtn= value;
			}
		}

		private string offTimeDelay;
		[XmlAttribute("OffTimeDelay"),DefaultValue(null)]
		public string OffTimeDelay
		{
			get
			{
				return offTimeDelay;
			}
			set
			{             
				offTimeDelay= value;
			}
		}

		private string onDelayBtn;
		[XmlAttribute("OnDelayBtn"),DefaultValue(null)]
		public string OnDelayBtn
		{
			get
			{
				return onDelayBtn;
			}
			set
			{             
				onDelayBtn= value;
			}
		}

		private string onTimeDelay;
		[XmlAttribute("OnTimeDelay"),DefaultValue(null)]
		public string OnTimeDelay
		{
			get
			{
				return onTimeDelay;
			}
			set
			{             
				onTimeDelay= value;
			}
		}

		private string radioConstant;
		[XmlAttribute("RadioConstant"),DefaultValue(null)]
		public string RadioConstant
		{
			get
			{
				return radioConstant;
			}
			set
			{             
				radioConstant= value;
			}
		}

		/// <summary>
		/// RatingAmpL and RatingAmpR are two distinct attributes with their own fields; neither is
		/// derived from the other.
		/// </summary>
		private string ratingAmpL;
		[XmlAttribute("RatingAmpL"),DefaultValue(null)]
		public string RatingAmpL
		{
			get
			{
				return ratingAmpL;
			}
			set
			{             
				ratingAmpL= value;
			}
		}

		private string ratingAmpR;
		[XmlAttribute("RatingAmpR"),DefaultValue(null)]
		public string RatingAmpR
		{
			get
			{
				return ratingAmpR;
			}
			set
			{             
				ratingAmpR= value;
			}
		}

		private string ratingMaxV;
		[XmlAttribute("RatingMaxV"),DefaultValue(null)]
		public string RatingMaxV
		{
			get
			{
				return ratingMaxV;
			}
			set
			{             
				ratingMaxV= value;
			}
		}

		/// <summary>
		/// RatingMinV and RatingMaxV, like MinT and MaxT, carry no ordering check.
		/// </summary>
		private string ratingMinV;
		[XmlAttribute("RatingMinV"),DefaultValue(null)]
		public string RatingMinV
		{
			get
			{
				return ratingMinV;
			}
			set
			{             
				ratingMinV= value;
			}
		}

		private string ratingOhm;
		[XmlAttribute("RatingOhm"),DefaultValue(null)]
		public string RatingOhm
		{
			get
			{
				return ratingOhm;
			}
			set
			{             
				ratingOhm= value;
			}
		}

		private string ratingVdo;
		[XmlAttribute("RatingVdo"),DefaultValue(null)]
		public string RatingVdo
		{
			get
			{
				return ratingVdo;
			}
			set
			{             
				ratingVdo= value;
			}
		}

		private string ratingVpu;
		[XmlAttribute("RatingVpu"),DefaultValue(null)]
		public string RatingVpu
		{
			get
			{
				return ratingVpu;
			}
			set
			{             
				ratingVpu= value;
			}
		}

		private string ratingVrate;
		[XmlAttribute("RatingVrate"),DefaultValue(null)]
		public string RatingVrate
		{
			get
			{
				return ratingVrate;
			}
			set
			{             
				ratingVrate= value;
			}
		}

		/// <summary>
		/// InrushDuration belongs with the Inrush* values by name but is an independent attribute
		/// like every other property here.
		/// </summary>
		private string inrushDuration;
		[XmlAttribute("InrushDuration"),DefaultValue(null)]
		public string InrushDuration
		{
			get
			{
				return inrushDuration;
			}
			set
			{             
				inrushDuration= value;
			}
		}

		/// <summary>
		/// In this class LibDataAccessed and LibDataModified are strings, so their attribute text
		/// passes through without any numeric conversion.
		/// </summary>
		private string libDataAccessed;
		[XmlAttribute("LibDataAccessed"),DefaultValue(null)]
		public string LibDataAccessed
		{
			get
			{
				return libDataAccessed;
			}
			set
			{             
				libDataAccessed= value;
			}
		}

		private string libDataModified;
		[XmlAttribute("LibDataModified"),DefaultValue(null)]
		public string LibDataModified
		{
			get
			{
				return libDataModified;
			}
			set
			{             
				libDataModified= value;
			}
		}

		private string libHeaderData;
		[XmlAttribute("LibHeaderData"),DefaultValue(null)]
		public string LibHeaderData
		{
			get
			{
				return libHeaderData;
			}
			set
			{             
				libHeaderData= value;
			}
		}

		/// <summary>
		/// Besides its XML name, EquipmentName carries an Alias attribute holding a spaced form of
		/// the name; nothing in this class reads it, and XmlSerializer ignores attributes it does
		/// not recognise.
		/// </summary>
		private string equipmentName;
		[XmlAttribute("EquipmentName"),DefaultValue(null)]
		[Alias("Equipment Name")]
		public string EquipmentName
		{
			get
			{
				return equipmentName;
			}
			set
			{             
				equipmentName= value;					
			}
		}

		private string dutyCycle1;
		[XmlAttribute("DutyCycle1"),DefaultValue(null)]
		public string DutyCycle1
		{
			get
			{
				return dutyCycle1;
			}
			set
			{             
				dutyCycle1= value;
			}
		}

		private string fromBus;
		/// <summary>
		/// FromBus and ToBus are stored as plain text, not as references, so nothing here checks
		/// that the named buses exist or that they differ.
		/// </summary>
		[XmlAttribute("FromBus"),DefaultValue(null)]
		[Alias("From Bus")]
		public string FromBus
		{
			get
			{
				return fromBus;
			}
			set
			{             
				fromBus= value;
			}
		}

		private string toBus;
		[XmlAttribute("ToBus"),DefaultValue(null)]
		[Alias("To Bus")]
		public string ToBus
		{
			get
			{
				return toBus;
			}
			set
			{             
				toBus= value;
			}
		}

		private string priority;
		[XmlAttribute("Priority"),DefaultValue(null)]
		public string Priority
		{
			get
			{
				return priority;
			}
			set
			{             
				priority= value;
			}
		}

		/// <summary>
		/// CheckedBy and CheckedTime are independent strings; setting one does not stamp or require
		/// the other.
		/// </summary>
		private string checkedBy;
		[XmlAttribute("CheckedBy"),DefaultValue(null)]
		public string CheckedBy
		{
			get
			{
				return checkedBy;
			}
			set
			{             
				checkedBy= value;
			}
		}

		private string checkedTime;
		[XmlAttribute("CheckedTime"),DefaultValue(null)]
		public string CheckedTime
		{
			get
			{
				return checkedTime;
			}
			set
			{             
				checkedTime= value;
			}
		}

		private string dataRevs;
		[XmlAttribute("DataRevs"),DefaultValue(null)]
		public string DataRevs
		{
			get
			{
				return dataRevs;
			}
			set
			{             
				dataRevs= value;
			}
		}

		private string dataType;
		[XmlAttribute("DataType"),DefaultValue(null)]
		public string DataType
		{
			get
			{
				return dataType;
			}
			set
			{             
				dataType= value;
			}
		}

		/// <summary>
		/// Reliability figures such as FailureRate, OutageRate and MTTR are text, so "0.5" and ".5"
		/// are kept as the two different strings they are.
		/// </summary>
		private string failureRate;
		[XmlAttribute("FailureRate"),DefaultValue(null)]
		public string FailureRate
		{
			get
			{
				return failureRate;
			}
			set
			{             
				failureRate= value;
			}
		}

		private string issue;
		[XmlAttribute("Issue"),DefaultValue(null)]
		public string Issue
		{
			get
			{
				return issue;
			}
			set
			{             
				issue= value;
			}
		}

		private string libRating;
		[XmlAttribute("LibRating"),DefaultValue(null)]
		public string LibRating
		{
			get
			{
				return libRating;
			}
			set
			{             
				libRating= value;
			}
		}

		private string libSource;
		[XmlAttribute("LibSource"),DefaultValue(null)]
		public string LibSource
		{
			get
			{
				return libSource;
			}
			set
			{             
				libSource= value;
			}
		}

		private string libType;
		[XmlAttribute("LibType"),DefaultValue(null)]
		public string LibType
		{
			get
			{
				return libType;
			}
			set
			{             
				libType= value;
			}
		}

		private string loadSector;
		[XmlAttribute("LoadSector"),DefaultValue(null)]
		public string LoadSector
		{
			get
			{
				return loadSector;
			}
			set
			{             
				loadSector= value;					
			}
		}

		private string locked;
		[XmlAttribute("Locked"),DefaultValue(null)]
		public string Locked
		{
			get
			{
				return locked;
			}
			set
			{             
				locked= value;
			}
		}

		private string mFRName;
		[XmlAttribute("MFRName"),DefaultValue(null)]
		public string MFRName
		{
			get
			{
				return mFRName;
			}
			set
			{             
				mFRName= value;
			}
		}

		private string mTTR;
		[XmlAttribute("MTTR"),DefaultValue(null)]
		public string MTTR
		{
			get
			{
				return mTTR;
			}
			set
			{             
				mTTR= value;
			}
		}

		/// <summary>
		/// NoOfLoads is a count held as a string; text that is not an integer is accepted and
		/// written back unchanged.
		/// </summary>
		private string noOfLoads;
		[XmlAttribute("NoOfLoads"),DefaultValue(null)]
		public string NoOfLoads
		{
			get
			{
				return noOfLoads;
			}
			set
			{             
				noOfLoads= value;					
			}
		}

		private string oneLineDWG;
		[XmlAttribute("OneLineDWG"),DefaultValue(null)]
		public string OneLineDWG
		{
			get
			{
				return oneLineDWG;
			}
			set
			{             
				oneLineDWG= value;					
			}
		}

		private string outageRate;
		[XmlAttribute("OutageRate"),DefaultValue(null)]
		public string OutageRate
		{
			get
			{
				return outageRate;
			}
			set
			{             
				outageRate= value;
			}
		}

		private string outageTime;
		[XmlAttribute("OutageTime"),DefaultValue(null)]
		public string OutageTime
		{
			get
			{
				return outageTime;
			}
			set
			{             
				outageTime= value;
			}
		}

		private string permFailureRate;
		[XmlAttribute("PermFailureRate"),DefaultValue(null)]
		public string PermFailureRate
		{
			get
			{
				return permFailureRate;
			}
			set
			{             
				permFailureRate= value;
			}
		}

		/// <summary>
		/// PurchasingDate is not parsed as a date, so whatever format the XML used is preserved
		/// exactly on output.
		/// </summary>
		private string purchasingDate;
		[XmlAttribute("PurchasingDate"),DefaultValue(null)]
		public string PurchasingDate
		{
			get
			{
				return purchasingDate;
			}
			set
			{             
				purchasingDate= value;
			}
		}

		private string referenceDWG;
		[XmlAttribute("ReferenceDWG"),DefaultValue(null)]
		public string ReferenceDWG
		{
			get
			{
				return referenceDWG;
			}
			set
			{             
				referenceDWG= value;
			}
		}

		private string replaceTime;
		[XmlAttribute("ReplaceTime"),DefaultValue(null)]
		public string ReplaceTime
		{
			get
			{
				return replaceTime;
			}
			set
			{             
				replaceTime= value;					
			}
		}

		private string revision;
		[XmlAttribute("Revision"),DefaultValue(null)]
		public string Revision
		{
			get
			{
				return revision;
			}
			set
			{             
				revision= value;
			}
		}

		private string spareAvail;
		[XmlAttribute("SpareAvail"),DefaultValue(null)]
		public string SpareAvail
		{
			get
			{
				return spareAvail;
			}
			set
			{             
				spareAvail= value;
			}
		}

		private string switchTime;
		[XmlAttribute("SwitchTime"),DefaultValue(null)]
		public string SwitchTime
		{
			get
			{
				return switchTime;
			}
			set
			{             
				switchTime= value;
			}
		}

		/// <summary>
		/// UnitLength is the last stored attribute; as with the rest, null means absent from the
		/// XML element.
		/// </summary>
		private string unitLength;
		[XmlAttribute("UnitLength"),DefaultValue(null)]
		public string UnitLength
		{
			get
			{
				return unitLength;
			}
			set
			{             
				unitLength= value;
			}
		}


		/// <summary>
		/// XmlSerializer needs a public parameterless constructor, so this constructor runs for
		/// deserialized devices as well, before any attribute setter.
		/// </summary>
		public CSDDevice()
		{
			// Sets the inherited branch marker, so every CSDDevice is treated as a branch element
			// whatever the XML contains.
			isBranch = true;
			// Fixes the inherited pin count at two for every instance; no property of this class
			// changes it afterwards.
			numOfPins = 2;
		}

	}
}
