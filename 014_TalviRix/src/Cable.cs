/*
 * Holds the data for one cable element as a flat set of string properties, which XmlSerializer
 * maps one to one onto XML attributes. Each property reads and writes its own private field, with
 * no parsing, checking or side effect. The constructor gives a new object its starting state: the
 * inherited isBranch is true, numOfPins is 2, DCCable and EquipmentCable hold "0", and every other
 * property is null. XmlSerializer builds the object with that constructor and then calls the
 * setters only for the attributes found in the input, so any absent attribute keeps its
 * constructor value. On output, DefaultValue(null) means a null property writes no attribute.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
	/// <summary>
	/// Cable extends CableBase and overrides nothing shown here. XmlSerializer treats inherited and
	/// declared members as attributes of the same element. Each XmlAttribute name below must
	/// therefore be unique across Cable and CableBase together, or creating a serializer for Cable
	/// throws InvalidOperationException before any file is read.
	/// </summary>
	public class Cable : CableBase
	{	
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to create the object before it
		/// applies attribute values. Removing this constructor, or giving it required parameters,
		/// stops Cable from being deserialized. The base() call runs CableBase's constructor first,
		/// so the assignments below overwrite whatever that constructor put into isBranch and
		/// numOfPins.
		/// </summary>
		public Cable() : base()
        {
            // isBranch and numOfPins are not declared in this class, so they come from CableBase.
            // Setting them here means every Cable starts flagged as a branch with numOfPins equal
            // to 2. This holds whether the object is made in code or by the serializer, until a
            // later assignment changes the values.
            isBranch = true;
            numOfPins = 2;
            // DefaultValue(null) on DCCable assigns nothing; only this line gives the field a
            // starting value. "0" is not equal to the declared default of null. So a new Cable
            // saved without edits still writes DCCable="0", and an input element with no DCCable
            // attribute reads back as "0" rather than null.
            dCCable = "0";
            // EquipmentCable follows the same rules as DCCable, so a fresh Cable writes
            // EquipmentCable="0". Only setting the property to null removes the attribute from the
            // output. Setting it to an empty string still writes EquipmentCable="", because ""
            // does not equal the null default, and reading that back gives "" rather than null.
            equipmentCable = "0";
        }

		#region Properties

		/// <summary>
		/// Like every backing field in this region, basekV has no initializer and stays null until
		/// the setter runs. The voltage-unit attribute only attaches the text "kV" to the property.
		/// The setter stores whatever string arrives, so "13.8", "13,8" and "13800" are each kept
		/// exactly as given, with no conversion or range check.
		/// </summary>
		private string basekV;
		[NorritixVoltageUnit("kV")]
		[XmlAttribute("BasekV")]
        [DefaultValue(null)]
		public string BasekV
		{
			get { return basekV; }
			set
			{
				// Setters in this class run during deserialization as well as from code. Any logic
				// added to one would also run while a file is read, possibly before other
				// attributes have been applied. Today each setter only assigns its field, so the
				// order in which attributes are read does not matter.
				basekV = value;
			}
		}
		
		/// <summary>
		/// The Alias text "Allowable Ampacity" and the XML name "AmpacityAllowable" are
		/// independent. Editing the alias leaves saved files readable, but editing the XmlAttribute
		/// string changes the name that is written and looked for. XmlSerializer ignores unknown
		/// attributes unless an UnknownAttribute handler is attached, so files using the old name
		/// would load with this property left null and no error.
		/// </summary>
		private string ampacityAllowable;
		[DefaultValue(null)]
		[XmlAttribute("AmpacityAllowable")]
        [Alias("Allowable Ampacity")]
        [NorritixCurrentUnit("A")]
		public string AmpacityAllowable
		{
			get { return ampacityAllowable; }
			set
			{
				ampacityAllowable = value;
			}
		}
		
		private string equipmentCable;
		[XmlAttribute("EquipmentCable")]
		[DefaultValue(null)]
		public string EquipmentCable
		{
			get { return equipmentCable; }
			set
			{
				equipmentCable = value;
			}
		}
		
		/// <summary>
		/// ParentType, ParentIID, ParentID, ParentGUID and ParentExtRef are five independent
		/// strings spread through the class. Nothing here checks that they agree with each other.
		/// Changing one leaves the other four exactly as they were.
		/// </summary>
		private string parentType;
		[XmlAttribute("ParentType")]
		[DefaultValue(null)]
		public string ParentType
		{
			get { return parentType; }
			set
			{
				parentType = value;
			}
		}
		
		private string parentIID;
		[DefaultValue(null)]
		[XmlAttribute("ParentIID")]
		public string ParentIID
		{
			get { return parentIID; }
			set
			{
				parentIID = value;
			}
		}
		
		/// <summary>
		/// The property is named ParentID, but its XML attribute is "ParentName". Code or tools
		/// searching saved files for a ParentID attribute will not find this value. Renaming the C#
		/// property does not change the file format; changing the string in XmlAttribute does.
		/// </summary>
		private string parentID;
		[XmlAttribute("ParentName")]
		[DefaultValue(null)]
		public string ParentID
		{
			get { return parentID; }
			set
			{
				parentID = value;
			}
		}
		
		private string dCCable;
		[XmlAttribute("DCCable")]
		[DefaultValue(null)]
		public string DCCable
		{
			get { return dCCable; }
			set
			{
				dCCable = value;
			}
		}
		
		/// <summary>
		/// AllowedTouchVoltage carries no voltage-unit attribute, unlike BasekV, so nothing on the
		/// property records what unit its text is in. Its value is stored unconverted and
		/// unchecked, like every other property here.
		/// </summary>
		private string allowedTouchVoltage;
		[DefaultValue(null)]
		[XmlAttribute("AllowedTouchVoltage")]
		public string AllowedTouchVoltage
		{
			get { return allowedTouchVoltage; }
			set
			{
				allowedTouchVoltage = value;
			}
		}
		
		/// <summary>
		/// AllowableAmpOpt has an alias but no current-unit attribute. In this group only
		/// AmpacityAllowable, AmpacityBase, AmpacityDerated and AmpacityUserDef are tagged with
		/// "A".
		/// </summary>
		private string allowableAmpOpt;
        [Alias("Allowable Amp Opt")]
		[DefaultValue(null)]
		[XmlAttribute("AllowableAmpOpt")]
		public string AllowableAmpOpt
		{
			get { return allowableAmpOpt; }
			set
			{
				allowableAmpOpt = value;
			}
		}
		
		/// <summary>
		/// AmpacityBase, AmpacityDerated and AmpacityUserDef are stored side by side with no link
		/// between them. For example, setting AmpacityBase to "400" leaves AmpacityDerated at
		/// whatever it held, which is null on a fresh object. No property here decides which of the
		/// three applies.
		/// </summary>
		private string ampacityBase;
        [Alias("Base Ampacity")]
        [NorritixCurrentUnit("A")]
		[XmlAttribute("AmpacityBase")]
		[DefaultValue(null)]
		public string AmpacityBase
		{
			get { return ampacityBase; }
			set
			{
				ampacityBase = value;
			}
		}
		
		private string ampacityDerated;
		[XmlAttribute("AmpacityDerated")]
        [Alias("Derated Ampacity")]
        [NorritixCurrentUnit("A")]
		[DefaultValue(null)]
		public string AmpacityDerated
		{
			get { return ampacityDerated; }
			set
			{
				ampacityDerated = value;
			}
		}
		
		private string ampacityUserDef;
        [NorritixCurrentUnit("A")]
        [Alias("User Defined Ampacity")]
		[XmlAttribute("AmpacityUserDef")]
		[DefaultValue(null)]
		public string AmpacityUserDef
		{
			get { return ampacityUserDef; }
			set
			{
				ampacityUserDef = value;
			}
		}
		
		/// <summary>
		/// AmpacityUGS sits with the ampacity properties but has neither an alias nor a
		/// current-unit attribute. It is also not tied to UGSFixedCurrent or UGSFixedSize further
		/// down; each of the three is set and read on its own.
		/// </summary>
		private string ampacityUGS;
        [DefaultValue(null)]
		[XmlAttribute("AmpacityUGS")]
		public string AmpacityUGS
		{
			get { return ampacityUGS; }
			set
			{
				ampacityUGS = value;
			}
		}
		
		private string application;
		[XmlAttribute("Application")]
		[DefaultValue(null)]
		public string Application
		{
			get { return application; }
			set
			{
				application = value;
			}
		}
		
		/// <summary>
		/// The eight Armor properties (Armor, ArmorCableFixed, ArmorCurrentValue,
		/// ArmorEndConnection, ArmorR, ArmorThickness, ArmorType, ArmorX) are flat attributes
		/// rather than a nested object. As a result, one cable holds at most one set of armor
		/// values. IncludeArmorZ, further down, is a separate string that none of these setters
		/// reads.
		/// </summary>
		private string armor;
		[DefaultValue(null)]
		[XmlAttribute("Armor")]
		public string Armor
		{
			get { return armor; }
			set
			{
				armor = value;
			}
		}
		
		private string armorCableFixed;
		[XmlAttribute("ArmorCableFixed")]
		[DefaultValue(null)]
		public string ArmorCableFixed
		{
			get { return armorCableFixed; }
			set
			{
				armorCableFixed = value;
			}
		}
		
		private string armorCurrentValue;
		[DefaultValue(null)]
		[XmlAttribute("ArmorCurrentValue")]
		public string ArmorCurrentValue
		{
			get { return armorCurrentValue; }
			set
			{
				armorCurrentValue = value;
			}
		}
		
		private string armorEndConnection;
		[DefaultValue(null)]
		[XmlAttribute("ArmorEndConnection")]
		public string ArmorEndConnection
		{
			get { return armorEndConnection; }
			set
			{
				armorEndConnection = value;
			}
		}
		
		/// <summary>
		/// ArmorR, and ArmorX below, have no impedance-unit attribute, unlike the RCalc, RLib,
		/// XCalc and XLib properties tagged "Ohm". The stored text therefore has no unit recorded
		/// anywhere on the property.
		/// </summary>
		private string armorR;
		[XmlAttribute("ArmorR")]
		[DefaultValue(null)]
		public string ArmorR
		{
			get { return armorR; }
			set
			{
				armorR = value;
			}
		}
		
		private string armorThickness;
		[XmlAttribute("ArmorThickness")]
		[DefaultValue(null)]
		public string ArmorThickness
		{
			get { return armorThickness; }
			set
			{
				armorThickness = value;
			}
		}
		
		private string armorType;
		[DefaultValue(null)]
		[XmlAttribute("ArmorType")]
		public string ArmorType
		{
			get { return armorType; }
			set
			{
				armorType = value;
			}
		}
		
		private string armorX;
		[DefaultValue(null)]
		[XmlAttribute("ArmorX")]
		public string ArmorX
		{
			get { return armorX; }
			set
			{
				armorX = value;
			}
		}
		
		/// <summary>
		/// AuxCableBunched and AuxCableFixed come just before two blocks that reuse suffixes from
		/// the Neutral and Protective blocks later in the class, such as CableAccess, CabSize,
		/// ConductorNum, ConductorType, Insulation and the LibData pair. Nothing copies values
		/// between an Aux block and its counterpart.
		/// </summary>
		private string auxCableBunched;
		[XmlAttribute("AuxCableBunched")]
		[DefaultValue(null)]
		public string AuxCableBunched
		{
			get { return auxCableBunched; }
			set
			{
				auxCableBunched = value;
			}
		}
		
		private string auxCableFixed;
		[XmlAttribute("AuxCableFixed")]
		[DefaultValue(null)]
		public string AuxCableFixed
		{
			get { return auxCableFixed; }
			set
			{
				auxCableFixed = value;
			}
		}
		
		/// <summary>
		/// Setting AuxNeutral or any AuxNeutral property never touches Neutral or its properties,
		/// and the reverse also holds. Each block is written to and read from its own set of XML
		/// attributes.
		/// </summary>
		private string auxNeutral;
		[DefaultValue(null)]
		[XmlAttribute("AuxNeutral")]
		public string AuxNeutral
		{
			get { return auxNeutral; }
			set
			{
				auxNeutral = value;
			}
		}
		
		private string auxNeutralCableAccess;
		[XmlAttribute("AuxNeutralCableAccess")]
		[DefaultValue(null)]
		public string AuxNeutralCableAccess
		{
			get { return auxNeutralCableAccess; }
			set
			{
				auxNeutralCableAccess = value;
			}
		}
		
		/// <summary>
		/// AuxNeutralCabSize is plain text with no unit attribute and no link to CabSize. A value
		/// such as "95" is stored and written back unchanged.
		/// </summary>
		private string auxNeutralCabSize;
		[XmlAttribute("AuxNeutralCabSize")]
		[DefaultValue(null)]
		public string AuxNeutralCabSize
		{
			get { return auxNeutralCabSize; }
			set
			{
				auxNeutralCabSize = value;
			}
		}
		
		/// <summary>
		/// AuxNeutralConductorNum holds a count as text. "2", "02" and "2.0" are all accepted and
		/// round-trip exactly as given. Zero or negative text is not rejected.
		/// </summary>
		private string auxNeutralConductorNum;
		[XmlAttribute("AuxNeutralConductorNum")]
		[DefaultValue(null)]
		public string AuxNeutralConductorNum
		{
			get { return auxNeutralConductorNum; }
			set
			{
				auxNeutralConductorNum = value;
			}
		}
		
		private string auxNeutralConductorType;
		[DefaultValue(null)]
		[XmlAttribute("AuxNeutralConductorType")]
		public string AuxNeutralConductorType
		{
			get { return auxNeutralConductorType; }
			set
			{
				auxNeutralConductorType = value;
			}
		}
		
		private string auxNeutralInsulation;
		[XmlAttribute("AuxNeutralInsulation")]
		[DefaultValue(null)]
		public string AuxNeutralInsulation
		{
			get { return auxNeutralInsulation; }
			set
			{
				auxNeutralInsulation = value;
			}
		}
		
		/// <summary>
		/// AuxNeutralLibDataAccessed and AuxNeutralLibDataModified are plain strings. XmlSerializer
		/// does no boolean or date parsing for string properties, so "True" and "1" both round-trip
		/// unchanged and are not treated as equal by anything in this class.
		/// </summary>
		private string auxNeutralLibDataAccessed;
		[DefaultValue(null)]
		[XmlAttribute("AuxNeutralLibDataAccessed")]
		public string AuxNeutralLibDataAccessed
		{
			get { return auxNeutralLibDataAccessed; }
			set
			{
				auxNeutralLibDataAccessed = value;
			}
		}
		
		private string auxNeutralLibDataModified;
		[DefaultValue(null)]
		[XmlAttribute("AuxNeutralLibDataModified")]
		public string AuxNeutralLibDataModified
		{
			get { return auxNeutralLibDataModified; }
			set
			{
				auxNeutralLibDataModified = value;
			}
		}
		
		/// <summary>
		/// AuxNeutralR and AuxNeutralX carry no impedance-unit attribute. The class pairs them only
		/// by name and never combines them into one value.
		/// </summary>
		private string auxNeutralR;
		[DefaultValue(null)]
		[XmlAttribute("AuxNeutralR")]
		public string AuxNeutralR
		{
			get { return auxNeutralR; }
			set
			{
				auxNeutralR = value;
			}
		}
		
		private string auxNeutralX;
		[XmlAttribute("AuxNeutralX")]
		[DefaultValue(null)]
		public string AuxNeutralX
		{
			get { return auxNeutralX; }
			set
			{
				auxNeutralX = value;
			}
		}
		
		/// <summary>
		/// Attribute names in this block must be matched exactly as written, for example
		/// "AuxProtectivCabSize" and "AuxProtectiveInsulation". XmlSerializer compares attribute
		/// names as case-sensitive text. An input attribute spelled any other way is ignored, and
		/// the property stays null.
		/// </summary>
		private string auxProtectivCableAccess;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectivCableAccess")]
		public string AuxProtectivCableAccess
		{
			get { return auxProtectivCableAccess; }
			set
			{
				auxProtectivCableAccess = value;
			}
		}
		
		private string auxProtectivCabSize;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectivCabSize")]
		public string AuxProtectivCabSize
		{
			get { return auxProtectivCabSize; }
			set
			{
				auxProtectivCabSize = value;
			}
		}
		
		private string auxProtective;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtective")]
		public string AuxProtective
		{
			get { return auxProtective; }
			set
			{
				auxProtective = value;
			}
		}
		
		private string auxProtectiveConductorNum;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectiveConductorNum")]
		public string AuxProtectiveConductorNum
		{
			get { return auxProtectiveConductorNum; }
			set
			{
				auxProtectiveConductorNum = value;
			}
		}
		
		private string auxProtectiveConductorType;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectiveConductorType")]
		public string AuxProtectiveConductorType
		{
			get { return auxProtectiveConductorType; }
			set
			{
				auxProtectiveConductorType = value;
			}
		}
		
		private string auxProtectiveInsulation;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectiveInsulation")]
		public string AuxProtectiveInsulation
		{
			get { return auxProtectiveInsulation; }
			set
			{
				auxProtectiveInsulation = value;
			}
		}
		
		/// <summary>
		/// AuxProtectiveR and AuxProtectiveX have no counterparts named ProtectiveR and
		/// ProtectiveX. The Protective block instead uses ProtectiveGroundingR and
		/// ProtectiveGroundingX, so code that walks both blocks by suffix must account for this.
		/// </summary>
		private string auxProtectiveR;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectiveR")]
		public string AuxProtectiveR
		{
			get { return auxProtectiveR; }
			set
			{
				auxProtectiveR = value;
			}
		}
		
		private string auxProtectiveX;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectiveX")]
		public string AuxProtectiveX
		{
			get { return auxProtectiveX; }
			set
			{
				auxProtectiveX = value;
			}
		}
		
		private string auxProtectivLibDataAccessed;
		[XmlAttribute("AuxProtectivLibDataAccessed")]
		[DefaultValue(null)]
		public string AuxProtectivLibDataAccessed
		{
			get { return auxProtectivLibDataAccessed; }
			set
			{
				auxProtectivLibDataAccessed = value;
			}
		}
		
		private string auxProtectivLibDataModified;
		[DefaultValue(null)]
		[XmlAttribute("AuxProtectivLibDataModified")]
		public string AuxProtectivLibDataModified
		{
			get { return auxProtectivLibDataModified; }
			set
			{
				auxProtectivLibDataModified = value;
			}
		}
		
		/// <summary>
		/// AxialSpacingD has no unit attribute and no link to SpacingOpt or MaintainedSpacing. It
		/// keeps whatever text was last assigned.
		/// </summary>
		private string axialSpacingD;
		[DefaultValue(null)]
		[XmlAttribute("AxialSpacingD")]
		public string AxialSpacingD
		{
			get { return axialSpacingD; }
			set
			{
				axialSpacingD = value;
			}
		}
		
		/// <summary>
		/// BaseAGConduit, BaseAGTrays, BaseUGBurried and BaseUGDuct are four separate strings, and
		/// no property here selects among them. A caller reads whichever one it needs directly.
		/// Assigning one does not clear the others.
		/// </summary>
		private string baseAGConduit;
		[XmlAttribute("BaseAGConduit")]
		[DefaultValue(null)]
		public string BaseAGConduit
		{
			get { return baseAGConduit; }
			set
			{
				baseAGConduit = value;
			}
		}
		
		private string baseAGTrays;
		[XmlAttribute("BaseAGTrays")]
		[DefaultValue(null)]
		public string BaseAGTrays
		{
			get { return baseAGTrays; }
			set
			{
				baseAGTrays = value;
			}
		}
		
		private string baseUGBurried;
		[XmlAttribute("BaseUGBurried")]
		[DefaultValue(null)]
		public string BaseUGBurried
		{
			get { return baseUGBurried; }
			set
			{
				baseUGBurried = value;
			}
		}
		
		private string baseUGDuct;
		[DefaultValue(null)]
		[XmlAttribute("BaseUGDuct")]
		public string BaseUGDuct
		{
			get { return baseUGDuct; }
			set
			{
				baseUGDuct = value;
			}
		}
		
		/// <summary>
		/// BaseTemp is the only property in the class tagged with the temperature-unit attribute
		/// ("C"). MaxTempValue, MinTempValue and the UserInitialTemp and UserFinalTemp properties
		/// have none, so the "C" label belongs to this value alone.
		/// </summary>
		private string baseTemp;
		[NorritixTemperatureUnit("C")]
		[XmlAttribute("BaseTemp")]
		[DefaultValue(null)]
        [Alias("Impedance - Base Temperature")]
        public string BaseTemp
		{
			get { return baseTemp; }
			set
			{
				baseTemp = value;
			}
		}
		
		/// <summary>
		/// BoolFieldsCable is a single string, not a set of booleans. This class does not split or
		/// decode it. Any structure inside the text is defined only by the code that writes and
		/// reads it.
		/// </summary>
		private string boolFieldsCable;
		[DefaultValue(null)]
		[XmlAttribute("BoolFieldsCable")]
		public string BoolFieldsCable
		{
			get { return boolFieldsCable; }
			set
			{
				boolFieldsCable = value;
			}
		}
		
		private string bottomCover;
		[DefaultValue(null)]
		[XmlAttribute("BottomCover")]
		public string BottomCover
		{
			get { return bottomCover; }
			set
			{
				bottomCover = value;
			}
		}
		
		/// <summary>
		/// BS3036Fuse, BS7671_17SubType, BS7671SubType, BSLayout, DeviceBritishStandard and the
		/// other standard-named properties further down are all stored independently. Setting
		/// CalcStandard or PlotStandard does not clear, check or select any of them.
		/// </summary>
		private string bS3036Fuse;
		[DefaultValue(null)]
		[XmlAttribute("BS3036Fuse")]
		public string BS3036Fuse
		{
			get { return bS3036Fuse; }
			set
			{
				bS3036Fuse = value;
			}
		}
		
		/// <summary>
		/// The underscore in BS7671_17SubType is part of both the C# name and the XML attribute
		/// name. Input must use the same text to reach this property.
		/// </summary>
		private string bS7671_17SubType;
		[XmlAttribute("BS7671_17SubType")]
		[DefaultValue(null)]
		public string BS7671_17SubType
		{
			get { return bS7671_17SubType; }
			set
			{
				bS7671_17SubType = value;
			}
		}
		
		private string bS7671SubType;
		[XmlAttribute("BS7671SubType")]
		[DefaultValue(null)]
		public string BS7671SubType
		{
			get { return bS7671SubType; }
			set
			{
				bS7671SubType = value;
			}
		}
		
		private string bSLayout;
		[XmlAttribute("BSLayout")]
		[DefaultValue(null)]
		public string BSLayout
		{
			get { return bSLayout; }
			set
			{
				bSLayout = value;
			}
		}
		
		/// <summary>
		/// CableLoading, CableSizing and SizingFlag are three unrelated strings as far as this
		/// class goes. Setting one has no effect on the others or on LoadingAmp.
		/// </summary>
		private string cableLoading;
		[DefaultValue(null)]
		[XmlAttribute("CableLoading")]
		public string CableLoading
		{
			get { return cableLoading; }
			set
			{
				cableLoading = value;
			}
		}
		
		/// <summary>
		/// CableODValue (alias "Cable Outer Diameter") and CondODValue (alias "Conductor Outer
		/// Diameter") carry no length-unit attribute. Their text is kept exactly as supplied.
		/// </summary>
		private string cableODValue;
        [Alias("Cable Outer Diameter")]
		[XmlAttribute("CableODValue")]
		[DefaultValue(null)]
		public string CableODValue
		{
			get { return cableODValue; }
			set
			{
				cableODValue = value;
			}
		}
		
		private string cableSizing;
		[DefaultValue(null)]
		[XmlAttribute("CableSizing")]
		public string CableSizing
		{
			get { return cableSizing; }
			set
			{
				cableSizing = value;
			}
		}
		
		/// <summary>
		/// CableType has the alias "Cable Type" but no list of allowed values. Any string,
		/// including an empty one, is accepted and written back.
		/// </summary>
		private string cableType;
		[XmlAttribute("CableType")]
        [Alias("Cable Type")]
		[DefaultValue(null)]
		public string CableType
		{
			get { return cableType; }
			set
			{
				cableType = value;
			}
		}
		
		/// <summary>
		/// The Calc short-circuit properties are matched by User properties with the same suffixes
		/// further down: 3PhkA_Min, LGkA, LGkA_Max, LLGkA, LLGkA_Max, LLkA, LLkA_Max and XOverR.
		/// CalcSCkA has no User counterpart. Both sets are kept, and nothing here picks between a
		/// Calc and a User value.
		/// </summary>
		private string calc3PhkA_Min;
		[DefaultValue(null)]
		[XmlAttribute("Calc3PhkA_Min")]
		public string Calc3PhkA_Min
		{
			get { return calc3PhkA_Min; }
			set
			{
				calc3PhkA_Min = value;
			}
		}
		
		private string calcLGkA;
		[DefaultValue(null)]
		[XmlAttribute("CalcLGkA")]
		public string CalcLGkA
		{
			get { return calcLGkA; }
			set
			{
				calcLGkA = value;
			}
		}
		
		private string calcLGkA_Max;
		[XmlAttribute("CalcLGkA_Max")]
		[DefaultValue(null)]
		public string CalcLGkA_Max
		{
			get { return calcLGkA_Max; }
			set
			{
				calcLGkA_Max = value;
			}
		}
		
		private string calcLLGkA;
		[XmlAttribute("CalcLLGkA")]
		[DefaultValue(null)]
		public string CalcLLGkA
		{
			get { return calcLLGkA; }
			set
			{
				calcLLGkA = value;
			}
		}
		
		private string calcLLGkA_Max;
		[XmlAttribute("CalcLLGkA_Max")]
		[DefaultValue(null)]
		public string CalcLLGkA_Max
		{
			get { return calcLLGkA_Max; }
			set
			{
				calcLLGkA_Max = value;
			}
		}
		
		private string calcLLkA;
		[DefaultValue(null)]
		[XmlAttribute("CalcLLkA")]
		public string CalcLLkA
		{
			get { return calcLLkA; }
			set
			{
				calcLLkA = value;
			}
		}
		
		private string calcLLkA_Max;
		[XmlAttribute("CalcLLkA_Max")]
		[DefaultValue(null)]
		public string CalcLLkA_Max
		{
			get { return calcLLkA_Max; }
			set
			{
				calcLLkA_Max = value;
			}
		}
		
		/// <summary>
		/// CalcSCkA, SCkA and PinSCkA are three separate attributes. Assigning one leaves the other
		/// two unchanged.
		/// </summary>
		private string calcSCkA;
		[DefaultValue(null)]
		[XmlAttribute("CalcSCkA")]
		public string CalcSCkA
		{
			get { return calcSCkA; }
			set
			{
				calcSCkA = value;
			}
		}
		
		/// <summary>
		/// CalcStandard and PlotStandard are separate strings. Setting one does not copy its value
		/// into the other.
		/// </summary>
		private string calcStandard;
		[XmlAttribute("CalcStandard")]
		[DefaultValue(null)]
		public string CalcStandard
		{
			get { return calcStandard; }
			set
			{
				calcStandard = value;
			}
		}
		
		/// <summary>
		/// CalcXOverR and UserXOverR are stored independently as text. A ratio such as "10" is kept
		/// as written and never parsed.
		/// </summary>
		private string calcXOverR;
		[XmlAttribute("CalcXOverR")]
		[DefaultValue(null)]
		public string CalcXOverR
		{
			get { return calcXOverR; }
			set
			{
				calcXOverR = value;
			}
		}
		
		private string cfFactor;
		[XmlAttribute("CfFactor")]
		[DefaultValue(null)]
		public string CfFactor
		{
			get { return cfFactor; }
			set
			{
				cfFactor = value;
			}
		}
		
		private string circuitClearance;
		[XmlAttribute("CircuitClearance")]
		[DefaultValue(null)]
		public string CircuitClearance
		{
			get { return circuitClearance; }
			set
			{
				circuitClearance = value;
			}
		}
		
		/// <summary>
		/// Coating, FireStop and FireWrap each have the same six-property shape: the base value
		/// plus ACF, Config, LibAccessed, Manufacturer and Material. The three groups share no
		/// storage, so a change to one group's Manufacturer does not reach the others.
		/// </summary>
		private string coating;
		[XmlAttribute("Coating")]
		[DefaultValue(null)]
		public string Coating
		{
			get { return coating; }
			set
			{
				coating = value;
			}
		}
		
		private string coatingACF;
		[DefaultValue(null)]
		[XmlAttribute("CoatingACF")]
		public string CoatingACF
		{
			get { return coatingACF; }
			set
			{
				coatingACF = value;
			}
		}
		
		private string coatingConfig;
		[XmlAttribute("CoatingConfig")]
		[DefaultValue(null)]
		public string CoatingConfig
		{
			get { return coatingConfig; }
			set
			{
				coatingConfig = value;
			}
		}
		
		private string coatingLibAccessed;
		[DefaultValue(null)]
		[XmlAttribute("CoatingLibAccessed")]
		public string CoatingLibAccessed
		{
			get { return coatingLibAccessed; }
			set
			{
				coatingLibAccessed = value;
			}
		}
		
		/// <summary>
		/// CoatingManufacturer is free text. Two values that differ only in case or spacing are
		/// stored as two different strings.
		/// </summary>
		private string coatingManufacturer;
		[XmlAttribute("CoatingManufacturer")]
		[DefaultValue(null)]
		public string CoatingManufacturer
		{
			get { return coatingManufacturer; }
			set
			{
				coatingManufacturer = value;
			}
		}
		
		private string coatingMaterial;
		[XmlAttribute("CoatingMaterial")]
		[DefaultValue(null)]
		public string CoatingMaterial
		{
			get { return coatingMaterial; }
			set
			{
				coatingMaterial = value;
			}
		}
		
		private string condODValue;
        [Alias("Conductor Outer Diameter")]
		[XmlAttribute("CondODValue")]
		[DefaultValue(null)]
		public string CondODValue
		{
			get { return condODValue; }
			set
			{
				condODValue = value;
			}
		}
		
		/// <summary>
		/// ConductorsPerLocation, CondPerCable, PhaseValue and PlotConductorsPerPhase are separate
		/// count strings. Nothing keeps them equal. For example, PhaseValue "2" with
		/// PlotConductorsPerPhase "1" is stored as given.
		/// </summary>
		private string conductorsPerLocation;
		[XmlAttribute("ConductorsPerLocation")]
		[DefaultValue(null)]
		public string ConductorsPerLocation
		{
			get { return conductorsPerLocation; }
			set
			{
				conductorsPerLocation = value;
			}
		}
		
		/// <summary>
		/// ConduitSize and ConduitSizeUnit must be read together to interpret a size. The class
		/// never combines them. Changing ConduitSizeUnit does not rescale the ConduitSize text.
		/// </summary>
		private string conduitSize;
		[DefaultValue(null)]
		[XmlAttribute("ConduitSize")]
		public string ConduitSize
		{
			get { return conduitSize; }
			set
			{
				conduitSize = value;
			}
		}
		
		private string conduitSizeUnit;
		[XmlAttribute("ConduitSizeUnit")]
		[DefaultValue(null)]
		public string ConduitSizeUnit
		{
			get { return conduitSizeUnit; }
			set
			{
				conduitSizeUnit = value;
			}
		}
		
		/// <summary>
		/// ConduitType, HasConduit and NumberOfConduit do not depend on one another. A cable can
		/// hold a ConduitType while HasConduit is null or any other text.
		/// </summary>
		private string conduitType;
		[DefaultValue(null)]
		[XmlAttribute("ConduitType")]
		public string ConduitType
		{
			get { return conduitType; }
			set
			{
				conduitType = value;
			}
		}
		
		private string cumulativeEffect;
		[XmlAttribute("CumulativeEffect")]
		[DefaultValue(null)]
		public string CumulativeEffect
		{
			get { return cumulativeEffect; }
			set
			{
				cumulativeEffect = value;
			}
		}
		
		/// <summary>
		/// Current0 is declared here, while Current1 through Current19 come near the end of the
		/// class. Together they are twenty separate attributes, not an array. Nothing stores how
		/// many slots are in use, so an unused slot is simply null and writes no attribute.
		/// </summary>
		private string current0;
		[DefaultValue(null)]
		[XmlAttribute("Current0")]
		public string Current0
		{
			get { return current0; }
			set
			{
				current0 = value;
			}
		}
		
		/// <summary>
		/// DesignMF and ProjectionMF are independent strings. The class applies neither value to
		/// any other property.
		/// </summary>
		private string designMF;
		[XmlAttribute("DesignMF")]
		[DefaultValue(null)]
		public string DesignMF
		{
			get { return designMF; }
			set
			{
				designMF = value;
			}
		}
		
		/// <summary>
		/// DeviceBritishStandard is stored as given and is not compared against the BS-named
		/// subtype properties.
		/// </summary>
		private string deviceBritishStandard;
		[DefaultValue(null)]
		[XmlAttribute("DeviceBritishStandard")]
		public string DeviceBritishStandard
		{
			get { return deviceBritishStandard; }
			set
			{
				deviceBritishStandard = value;
			}
		}
		
		/// <summary>
		/// DynLinkToLib is never consulted by any setter. The Lib properties, for example
		/// RLibPosValue, accept assignments whatever DynLinkToLib holds.
		/// </summary>
		private string dynLinkToLib;
		[XmlAttribute("DynLinkToLib")]
		[DefaultValue(null)]
		public string DynLinkToLib
		{
			get { return dynLinkToLib; }
			set
			{
				dynLinkToLib = value;
			}
		}
		
		/// <summary>
		/// EN50122 and EN50122Voltage are two plain strings. Neither is derived from the other, and
		/// EN50122Voltage has no voltage-unit attribute.
		/// </summary>
		private string eN50122;
        [DefaultValue(null)]
		[XmlAttribute("EN50122")]
		public string EN50122
		{
			get { return eN50122; }
			set
			{
				eN50122 = value;
			}
		}
		
		private string eN50122Voltage;
		[XmlAttribute("EN50122Voltage")]
		[DefaultValue(null)]
		public string EN50122Voltage
		{
			get { return eN50122Voltage; }
			set
			{
				eN50122Voltage = value;
			}
		}
		
		/// <summary>
		/// EndConnection (alias "Sheath / Shield End Connection") and ArmorEndConnection are
		/// different attributes. Setting one leaves the other unchanged.
		/// </summary>
		private string endConnection;
        [Alias("Sheath / Shield End Connection")]
		[XmlAttribute("EndConnection")]
		[DefaultValue(null)]
		public string EndConnection
		{
			get { return endConnection; }
			set
			{
				endConnection = value;
			}
		}
		
		/// <summary>
		/// EquipID has the alias "Equipment ID" and maps to the XML name "EquipID". The class does
		/// not check it for uniqueness, so two Cable objects can hold the same value.
		/// </summary>
		private string equipID;
        [Alias("Equipment ID")]
		[XmlAttribute("EquipID")]
		[DefaultValue(null)]
		public string EquipID
		{
			get { return equipID; }
			set
			{
				equipID = value;
			}
		}
		
		private string equipmentType;
		[XmlAttribute("EquipmentType")]
		[DefaultValue(null)]
		public string EquipmentType
		{
			get { return equipmentType; }
			set
			{
				equipmentType = value;
			}
		}
		
		/// <summary>
		/// ExcludeSecondEarthFault is text, not a bool. "true", "True" and "1" are each kept as
		/// written.
		/// </summary>
		private string excludeSecondEarthFault;
		[XmlAttribute("ExcludeSecondEarthFault")]
		[DefaultValue(null)]
		public string ExcludeSecondEarthFault
		{
			get { return excludeSecondEarthFault; }
			set
			{
				excludeSecondEarthFault = value;
			}
		}
		
		private string factorkOpt;
		[DefaultValue(null)]
		[XmlAttribute("FactorkOpt")]
		public string FactorkOpt
		{
			get { return factorkOpt; }
			set
			{
				factorkOpt = value;
			}
		}
		
		/// <summary>
		/// The alias for FactorkOptAux is "FactorKOptAux", which differs from the property and XML
		/// name only in the case of one letter. A lookup by alias and a lookup by XML name must
		/// therefore use different spellings.
		/// </summary>
		private string factorkOptAux;
        [Alias("FactorKOptAux")]
		[XmlAttribute("FactorkOptAux")]
		[DefaultValue(null)]
		public string FactorkOptAux
		{
			get { return factorkOptAux; }
			set
			{
				factorkOptAux = value;
			}
		}
		
		/// <summary>
		/// FillPercentage is not normalised. "40" and "0.4" are both stored exactly as given, and
		/// the class attaches no meaning to either form.
		/// </summary>
		private string fillPercentage;
		[XmlAttribute("FillPercentage")]
		[DefaultValue(null)]
		public string FillPercentage
		{
			get { return fillPercentage; }
			set
			{
				fillPercentage = value;
			}
		}
		
		/// <summary>
		/// FireStop mirrors the Coating group's six-property layout. Its attributes are read and
		/// written independently of Coating and FireWrap.
		/// </summary>
		private string fireStop;
		[DefaultValue(null)]
		[XmlAttribute("FireStop")]
		public string FireStop
		{
			get { return fireStop; }
			set
			{
				fireStop = value;
			}
		}
		
		private string fireStopACF;
		[XmlAttribute("FireStopACF")]
		[DefaultValue(null)]
		public string FireStopACF
		{
			get { return fireStopACF; }
			set
			{
				fireStopACF = value;
			}
		}
		
		private string fireStopConfig;
		[XmlAttribute("FireStopConfig")]
		[DefaultValue(null)]
		public string FireStopConfig
		{
			get { return fireStopConfig; }
			set
			{
				fireStopConfig = value;
			}
		}
		
		private string fireStopLibAccessed;
		[DefaultValue(null)]
		[XmlAttribute("FireStopLibAccessed")]
		public string FireStopLibAccessed
		{
			get { return fireStopLibAccessed; }
			set
			{
				fireStopLibAccessed = value;
			}
		}
		
		private string fireStopManufacturer;
		[XmlAttribute("FireStopManufacturer")]
		[DefaultValue(null)]
		public string FireStopManufacturer
		{
			get { return fireStopManufacturer; }
			set
			{
				fireStopManufacturer = value;
			}
		}
		
		private string fireStopMaterial;
		[DefaultValue(null)]
		[XmlAttribute("FireStopMaterial")]
		public string FireStopMaterial
		{
			get { return fireStopMaterial; }
			set
			{
				fireStopMaterial = value;
			}
		}
		
		/// <summary>
		/// FireWrap and its five related properties follow the same layout as the FireStop group
		/// above. No value is shared or copied between the two groups.
		/// </summary>
		private string fireWrap;
		[XmlAttribute("FireWrap")]
		[DefaultValue(null)]
		public string FireWrap
		{
			get { return fireWrap; }
			set
			{
				fireWrap = value;
			}
		}
		
		private string fireWrapACF;
		[DefaultValue(null)]
		[XmlAttribute("FireWrapACF")]
		public string FireWrapACF
		{
			get { return fireWrapACF; }
			set
			{
				fireWrapACF = value;
			}
		}
		
		private string fireWrapConfig;
		[XmlAttribute("FireWrapConfig")]
		[DefaultValue(null)]
		public string FireWrapConfig
		{
			get { return fireWrapConfig; }
			set
			{
				fireWrapConfig = value;
			}
		}
		
		private string fireWrapLibAccessed;
		[DefaultValue(null)]
		[XmlAttribute("FireWrapLibAccessed")]
		public string FireWrapLibAccessed
		{
			get { return fireWrapLibAccessed; }
			set
			{
				fireWrapLibAccessed = value;
			}
		}
		
		private string fireWrapManufacturer;
		[XmlAttribute("FireWrapManufacturer")]
		[DefaultValue(null)]
		public string FireWrapManufacturer
		{
			get { return fireWrapManufacturer; }
			set
			{
				fireWrapManufacturer = value;
			}
		}
		
		private string fireWrapMaterial;
		[DefaultValue(null)]
		[XmlAttribute("FireWrapMaterial")]
		public string FireWrapMaterial
		{
			get { return fireWrapMaterial; }
			set
			{
				fireWrapMaterial = value;
			}
		}
		
		/// <summary>
		/// FullLoadAmp has the alias "Full Load Amp" but no current-unit attribute. It has no link
		/// to OperatingLoad, LoadingAmp or the Ampacity values.
		/// </summary>
		private string fullLoadAmp;
        [XmlAttribute("FullLoadAmp")]
        [Alias("Full Load Amp")]
		[DefaultValue(null)]
		public string FullLoadAmp
		{
			get { return fullLoadAmp; }
			set
			{
				fullLoadAmp = value;
			}
		}
		
		/// <summary>
		/// Ground, Neutral and Phase each have a parallel set of four strings: FinalTempOpt,
		/// PlotI2T, UserFinalTemp and UserInitialTemp. The three sets are independent, so changing
		/// GroundUserFinalTemp affects neither the Neutral nor the Phase value.
		/// </summary>
		private string groundFinalTempOpt;
		[XmlAttribute("GroundFinalTempOpt")]
		[DefaultValue(null)]
		public string GroundFinalTempOpt
		{
			get { return groundFinalTempOpt; }
			set
			{
				groundFinalTempOpt = value;
			}
		}
		
		private string groundPlotI2T;
		[XmlAttribute("GroundPlotI2T")]
		[DefaultValue(null)]
		public string GroundPlotI2T
		{
			get { return groundPlotI2T; }
			set
			{
				groundPlotI2T = value;
			}
		}
		
		private string groundUserFinalTemp;
		[XmlAttribute("GroundUserFinalTemp")]
		[DefaultValue(null)]
		public string GroundUserFinalTemp
		{
			get { return groundUserFinalTemp; }
			set
			{
				groundUserFinalTemp = value;
			}
		}
		
		private string groundUserInitialTemp;
		[DefaultValue(null)]
		[XmlAttribute("GroundUserInitialTemp")]
		public string GroundUserInitialTemp
		{
			get { return groundUserInitialTemp; }
			set
			{
				groundUserInitialTemp = value;
			}
		}
		
		/// <summary>
		/// GroupingEffect, CumulativeEffect and DerateForBunch are stored apart. Nothing here
		/// combines them into a factor.
		/// </summary>
		private string groupingEffect;
		[XmlAttribute("GroupingEffect")]
		[DefaultValue(null)]
		public string GroupingEffect
		{
			get { return groupingEffect; }
			set
			{
				groupingEffect = value;
			}
		}
		
		/// <summary>
		/// HasConduit is a string rather than a bool. XmlSerializer therefore accepts any text here
		/// instead of requiring "true" or "false", and writes the value back verbatim.
		/// </summary>
		private string hasConduit;
		[XmlAttribute("HasConduit")]
		[DefaultValue(null)]
		public string HasConduit
		{
			get { return hasConduit; }
			set
			{
				hasConduit = value;
			}
		}
		
		/// <summary>
		/// IEC60364SubType, IEC60502SubType, AS3008SubType and NFC15100SubType are separate
		/// strings. Assigning one never clears another.
		/// </summary>
		private string iEC60364SubType;
		[DefaultValue(null)]
		[XmlAttribute("IEC60364SubType")]
		public string IEC60364SubType
		{
			get { return iEC60364SubType; }
			set
			{
				iEC60364SubType = value;
			}
		}
		
		private string includeArmorZ;
		[DefaultValue(null)]
		[XmlAttribute("IncludeArmorZ")]
		public string IncludeArmorZ
		{
			get { return includeArmorZ; }
			set
			{
				includeArmorZ = value;
			}
		}
		
		/// <summary>
		/// IniTempOpt is stored independently of the User initial-temperature properties. The class
		/// never uses it to choose between them.
		/// </summary>
		private string iniTempOpt;
		[XmlAttribute("IniTempOpt")]
		[DefaultValue(null)]
		public string IniTempOpt
		{
			get { return iniTempOpt; }
			set
			{
				iniTempOpt = value;
			}
		}
		
		private string installationByOpt;
		[DefaultValue(null)]
		[XmlAttribute("InstallationByOpt")]
		public string InstallationByOpt
		{
			get { return installationByOpt; }
			set
			{
				installationByOpt = value;
			}
		}
		
		private string insulationLength;
		[XmlAttribute("InsulationLength")]
		[DefaultValue(null)]
		public string InsulationLength
		{
			get { return insulationLength; }
			set
			{
				insulationLength = value;
			}
		}
		
		/// <summary>
		/// InsulThickness, JacketThickness, SheathThickness, ShieldingThickness and ArmorThickness
		/// have no unit attributes. Each keeps the exact text it was given.
		/// </summary>
		private string insulThickness;
        [Alias("Insulation Thickness")]
		[XmlAttribute("InsulThickness")]
		[DefaultValue(null)]
		public string InsulThickness
		{
			get { return insulThickness; }
			set
			{
				insulThickness = value;
			}
		}
		
		private string jacketThickness;
        [Alias("Jacket Thickness")]
		[XmlAttribute("JacketThickness")]
		[DefaultValue(null)]
		public string JacketThickness
		{
			get { return jacketThickness; }
			set
			{
				jacketThickness = value;
			}
		}
		
		private string jacketType;
        [Alias("Jacket Type")]
		[DefaultValue(null)]
		[XmlAttribute("JacketType")]
		public string JacketType
		{
			get { return jacketType; }
			set
			{
				jacketType = value;
			}
		}
		
		private string layerOrder;
		[DefaultValue(null)]
		[XmlAttribute("LayerOrder")]
		public string LayerOrder
		{
			get { return layerOrder; }
			set
			{
				layerOrder = value;
			}
		}
		
		/// <summary>
		/// The sixteen L, R, X and Y properties form a grid: each letter has Calc and Lib variants,
		/// and each of those has Pos and Zero. L is tagged "Henries", R and X are tagged "Ohm", and
		/// Y is tagged "Siemens". Nothing here copies Lib values into Calc values or the reverse.
		/// </summary>
		private string lCalcPosValue;
		[XmlAttribute("LCalcPosValue")]
		[NorritixImpedanceUnit("Henries")]
		[DefaultValue(null)]
		public string LCalcPosValue
		{
			get { return lCalcPosValue; }
			set
			{
				lCalcPosValue = value;
			}
		}
		
		private string lCalcZeroValue;
		[NorritixImpedanceUnit("Henries")]
		[DefaultValue(null)]
		[XmlAttribute("LCalcZeroValue")]
		public string LCalcZeroValue
		{
			get { return lCalcZeroValue; }
			set
			{
				lCalcZeroValue = value;
			}
		}
		
		private string leakageI;
		[DefaultValue(null)]
		[XmlAttribute("LeakageI")]
		public string LeakageI
		{
			get { return leakageI; }
			set
			{
				leakageI = value;
			}
		}
		
		/// <summary>
		/// LLibPosValue and LLibZeroValue share the "Henries" tag with LCalcPosValue and
		/// LCalcZeroValue. Assigning a Lib value does not change the matching Calc value.
		/// </summary>
		private string lLibPosValue;
        [NorritixImpedanceUnit("Henries")]
        [DefaultValue(null)]
		[XmlAttribute("LLibPosValue")]
		public string LLibPosValue
		{
			get { return lLibPosValue; }
			set
			{
				lLibPosValue = value;
			}
		}
		
		private string lLibZeroValue;
        [NorritixImpedanceUnit("Henries")]
        [XmlAttribute("LLibZeroValue")]
		[DefaultValue(null)]
		public string LLibZeroValue
		{
			get { return lLibZeroValue; }
			set
			{
				lLibZeroValue = value;
			}
		}
		
		/// <summary>
		/// LoadDiversity and LoadFactor are two independent strings. The class applies neither one
		/// to OperatingLoad or LoadingAmp.
		/// </summary>
		private string loadDiversity;
		[DefaultValue(null)]
		[XmlAttribute("LoadDiversity")]
		public string LoadDiversity
		{
			get { return loadDiversity; }
			set
			{
				loadDiversity = value;
			}
		}
		
		/// <summary>
		/// LoadingAmp has the alias "Sizing - Loading Amp" but no current-unit attribute. It is
		/// stored without reference to CableLoading or SizingFlag.
		/// </summary>
		private string loadingAmp;
        [Alias("Sizing - Loading Amp")]
		[DefaultValue(null)]
		[XmlAttribute("LoadingAmp")]
		public string LoadingAmp
		{
			get { return loadingAmp; }
			set
			{
				loadingAmp = value;
			}
		}
		
		/// <summary>
		/// LocalRToEarthing (alias "Local R To Earthing") and LocalRToGround are separate
		/// attributes. A file may set one, both or neither, and each is read on its own.
		/// </summary>
		private string localRToEarthing;
		[XmlAttribute("LocalRToEarthing")]
        [Alias("Local R To Earthing")]
		[DefaultValue(null)]
		public string LocalRToEarthing
		{
			get { return localRToEarthing; }
			set
			{
				localRToEarthing = value;
			}
		}
		
		private string localRToGround;
		[XmlAttribute("LocalRToGround")]
		[DefaultValue(null)]
		public string LocalRToGround
		{
			get { return localRToGround; }
			set
			{
				localRToGround = value;
			}
		}
		
		private string loopCurrentsOnTCC;
		[DefaultValue(null)]
		[XmlAttribute("LoopCurrentsOnTCC")]
		public string LoopCurrentsOnTCC
		{
			get { return loopCurrentsOnTCC; }
			set
			{
				loopCurrentsOnTCC = value;
			}
		}
		
		/// <summary>
		/// MainCableFixed, SheathCableFixed, ArmorCableFixed and AuxCableFixed are four unrelated
		/// strings. Setting one has no effect on the others.
		/// </summary>
		private string mainCableFixed;
		[XmlAttribute("MainCableFixed")]
		[DefaultValue(null)]
		public string MainCableFixed
		{
			get { return mainCableFixed; }
			set
			{
				mainCableFixed = value;
			}
		}
		
		private string maintainedSpacing;
		[XmlAttribute("MaintainedSpacing")]
		[DefaultValue(null)]
		public string MaintainedSpacing
		{
			get { return maintainedSpacing; }
			set
			{
				maintainedSpacing = value;
			}
		}
		
		/// <summary>
		/// MaxSWPres (alias "Max Side Wall Pressure") and MaxTension (alias "Max Tension") carry no
		/// unit attributes. Their values are kept as raw text.
		/// </summary>
		private string maxSWPres;
        [Alias("Max Side Wall Pressure")]
		[XmlAttribute("MaxSWPres")]
		[DefaultValue(null)]
		public string MaxSWPres
		{
			get { return maxSWPres; }
			set
			{
				maxSWPres = value;
			}
		}
		
		private string maxTension;
        [Alias("Max Tension")]
		[XmlAttribute("MaxTension")]
		[DefaultValue(null)]
		public string MaxTension
		{
			get { return maxTension; }
			set
			{
				maxTension = value;
			}
		}
		
		private string minimumVst;
		[DefaultValue(null)]
		[XmlAttribute("MinimumVst")]
		public string MinimumVst
		{
			get { return minimumVst; }
			set
			{
				minimumVst = value;
			}
		}
		
		/// <summary>
		/// NEC, NECApplyTVAMF and NECTaAdjust are stored independently. Clearing NEC to null does
		/// not clear the other two.
		/// </summary>
		private string nEC;
		[DefaultValue(null)]
		[XmlAttribute("NEC")]
		public string NEC
		{
			get { return nEC; }
			set
			{
				nEC = value;
			}
		}
		
		private string nECApplyTVAMF;
		[XmlAttribute("NECApplyTVAMF")]
		[DefaultValue(null)]
		public string NECApplyTVAMF
		{
			get { return nECApplyTVAMF; }
			set
			{
				nECApplyTVAMF = value;
			}
		}
		
		private string nECTaAdjust;
		[XmlAttribute("NECTaAdjust")]
		[DefaultValue(null)]
		public string NECTaAdjust
		{
			get { return nECTaAdjust; }
			set
			{
				nECTaAdjust = value;
			}
		}
		
		/// <summary>
		/// Neutral and its properties make up a block with the same shape as AuxNeutral, plus
		/// FinalTempOpt, Grounding, PlotI2T and the User temperature properties. Assigning Neutral
		/// changes none of them.
		/// </summary>
		private string neutral;
		[DefaultValue(null)]
		[XmlAttribute("Neutral")]
		public string Neutral
		{
			get { return neutral; }
			set
			{
				neutral = value;
			}
		}
		
		private string neutralCableAccess;
        [Alias("Cable Access")]
		[XmlAttribute("NeutralCableAccess")]
		[DefaultValue(null)]
		public string NeutralCableAccess
		{
			get { return neutralCableAccess; }
			set
			{
				neutralCableAccess = value;
			}
		}
		
		private string neutralCabSize;
		[XmlAttribute("NeutralCabSize")]
		[DefaultValue(null)]
		public string NeutralCabSize
		{
			get { return neutralCabSize; }
			set
			{
				neutralCabSize = value;
			}
		}
		
		private string neutralConductorNum;
		[XmlAttribute("NeutralConductorNum")]
		[DefaultValue(null)]
		public string NeutralConductorNum
		{
			get { return neutralConductorNum; }
			set
			{
				neutralConductorNum = value;
			}
		}
		
		private string neutralConductorType;
		[DefaultValue(null)]
		[XmlAttribute("NeutralConductorType")]
		public string NeutralConductorType
		{
			get { return neutralConductorType; }
			set
			{
				neutralConductorType = value;
			}
		}
		
		private string neutralFinalTempOpt;
		[DefaultValue(null)]
		[XmlAttribute("NeutralFinalTempOpt")]
		public string NeutralFinalTempOpt
		{
			get { return neutralFinalTempOpt; }
			set
			{
				neutralFinalTempOpt = value;
			}
		}
		
		/// <summary>
		/// NeutralGrounding is unrelated to SystemGroundingType and to ProtectiveGroundingR and
		/// ProtectiveGroundingX. Each is its own attribute.
		/// </summary>
		private string neutralGrounding;
		[XmlAttribute("NeutralGrounding")]
		[DefaultValue(null)]
		public string NeutralGrounding
		{
			get { return neutralGrounding; }
			set
			{
				neutralGrounding = value;
			}
		}
		
		private string neutralInsulation;
		[XmlAttribute("NeutralInsulation")]
		[DefaultValue(null)]
		public string NeutralInsulation
		{
			get { return neutralInsulation; }
			set
			{
				neutralInsulation = value;
			}
		}
		
		private string neutralLibDataAccessed;
		[DefaultValue(null)]
		[XmlAttribute("NeutralLibDataAccessed")]
		public string NeutralLibDataAccessed
		{
			get { return neutralLibDataAccessed; }
			set
			{
				neutralLibDataAccessed = value;
			}
		}
		
		private string neutralLibDataModified;
		[DefaultValue(null)]
		[XmlAttribute("NeutralLibDataModified")]
		public string NeutralLibDataModified
		{
			get { return neutralLibDataModified; }
			set
			{
				neutralLibDataModified = value;
			}
		}
		
		private string neutralPlotI2T;
		[DefaultValue(null)]
		[XmlAttribute("NeutralPlotI2T")]
		public string NeutralPlotI2T
		{
			get { return neutralPlotI2T; }
			set
			{
				neutralPlotI2T = value;
			}
		}
		
		/// <summary>
		/// NeutralR and NeutralX carry no impedance-unit attribute, unlike the R and X Calc and Lib
		/// properties tagged "Ohm".
		/// </summary>
		private string neutralR;
		[XmlAttribute("NeutralR")]
		[DefaultValue(null)]
		public string NeutralR
		{
			get { return neutralR; }
			set
			{
				neutralR = value;
			}
		}
		
		private string neutralUserFinalTemp;
		[DefaultValue(null)]
		[XmlAttribute("NeutralUserFinalTemp")]
		public string NeutralUserFinalTemp
		{
			get { return neutralUserFinalTemp; }
			set
			{
				neutralUserFinalTemp = value;
			}
		}
		
		private string neutralUserInitialTemp;
		[DefaultValue(null)]
		[XmlAttribute("NeutralUserInitialTemp")]
		public string NeutralUserInitialTemp
		{
			get { return neutralUserInitialTemp; }
			set
			{
				neutralUserInitialTemp = value;
			}
		}
		
		private string neutralX;
		[DefaultValue(null)]
		[XmlAttribute("NeutralX")]
		public string NeutralX
		{
			get { return neutralX; }
			set
			{
				neutralX = value;
			}
		}
		
		/// <summary>
		/// NoOfCircuit, NoOfTrays, NumberOfColumns, NumberOfRows, NumberOfWires and the later
		/// NumberOfConduit, NumberOfLayers and NoOfLoads are counts stored as text. "0", "-1" or
		/// "abc" would be accepted and written back unchanged, because no setter checks its value.
		/// </summary>
		private string noOfCircuit;
		[XmlAttribute("NoOfCircuit")]
		[DefaultValue(null)]
		public string NoOfCircuit
		{
			get { return noOfCircuit; }
			set
			{
				noOfCircuit = value;
			}
		}
		
		private string noOfTrays;
		[DefaultValue(null)]
		[XmlAttribute("NoOfTrays")]
		public string NoOfTrays
		{
			get { return noOfTrays; }
			set
			{
				noOfTrays = value;
			}
		}
		
		private string numberOfColumns;
		[XmlAttribute("NumberOfColumns")]
		[DefaultValue(null)]
		public string NumberOfColumns
		{
			get { return numberOfColumns; }
			set
			{
				numberOfColumns = value;
			}
		}
		
		private string numberOfRows;
		[XmlAttribute("NumberOfRows")]
		[DefaultValue(null)]
		public string NumberOfRows
		{
			get { return numberOfRows; }
			set
			{
				numberOfRows = value;
			}
		}
		
		private string numberOfWires;
		[XmlAttribute("NumberOfWires")]
		[DefaultValue(null)]
		public string NumberOfWires
		{
			get { return numberOfWires; }
			set
			{
				numberOfWires = value;
			}
		}
		
		/// <summary>
		/// OperatingLoad (alias "Operating Load Current") is not calculated from
		/// OperatingLoadPhaseA, B and C. For example, phases "10", "12" and "11" leave
		/// OperatingLoad at whatever it already held. The same holds for OperatingLoadPF and its
		/// per-phase properties.
		/// </summary>
		private string operatingLoad;
        [Alias("Operating Load Current")]
		[DefaultValue(null)]
		[XmlAttribute("OperatingLoad")]
		public string OperatingLoad
		{
			get { return operatingLoad; }
			set
			{
				operatingLoad = value;
			}
		}
		
		private string operatingLoadPhaseA;
		[XmlAttribute("OperatingLoadPhaseA")]
		[DefaultValue(null)]
		public string OperatingLoadPhaseA
		{
			get { return operatingLoadPhaseA; }
			set
			{
				operatingLoadPhaseA = value;
			}
		}
		
		private string operatingLoadPhaseB;
		[XmlAttribute("OperatingLoadPhaseB")]
		[DefaultValue(null)]
		public string OperatingLoadPhaseB
		{
			get { return operatingLoadPhaseB; }
			set
			{
				operatingLoadPhaseB = value;
			}
		}
		
		private string operatingLoadPhaseC;
		[DefaultValue(null)]
		[XmlAttribute("OperatingLoadPhaseC")]
		public string OperatingLoadPhaseC
		{
			get { return operatingLoadPhaseC; }
			set
			{
				operatingLoadPhaseC = value;
			}
		}
		
		private string otherHarmonic;
		[DefaultValue(null)]
		[XmlAttribute("OtherHarmonic")]
		public string OtherHarmonic
		{
			get { return otherHarmonic; }
			set
			{
				otherHarmonic = value;
			}
		}
		
		/// <summary>
		/// OvercurrentDeviceRating and SCDeviceRating are separate ratings. The class never
		/// compares them with each other or with any Ampacity value.
		/// </summary>
		private string overcurrentDeviceRating;
		[DefaultValue(null)]
		[XmlAttribute("OvercurrentDeviceRating")]
		public string OvercurrentDeviceRating
		{
			get { return overcurrentDeviceRating; }
			set
			{
				overcurrentDeviceRating = value;
			}
		}
		
		/// <summary>
		/// OverloadProtection, SCProtection and RCDGround each have GID and IID strings. The first
		/// two also have an Opt string, while RCDOpt stands alone. This class resolves no
		/// identifiers, so a GID or IID that matches nothing is still stored and written out.
		/// </summary>
		private string overloadProtectionGID;
		[XmlAttribute("OverloadProtectionGID")]
		[DefaultValue(null)]
		public string OverloadProtectionGID
		{
			get { return overloadProtectionGID; }
			set
			{
				overloadProtectionGID = value;
			}
		}
		
		private string overloadProtectionIID;
		[DefaultValue(null)]
		[XmlAttribute("OverloadProtectionIID")]
		public string OverloadProtectionIID
		{
			get { return overloadProtectionIID; }
			set
			{
				overloadProtectionIID = value;
			}
		}
		
		private string overloadProtectionOpt;
		[XmlAttribute("OverloadProtectionOpt")]
		[DefaultValue(null)]
		public string OverloadProtectionOpt
		{
			get { return overloadProtectionOpt; }
			set
			{
				overloadProtectionOpt = value;
			}
		}
		
		/// <summary>
		/// ParentGUID is a string, not a System.Guid. Its format is not checked, and empty or
		/// malformed text round-trips unchanged.
		/// </summary>
		private string parentGUID;
		[DefaultValue(null)]
		[XmlAttribute("ParentGUID")]
		public string ParentGUID
		{
			get { return parentGUID; }
			set
			{
				parentGUID = value;
			}
		}
		
		private string phaseFinalTempOpt;
		[XmlAttribute("PhaseFinalTempOpt")]
		[DefaultValue(null)]
		public string PhaseFinalTempOpt
		{
			get { return phaseFinalTempOpt; }
			set
			{
				phaseFinalTempOpt = value;
			}
		}
		
		private string phasePlotI2T;
		[XmlAttribute("PhasePlotI2T")]
		[DefaultValue(null)]
		public string PhasePlotI2T
		{
			get { return phasePlotI2T; }
			set
			{
				phasePlotI2T = value;
			}
		}
		
		private string phaseUserFinalTemp;
		[XmlAttribute("PhaseUserFinalTemp")]
		[DefaultValue(null)]
		public string PhaseUserFinalTemp
		{
			get { return phaseUserFinalTemp; }
			set
			{
				phaseUserFinalTemp = value;
			}
		}
		
		private string phaseUserInitialTemp;
		[XmlAttribute("PhaseUserInitialTemp")]
		[DefaultValue(null)]
		public string PhaseUserInitialTemp
		{
			get { return phaseUserInitialTemp; }
			set
			{
				phaseUserInitialTemp = value;
			}
		}
		
		/// <summary>
		/// PhaseValue has the alias "# / Phase". The "/" and "#" characters appear only in the
		/// alias; the XML attribute name is "PhaseValue".
		/// </summary>
		private string phaseValue;
        [Alias("# / Phase")]
		[XmlAttribute("PhaseValue")]
		[DefaultValue(null)]
		public string PhaseValue
		{
			get { return phaseValue; }
			set
			{
				phaseValue = value;
			}
		}
		
		private string plotConductorsPerPhase;
		[DefaultValue(null)]
		[XmlAttribute("PlotConductorsPerPhase")]
		public string PlotConductorsPerPhase
		{
			get { return plotConductorsPerPhase; }
			set
			{
				plotConductorsPerPhase = value;
			}
		}
		
		private string plotStandard;
		[XmlAttribute("PlotStandard")]
		[DefaultValue(null)]
		public string PlotStandard
		{
			get { return plotStandard; }
			set
			{
				plotStandard = value;
			}
		}
		
		private string posOpt;
		[DefaultValue(null)]
		[XmlAttribute("PosOpt")]
		public string PosOpt
		{
			get { return posOpt; }
			set
			{
				posOpt = value;
			}
		}
		
		/// <summary>
		/// ProjectionMF has no link to DesignMF. The class applies neither multiplier to any stored
		/// current.
		/// </summary>
		private string projectionMF;
		[XmlAttribute("ProjectionMF")]
		[DefaultValue(null)]
		public string ProjectionMF
		{
			get { return projectionMF; }
			set
			{
				projectionMF = value;
			}
		}
		
		/// <summary>
		/// Protective and its properties mirror the Neutral block's CableAccess, CabSize,
		/// ConductorNum, ConductorType, Insulation and LibData properties. Instead of R and X, the
		/// Protective block has ProtectiveGroundingR and ProtectiveGroundingX.
		/// </summary>
		private string protective;
		[XmlAttribute("Protective")]
		[DefaultValue(null)]
		public string Protective
		{
			get { return protective; }
			set
			{
				protective = value;
			}
		}
		
		private string protectiveCableAccess;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveCableAccess")]
		public string ProtectiveCableAccess
		{
			get { return protectiveCableAccess; }
			set
			{
				protectiveCableAccess = value;
			}
		}
		
		private string protectiveCabSize;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveCabSize")]
		public string ProtectiveCabSize
		{
			get { return protectiveCabSize; }
			set
			{
				protectiveCabSize = value;
			}
		}
		
		private string protectiveConductorNum;
		[XmlAttribute("ProtectiveConductorNum")]
		[DefaultValue(null)]
		public string ProtectiveConductorNum
		{
			get { return protectiveConductorNum; }
			set
			{
				protectiveConductorNum = value;
			}
		}
		
		private string protectiveConductorType;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveConductorType")]
		public string ProtectiveConductorType
		{
			get { return protectiveConductorType; }
			set
			{
				protectiveConductorType = value;
			}
		}
		
		private string protectiveGroundingR;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveGroundingR")]
		public string ProtectiveGroundingR
		{
			get { return protectiveGroundingR; }
			set
			{
				protectiveGroundingR = value;
			}
		}
		
		private string protectiveGroundingX;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveGroundingX")]
		public string ProtectiveGroundingX
		{
			get { return protectiveGroundingX; }
			set
			{
				protectiveGroundingX = value;
			}
		}
		
		private string protectiveInsulation;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveInsulation")]
		public string ProtectiveInsulation
		{
			get { return protectiveInsulation; }
			set
			{
				protectiveInsulation = value;
			}
		}
		
		private string protectiveLibDataAccessed;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveLibDataAccessed")]
		public string ProtectiveLibDataAccessed
		{
			get { return protectiveLibDataAccessed; }
			set
			{
				protectiveLibDataAccessed = value;
			}
		}
		
		private string protectiveLibDataModified;
		[DefaultValue(null)]
		[XmlAttribute("ProtectiveLibDataModified")]
		public string ProtectiveLibDataModified
		{
			get { return protectiveLibDataModified; }
			set
			{
				protectiveLibDataModified = value;
			}
		}
		
		/// <summary>
		/// RacewayType is separate from ConduitType and from the tray properties. None of them
		/// restricts the others.
		/// </summary>
		private string racewayType;
		[DefaultValue(null)]
		[XmlAttribute("RacewayType")]
		public string RacewayType
		{
			get { return racewayType; }
			set
			{
				racewayType = value;
			}
		}
		
		/// <summary>
		/// RatedRCDCurrent, RCDBS7671_17Type, RCDOpt and UserDefRCDTime are four unrelated strings.
		/// Setting RCDOpt to any text does not require the others to be filled.
		/// </summary>
		private string ratedRCDCurrent;
		[DefaultValue(null)]
		[XmlAttribute("RatedRCDCurrent")]
		public string RatedRCDCurrent
		{
			get { return ratedRCDCurrent; }
			set
			{
				ratedRCDCurrent = value;
			}
		}
		
		/// <summary>
		/// RCalcPosValue and RCalcZeroValue are tagged "Ohm". Their text is kept as supplied; for
		/// example, "0.12" stays "0.12" and is never converted to a number.
		/// </summary>
		private string rCalcPosValue;
		[NorritixImpedanceUnit("Ohm")]
		[XmlAttribute("RCalcPosValue")]
		[DefaultValue(null)]
		public string RCalcPosValue
		{
			get { return rCalcPosValue; }
			set
			{
				rCalcPosValue = value;
			}
		}
		
		private string rCalcZeroValue;
        [DefaultValue(null)]
		[XmlAttribute("RCalcZeroValue")]
        [NorritixImpedanceUnit("Ohm")]
		public string RCalcZeroValue
		{
			get { return rCalcZeroValue; }
			set
			{
				rCalcZeroValue = value;
			}
		}
		
		private string rCDBS7671_17Type;
		[XmlAttribute("RCDBS7671_17Type")]
		[DefaultValue(null)]
		public string RCDBS7671_17Type
		{
			get { return rCDBS7671_17Type; }
			set
			{
				rCDBS7671_17Type = value;
			}
		}
		
		private string rCDGroundGID;
		[XmlAttribute("RCDGroundGID")]
		[DefaultValue(null)]
		public string RCDGroundGID
		{
			get { return rCDGroundGID; }
			set
			{
				rCDGroundGID = value;
			}
		}
		
		private string rCDGroundIID;
		[XmlAttribute("RCDGroundIID")]
		[DefaultValue(null)]
		public string RCDGroundIID
		{
			get { return rCDGroundIID; }
			set
			{
				rCDGroundIID = value;
			}
		}
		
		private string rCDOpt;
		[DefaultValue(null)]
		[XmlAttribute("RCDOpt")]
		public string RCDOpt
		{
			get { return rCDOpt; }
			set
			{
				rCDOpt = value;
			}
		}
		
		/// <summary>
		/// Rdc25Value is tagged "μOhms", while the other R properties are tagged "Ohm", so
		/// comparing them needs a factor of one million. For example, a stored "1500" here equals
		/// 0.0015 Ohm. The tag contains the non-ASCII character μ, so this file must be saved in an
		/// encoding that keeps it.
		/// </summary>
		private string rdc25Value;
		[NorritixImpedanceUnit("μOhms")]
		[XmlAttribute("Rdc25Value")]
		[DefaultValue(null)]
		public string Rdc25Value
		{
			get { return rdc25Value; }
			set
			{
				rdc25Value = value;
			}
		}
		
		private string rHO;
		[XmlAttribute("RHO")]
		[DefaultValue(null)]
		public string RHO
		{
			get { return rHO; }
			set
			{
				rHO = value;
			}
		}
		
		/// <summary>
		/// RLibPosValue and RLibZeroValue are library-side counterparts of the RCalc properties.
		/// Assigning one side never changes the other.
		/// </summary>
		private string rLibPosValue;
		[DefaultValue(null)]
		[XmlAttribute("RLibPosValue")]
		[NorritixImpedanceUnit("Ohm")]
		public string RLibPosValue
		{
			get { return rLibPosValue; }
			set
			{
				rLibPosValue = value;
			}
		}
		
		private string rLibZeroValue;
        [DefaultValue(null)]
		[XmlAttribute("RLibZeroValue")]
        [NorritixImpedanceUnit("Ohm")]
		public string RLibZeroValue
		{
			get { return rLibZeroValue; }
			set
			{
				rLibZeroValue = value;
			}
		}
		
		/// <summary>
		/// SCCurrentOpt, SCDeviceRating, SCIEpsilon, SCkA, SCLGTimeInSec and SCTimeInSec are stored
		/// independently. The "InSec" in two of the names is the only place a unit appears;
		/// TimeUnit, further down, is not applied to them.
		/// </summary>
		private string sCCurrentOpt;
		[XmlAttribute("SCCurrentOpt")]
		[DefaultValue(null)]
		public string SCCurrentOpt
		{
			get { return sCCurrentOpt; }
			set
			{
				sCCurrentOpt = value;
			}
		}
		
		private string sCDeviceRating;
		[DefaultValue(null)]
		[XmlAttribute("SCDeviceRating")]
		public string SCDeviceRating
		{
			get { return sCDeviceRating; }
			set
			{
				sCDeviceRating = value;
			}
		}
		
		private string sCIEpsilon;
		[XmlAttribute("SCIEpsilon")]
		[DefaultValue(null)]
		public string SCIEpsilon
		{
			get { return sCIEpsilon; }
			set
			{
				sCIEpsilon = value;
			}
		}
		
		private string sCkA;
		[DefaultValue(null)]
		[XmlAttribute("SCkA")]
		public string SCkA
		{
			get { return sCkA; }
			set
			{
				sCkA = value;
			}
		}
		
		private string sCLGTimeInSec;
		[XmlAttribute("SCLGTimeInSec")]
		[DefaultValue(null)]
		public string SCLGTimeInSec
		{
			get { return sCLGTimeInSec; }
			set
			{
				sCLGTimeInSec = value;
			}
		}
		
		private string sCProtectionGID;
		[XmlAttribute("SCProtectionGID")]
		[DefaultValue(null)]
		public string SCProtectionGID
		{
			get { return sCProtectionGID; }
			set
			{
				sCProtectionGID = value;
			}
		}
		
		private string sCProtectionIID;
		[XmlAttribute("SCProtectionIID")]
		[DefaultValue(null)]
		public string SCProtectionIID
		{
			get { return sCProtectionIID; }
			set
			{
				sCProtectionIID = value;
			}
		}
		
		private string sCProtectionOpt;
		[DefaultValue(null)]
		[XmlAttribute("SCProtectionOpt")]
		public string SCProtectionOpt
		{
			get { return sCProtectionOpt; }
			set
			{
				sCProtectionOpt = value;
			}
		}
		
		private string sCTimeInSec;
		[DefaultValue(null)]
		[XmlAttribute("SCTimeInSec")]
		public string SCTimeInSec
		{
			get { return sCTimeInSec; }
			set
			{
				sCTimeInSec = value;
			}
		}
		
		/// <summary>
		/// Sheath, SheathCableFixed, SheathR, SheathThickness, SheathType (alias "Sheath Type") and
		/// SheathX are flat attributes, just like the Armor block. SheathR and SheathX have no unit
		/// attribute.
		/// </summary>
		private string sheath;
		[DefaultValue(null)]
		[XmlAttribute("Sheath")]
		public string Sheath
		{
			get { return sheath; }
			set
			{
				sheath = value;
			}
		}
		
		private string sheathCableFixed;
		[DefaultValue(null)]
		[XmlAttribute("SheathCableFixed")]
		public string SheathCableFixed
		{
			get { return sheathCableFixed; }
			set
			{
				sheathCableFixed = value;
			}
		}
		
		private string sheathR;
		[XmlAttribute("SheathR")]
		[DefaultValue(null)]
		public string SheathR
		{
			get { return sheathR; }
			set
			{
				sheathR = value;
			}
		}
		
		private string sheathThickness;
		[DefaultValue(null)]
		[XmlAttribute("SheathThickness")]
		public string SheathThickness
		{
			get { return sheathThickness; }
			set
			{
				sheathThickness = value;
			}
		}
		
		private string sheathType;
        [Alias("Sheath Type")]
		[DefaultValue(null)]
		[XmlAttribute("SheathType")]
		public string SheathType
		{
			get { return sheathType; }
			set
			{
				sheathType = value;
			}
		}
		
		private string sheathX;
		[DefaultValue(null)]
		[XmlAttribute("SheathX")]
		public string SheathX
		{
			get { return sheathX; }
			set
			{
				sheathX = value;
			}
		}
		
		/// <summary>
		/// ShieldingThickness and ShieldingType (alias "Shielding Type") are separate from the
		/// Sheath properties. Changing one group leaves the other unchanged.
		/// </summary>
		private string shieldingThickness;
		[DefaultValue(null)]
		[XmlAttribute("ShieldingThickness")]
		public string ShieldingThickness
		{
			get { return shieldingThickness; }
			set
			{
				shieldingThickness = value;
			}
		}
		
		private string shieldingType;
        [Alias("Shielding Type")]
		[DefaultValue(null)]
		[XmlAttribute("ShieldingType")]
		public string ShieldingType
		{
			get { return shieldingType; }
			set
			{
				shieldingType = value;
			}
		}
		
		/// <summary>
		/// ShockProtectionOpt and SimultaneouslyOverloading are plain strings. The class attaches
		/// no allowed values to them.
		/// </summary>
		private string shockProtectionOpt;
		[DefaultValue(null)]
		[XmlAttribute("ShockProtectionOpt")]
		public string ShockProtectionOpt
		{
			get { return shockProtectionOpt; }
			set
			{
				shockProtectionOpt = value;
			}
		}
		
		private string simultaneouslyOverloading;
		[XmlAttribute("SimultaneouslyOverloading")]
		[DefaultValue(null)]
		public string SimultaneouslyOverloading
		{
			get { return simultaneouslyOverloading; }
			set
			{
				simultaneouslyOverloading = value;
			}
		}
		
		private string sizingFlag;
		[DefaultValue(null)]
		[XmlAttribute("SizingFlag")]
		public string SizingFlag
		{
			get { return sizingFlag; }
			set
			{
				sizingFlag = value;
			}
		}
		
		/// <summary>
		/// SoilResistivity and DepthOfLaying have no unit attributes. Each value is written back
		/// exactly as read.
		/// </summary>
		private string soilResistivity;
		[DefaultValue(null)]
		[XmlAttribute("SoilResistivity")]
		public string SoilResistivity
		{
			get { return soilResistivity; }
			set
			{
				soilResistivity = value;
			}
		}
		
		/// <summary>
		/// SpacedCableLayout, TrefoilCableLayout, VerticalTrayLayout, BSLayout and SpacingOpt are
		/// all independent. More than one can hold a value at the same time, and the class chooses
		/// none of them.
		/// </summary>
		private string spacedCableLayout;
		[DefaultValue(null)]
		[XmlAttribute("SpacedCableLayout")]
		public string SpacedCableLayout
		{
			get { return spacedCableLayout; }
			set
			{
				spacedCableLayout = value;
			}
		}
		
		private string spacingOpt;
		[XmlAttribute("SpacingOpt")]
		[DefaultValue(null)]
		public string SpacingOpt
		{
			get { return spacingOpt; }
			set
			{
				spacingOpt = value;
			}
		}
		
		/// <summary>
		/// Structure, StructureR and StructureX are separate attributes. StructureR and StructureX
		/// have no impedance-unit attribute.
		/// </summary>
		private string structure;
		[DefaultValue(null)]
		[XmlAttribute("Structure")]
		public string Structure
		{
			get { return structure; }
			set
			{
				structure = value;
			}
		}
		
		private string structureR;
		[XmlAttribute("StructureR")]
		[DefaultValue(null)]
		public string StructureR
		{
			get { return structureR; }
			set
			{
				structureR = value;
			}
		}
		
		private string structureX;
		[DefaultValue(null)]
		[XmlAttribute("StructureX")]
		public string StructureX
		{
			get { return structureX; }
			set
			{
				structureX = value;
			}
		}
		
		/// <summary>
		/// SystemGroundingType is not checked against NeutralGrounding or the protective grounding
		/// values.
		/// </summary>
		private string systemGroundingType;
		[XmlAttribute("SystemGroundingType")]
		[DefaultValue(null)]
		public string SystemGroundingType
		{
			get { return systemGroundingType; }
			set
			{
				systemGroundingType = value;
			}
		}
		
		private string thermalInsulationApplied;
		[DefaultValue(null)]
		[XmlAttribute("ThermalInsulationApplied")]
		public string ThermalInsulationApplied
		{
			get { return thermalInsulationApplied; }
			set
			{
				thermalInsulationApplied = value;
			}
		}
		
		/// <summary>
		/// ThirdHarmonic, TripleHarmonic and OtherHarmonic are three separate strings. The class
		/// adds or compares none of them.
		/// </summary>
		private string thirdHarmonic;
		[DefaultValue(null)]
		[XmlAttribute("ThirdHarmonic")]
		public string ThirdHarmonic
		{
			get { return thirdHarmonic; }
			set
			{
				thirdHarmonic = value;
			}
		}
		
		/// <summary>
		/// Time0 is declared here, while Time1 through Time19 come near the end of the class. Like
		/// the Current slots, they are twenty separate attributes. Nothing links Time slot n to
		/// Current slot n, so any pairing exists only in the code that fills them.
		/// </summary>
		private string time0;
		[DefaultValue(null)]
		[XmlAttribute("Time0")]
		public string Time0
		{
			get { return time0; }
			set
			{
				time0 = value;
			}
		}
		
		/// <summary>
		/// TopCover and BottomCover have no unit attribute and no relation to DepthOfLaying.
		/// </summary>
		private string topCover;
		[DefaultValue(null)]
		[XmlAttribute("TopCover")]
		public string TopCover
		{
			get { return topCover; }
			set
			{
				topCover = value;
			}
		}
		
		private string transparentCable;
		[XmlAttribute("TransparentCable")]
		[DefaultValue(null)]
		public string TransparentCable
		{
			get { return transparentCable; }
			set
			{
				transparentCable = value;
			}
		}
		
		/// <summary>
		/// TrayDepth and TrayWidth are stored as text alongside NoOfTrays. The class does not use
		/// them to derive FillPercentage.
		/// </summary>
		private string trayDepth;
		[XmlAttribute("TrayDepth")]
		[DefaultValue(null)]
		public string TrayDepth
		{
			get { return trayDepth; }
			set
			{
				trayDepth = value;
			}
		}
		
		private string trayWidth;
		[XmlAttribute("TrayWidth")]
		[DefaultValue(null)]
		public string TrayWidth
		{
			get { return trayWidth; }
			set
			{
				trayWidth = value;
			}
		}
		
		private string trefoilCableLayout;
		[DefaultValue(null)]
		[XmlAttribute("TrefoilCableLayout")]
		public string TrefoilCableLayout
		{
			get { return trefoilCableLayout; }
			set
			{
				trefoilCableLayout = value;
			}
		}
		
		private string tripleHarmonic;
		[XmlAttribute("TripleHarmonic")]
		[DefaultValue(null)]
		public string TripleHarmonic
		{
			get { return tripleHarmonic; }
			set
			{
				tripleHarmonic = value;
			}
		}
		
		/// <summary>
		/// UGSFixedCurrent and UGSFixedSize are independent of AmpacityUGS. Setting one leaves the
		/// other two unchanged.
		/// </summary>
		private string uGSFixedCurrent;
		[DefaultValue(null)]
		[XmlAttribute("UGSFixedCurrent")]
		public string UGSFixedCurrent
		{
			get { return uGSFixedCurrent; }
			set
			{
				uGSFixedCurrent = value;
			}
		}
		
		private string uGSFixedSize;
		[DefaultValue(null)]
		[XmlAttribute("UGSFixedSize")]
		public string UGSFixedSize
		{
			get { return uGSFixedSize; }
			set
			{
				uGSFixedSize = value;
			}
		}
		
		/// <summary>
		/// UseMaxPhaseI is only stored here. Setting it does not cause OperatingLoad to take the
		/// largest per-phase value.
		/// </summary>
		private string useMaxPhaseI;
		[DefaultValue(null)]
		[XmlAttribute("UseMaxPhaseI")]
		public string UseMaxPhaseI
		{
			get { return useMaxPhaseI; }
			set
			{
				useMaxPhaseI = value;
			}
		}
		
		/// <summary>
		/// Each User short-circuit property matches a Calc property with the same suffix. Both are
		/// kept side by side, and neither overwrites the other.
		/// </summary>
		private string user3PhkA_Min;
		[DefaultValue(null)]
		[XmlAttribute("User3PhkA_Min")]
		public string User3PhkA_Min
		{
			get { return user3PhkA_Min; }
			set
			{
				user3PhkA_Min = value;
			}
		}
		
		private string userDefRCDTime;
		[DefaultValue(null)]
		[XmlAttribute("UserDefRCDTime")]
		public string UserDefRCDTime
		{
			get { return userDefRCDTime; }
			set
			{
				userDefRCDTime = value;
			}
		}
		
		private string userLGkA;
		[XmlAttribute("UserLGkA")]
		[DefaultValue(null)]
		public string UserLGkA
		{
			get { return userLGkA; }
			set
			{
				userLGkA = value;
			}
		}
		
		private string userLGkA_Max;
		[DefaultValue(null)]
		[XmlAttribute("UserLGkA_Max")]
		public string UserLGkA_Max
		{
			get { return userLGkA_Max; }
			set
			{
				userLGkA_Max = value;
			}
		}
		
		private string userLLGkA;
		[DefaultValue(null)]
		[XmlAttribute("UserLLGkA")]
		public string UserLLGkA
		{
			get { return userLLGkA; }
			set
			{
				userLLGkA = value;
			}
		}
		
		private string userLLGkA_Max;
		[DefaultValue(null)]
		[XmlAttribute("UserLLGkA_Max")]
		public string UserLLGkA_Max
		{
			get { return userLLGkA_Max; }
			set
			{
				userLLGkA_Max = value;
			}
		}
		
		private string userLLkA;
		[DefaultValue(null)]
		[XmlAttribute("UserLLkA")]
		public string UserLLkA
		{
			get { return userLLkA; }
			set
			{
				userLLkA = value;
			}
		}
		
		private string userLLkA_Max;
		[XmlAttribute("UserLLkA_Max")]
		[DefaultValue(null)]
		public string UserLLkA_Max
		{
			get { return userLLkA_Max; }
			set
			{
				userLLkA_Max = value;
			}
		}
		
		/// <summary>
		/// UserPDNominalAmp and UserPDOperatingAmp have no current-unit attribute. They are not
		/// compared with the Ampacity values.
		/// </summary>
		private string userPDNominalAmp;
		[XmlAttribute("UserPDNominalAmp")]
		[DefaultValue(null)]
		public string UserPDNominalAmp
		{
			get { return userPDNominalAmp; }
			set
			{
				userPDNominalAmp = value;
			}
		}
		
		private string userPDOperatingAmp;
		[DefaultValue(null)]
		[XmlAttribute("UserPDOperatingAmp")]
		public string UserPDOperatingAmp
		{
			get { return userPDOperatingAmp; }
			set
			{
				userPDOperatingAmp = value;
			}
		}
		
		private string userXOverR;
		[DefaultValue(null)]
		[XmlAttribute("UserXOverR")]
		public string UserXOverR
		{
			get { return userXOverR; }
			set
			{
				userXOverR = value;
			}
		}
		
		private string verticalTrayLayout;
		[XmlAttribute("VerticalTrayLayout")]
		[DefaultValue(null)]
		public string VerticalTrayLayout
		{
			get { return verticalTrayLayout; }
			set
			{
				verticalTrayLayout = value;
			}
		}

		/// <summary>
		/// VoltageDrop has the alias "Sizing Requirement % Voltage Drop", but its stored text is
		/// not normalised. "3" and "0.03" are both accepted and written back as given.
		/// </summary>
		private string voltageDrop;
        [Alias("Sizing Requirement % Voltage Drop")]
		[XmlAttribute("VoltageDrop")]
		[DefaultValue(null)]
		public string VoltageDrop
		{
			get { return voltageDrop; }
			set
			{
				voltageDrop = value;
			}
		}
		
		/// <summary>
		/// WarehouseInfo is free text. Any characters are written as an XML attribute value, with
		/// XmlSerializer escaping them as needed.
		/// </summary>
		private string warehouseInfo;
		[XmlAttribute("WarehouseInfo")]
		[DefaultValue(null)]
		public string WarehouseInfo
		{
			get { return warehouseInfo; }
			set
			{
				warehouseInfo = value;
			}
		}
		
		/// <summary>
		/// XCalcPosValue and XCalcZeroValue are tagged "Ohm", the same as the R properties. The
		/// class never combines R and X into an impedance.
		/// </summary>
		private string xCalcPosValue;
		[NorritixImpedanceUnit("Ohm")]
		[DefaultValue(null)]
		[XmlAttribute("XCalcPosValue")]
		public string XCalcPosValue
		{
			get { return xCalcPosValue; }
			set
			{
				xCalcPosValue = value;
			}
		}
		
		private string xCalcZeroValue;
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
		[XmlAttribute("XCalcZeroValue")]
		public string XCalcZeroValue
		{
			get { return xCalcZeroValue; }
			set
			{
				xCalcZeroValue = value;
			}
		}
		
		private string xLibPosValue;
        [NorritixImpedanceUnit("Ohm")]
		[XmlAttribute("XLibPosValue")]
		[DefaultValue(null)]
		public string XLibPosValue
		{
			get { return xLibPosValue; }
			set
			{
				xLibPosValue = value;
			}
		}
		
		private string xLibZeroValue;
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
		[XmlAttribute("XLibZeroValue")]
		public string XLibZeroValue
		{
			get { return xLibZeroValue; }
			set
			{
				xLibZeroValue = value;
			}
		}
		
		/// <summary>
		/// YCalcPosValue and YCalcZeroValue are tagged "Siemens". They are the only Calc properties
		/// in the grid whose unit is not "Ohm" or "Henries".
		/// </summary>
		private string yCalcPosValue;
		[XmlAttribute("YCalcPosValue")]
		[NorritixImpedanceUnit("Siemens")]
		[DefaultValue(null)]
		public string YCalcPosValue
		{
			get { return yCalcPosValue; }
			set
			{
				yCalcPosValue = value;
			}
		}
		
		private string yCalcZeroValue;
		[DefaultValue(null)]
		[XmlAttribute("YCalcZeroValue")]
		[NorritixImpedanceUnit("Siemens")]
		public string YCalcZeroValue
		{
			get { return yCalcZeroValue; }
			set
			{
				yCalcZeroValue = value;
			}
		}
		
		private string yLibPosValue;
		[DefaultValue(null)]
		[XmlAttribute("YLibPosValue")]
		[NorritixImpedanceUnit("Siemens")]
		public string YLibPosValue
		{
			get { return yLibPosValue; }
			set
			{
				yLibPosValue = value;
			}
		}
		
		private string yLibZeroValue;
		[DefaultValue(null)]
		[XmlAttribute("YLibZeroValue")]
        [NorritixImpedanceUnit("Siemens")]
		public string YLibZeroValue
		{
			get { return yLibZeroValue; }
			set
			{
				yLibZeroValue = value;
			}
		}
		
		/// <summary>
		/// ZeroOpt and PosOpt are separate strings. Neither one decides which Calc or Lib value is
		/// used.
		/// </summary>
		private string zeroOpt;
		[DefaultValue(null)]
		[XmlAttribute("ZeroOpt")]
		public string ZeroOpt
		{
			get { return zeroOpt; }
			set
			{
				zeroOpt = value;
			}
		}
		
		/// <summary>
		/// CableAccess has no alias, while NeutralCableAccess has one. The two are separate
		/// attributes with separate values.
		/// </summary>
		private string cableAccess;
		[DefaultValue(null)]
		[XmlAttribute("CableAccess")]
		public string CableAccess
		{
			get { return cableAccess; }
			set
			{
				cableAccess = value;
			}
		}
		
		/// <summary>
		/// CabSize has the alias "Cable Size". It is independent of NeutralCabSize,
		/// ProtectiveCabSize and the two Aux CabSize properties.
		/// </summary>
		private string cabSize;
        [Alias("Cable Size")]
		[DefaultValue(null)]
		[XmlAttribute("CabSize")]
		public string CabSize
		{
			get { return cabSize; }
			set
			{
				cabSize = value;
			}
		}
		
		/// <summary>
		/// ParentExtRef belongs with the other Parent properties but is declared far from them.
		/// Where it appears in the class has no effect on its value or its XML name.
		/// </summary>
		private string parentExtRef;
		[XmlAttribute("ParentExtRef")]
		[DefaultValue(null)]
		public string ParentExtRef
		{
			get { return parentExtRef; }
			set
			{
				parentExtRef = value;
			}
		}
		
		/// <summary>
		/// Current1 through Current19 follow Current0. The ordering by text, with 10 to 19 before
		/// 2, changes only the source layout and not the attribute names.
		/// </summary>
		private string current1;
		[DefaultValue(null)]
		[XmlAttribute("Current1")]
		public string Current1
		{
			get { return current1; }
			set
			{
				current1 = value;
			}
		}
		
		private string current10;
		[XmlAttribute("Current10")]
		[DefaultValue(null)]
		public string Current10
		{
			get { return current10; }
			set
			{
				current10 = value;
			}
		}
		
		private string current11;
		[XmlAttribute("Current11")]
		[DefaultValue(null)]
		public string Current11
		{
			get { return current11; }
			set
			{
				current11 = value;
			}
		}
		
		private string current12;
		[XmlAttribute("Current12")]
		[DefaultValue(null)]
		public string Current12
		{
			get { return current12; }
			set
			{
				current12 = value;
			}
		}
		
		private string current13;
		[XmlAttribute("Current13")]
		[DefaultValue(null)]
		public string Current13
		{
			get { return current13; }
			set
			{
				current13 = value;
			}
		}
		
		private string current14;
		[DefaultValue(null)]
		[XmlAttribute("Current14")]
		public string Current14
		{
			get { return current14; }
			set
			{
				current14 = value;
			}
		}
		
		private string current15;
        [DefaultValue(null)]
		[XmlAttribute("Current15")]
		public string Current15
		{
			get { return current15; }
			set
			{
				current15 = value;
			}
		}
		
		private string current16;
		[DefaultValue(null)]
		[XmlAttribute("Current16")]
		public string Current16
		{
			get { return current16; }
			set
			{
				current16 = value;
			}
		}
		
		private string current17;
		[DefaultValue(null)]
		[XmlAttribute("Current17")]
		public string Current17
		{
			get { return current17; }
			set
			{
				current17 = value;
			}
		}
		
		private string current18;
		[DefaultValue(null)]
		[XmlAttribute("Current18")]
		public string Current18
		{
			get { return current18; }
			set
			{
				current18 = value;
			}
		}
		
		private string current19;
		[XmlAttribute("Current19")]
		[DefaultValue(null)]
		public string Current19
		{
			get { return current19; }
			set
			{
				current19 = value;
			}
		}
		
		private string current2;
		[DefaultValue(null)]
		[XmlAttribute("Current2")]
		public string Current2
		{
			get { return current2; }
			set
			{
				current2 = value;
			}
		}
		
		private string current3;
		[XmlAttribute("Current3")]
		[DefaultValue(null)]
		public string Current3
		{
			get { return current3; }
			set
			{
				current3 = value;
			}
		}
		
		private string current4;
        [DefaultValue(null)]
		[XmlAttribute("Current4")]
		public string Current4
		{
			get { return current4; }
			set
			{
				current4 = value;
			}
		}
		
		private string current5;
		[DefaultValue(null)]
		[XmlAttribute("Current5")]
		public string Current5
		{
			get { return current5; }
			set
			{
				current5 = value;
			}
		}
		
		private string current6;
		[XmlAttribute("Current6")]
		[DefaultValue(null)]
		public string Current6
		{
			get { return current6; }
			set
			{
				current6 = value;
			}
		}
		
		private string current7;
		[DefaultValue(null)]
		[XmlAttribute("Current7")]
		public string Current7
		{
			get { return current7; }
			set
			{
				current7 = value;
			}
		}
		
		private string current8;
		[DefaultValue(null)]
		[XmlAttribute("Current8")]
		public string Current8
		{
			get { return current8; }
			set
			{
				current8 = value;
			}
		}
		
		private string current9;
		[DefaultValue(null)]
		[XmlAttribute("Current9")]
		public string Current9
		{
			get { return current9; }
			set
			{
				current9 = value;
			}
		}
		
		/// <summary>
		/// Time1 through Time19 continue Time0 with the same text-based ordering of names. Each is
		/// a separate nullable string.
		/// </summary>
		private string time1;
		[XmlAttribute("Time1")]
		[DefaultValue(null)]
		public string Time1
		{
			get { return time1; }
			set
			{
				time1 = value;
			}
		}
		
		private string time10;
		[DefaultValue(null)]
		[XmlAttribute("Time10")]
		public string Time10
		{
			get { return time10; }
			set
			{
				time10 = value;
			}
		}
		
		private string time11;
		[DefaultValue(null)]
		[XmlAttribute("Time11")]
		public string Time11
		{
			get { return time11; }
			set
			{
				time11 = value;
			}
		}
		
		private string time12;
		[XmlAttribute("Time12")]
		[DefaultValue(null)]
		public string Time12
		{
			get { return time12; }
			set
			{
				time12 = value;
			}
		}
		
		private string time13;
		[DefaultValue(null)]
		[XmlAttribute("Time13")]
		public string Time13
		{
			get { return time13; }
			set
			{
				time13 = value;
			}
		}
		
		private string time14;
		[DefaultValue(null)]
		[XmlAttribute("Time14")]
		public string Time14
		{
			get { return time14; }
			set
			{
				time14 = value;
			}
		}
		
		private string time15;
		[XmlAttribute("Time15")]
		[DefaultValue(null)]
		public string Time15
		{
			get { return time15; }
			set
			{
				time15 = value;
			}
		}
		
		private string time16;
		[DefaultValue(null)]
		[XmlAttribute("Time16")]
		public string Time16
		{
			get { return time16; }
			set
			{
				time16 = value;
			}
		}
		
		private string time17;
		[DefaultValue(null)]
		[XmlAttribute("Time17")]
		public string Time17
		{
			get { return time17; }
			set
			{
				time17 = value;
			}
		}
		
		private string time18;
		[DefaultValue(null)]
		[XmlAttribute("Time18")]
		public string Time18
		{
			get { return time18; }
			set
			{
				time18 = value;
			}
		}
		
		private string time19;
		[XmlAttribute("Time19")]
		[DefaultValue(null)]
		public string Time19
		{
			get { return time19; }
			set
			{
				time19 = value;
			}
		}
		
		private string time2;
		[DefaultValue(null)]
		[XmlAttribute("Time2")]
		public string Time2
		{
			get { return time2; }
			set
			{
				time2 = value;
			}
		}
		
		private string time3;
		[DefaultValue(null)]
		[XmlAttribute("Time3")]
		public string Time3
		{
			get { return time3; }
			set
			{
				time3 = value;
			}
		}
		
		private string time4;
        [DefaultValue(null)]
		[XmlAttribute("Time4")]
		public string Time4
		{
			get { return time4; }
			set
			{
				time4 = value;
			}
		}
		
		private string time5;
        [DefaultValue(null)]
		[XmlAttribute("Time5")]
		public string Time5
		{
			get { return time5; }
			set
			{
				time5 = value;
			}
		}
		
		private string time6;
		[DefaultValue(null)]
		[XmlAttribute("Time6")]
		public string Time6
		{
			get { return time6; }
			set
			{
				time6 = value;
			}
		}
		
		private string time7;
		[XmlAttribute("Time7")]
		[DefaultValue(null)]
		public string Time7
		{
			get { return time7; }
			set
			{
				time7 = value;
			}
		}
		
		private string time8;
		[DefaultValue(null)]
		[XmlAttribute("Time8")]
		public string Time8
		{
			get { return time8; }
			set
			{
				time8 = value;
			}
		}
		
		private string time9;
		[DefaultValue(null)]
		[XmlAttribute("Time9")]
		public string Time9
		{
			get { return time9; }
			set
			{
				time9 = value;
			}
		}
		
		/// <summary>
		/// MaxTempValue and MinTempValue are not checked against each other. A minimum greater than
		/// the maximum is stored without complaint.
		/// </summary>
		private string maxTempValue;
		[DefaultValue(null)]
		[XmlAttribute("MaxTempValue")]
		public string MaxTempValue
		{
			get { return maxTempValue; }
			set
			{
				maxTempValue = value;
			}
		}
		
		private string minTempValue;
		[XmlAttribute("MinTempValue")]
		[DefaultValue(null)]
		public string MinTempValue
		{
			get { return minTempValue; }
			set
			{
				minTempValue = value;
			}
		}
		
		/// <summary>
		/// LibDataAccessed and LibDataModified apply to the main conductor and are separate from
		/// the Neutral, Protective and Aux LibData pairs. LibSource, LibType and LibRating are
		/// likewise unrelated to them in this class.
		/// </summary>
		private string libDataAccessed;
		[DefaultValue(null)]
		[XmlAttribute("LibDataAccessed")]
		public string LibDataAccessed
		{
			get { return libDataAccessed; }
			set
			{
				libDataAccessed = value;
			}
		}
		
		private string libDataModified;
		[XmlAttribute("LibDataModified")]
		[DefaultValue(null)]
		public string LibDataModified
		{
			get { return libDataModified; }
			set
			{
				libDataModified = value;
			}
		}
		
		private string loadFactor;
		[XmlAttribute("LoadFactor")]
		[DefaultValue(null)]
		public string LoadFactor
		{
			get { return loadFactor; }
			set
			{
				loadFactor = value;
			}
		}
		
		/// <summary>
		/// PinSCkA is kept apart from SCkA and CalcSCkA. The class reads neither of those when this
		/// value is set.
		/// </summary>
		private string pinSCkA;
		[XmlAttribute("PinSCkA")]
		[DefaultValue(null)]
		public string PinSCkA
		{
			get { return pinSCkA; }
			set
			{
				pinSCkA = value;
			}
		}
		
		/// <summary>
		/// TimeUnit is a single string that no property here reads. Changing it does not rescale
		/// any Time slot or the SC time properties.
		/// </summary>
		private string timeUnit;
		[XmlAttribute("TimeUnit")]
		[DefaultValue(null)]
		public string TimeUnit
		{
			get { return timeUnit; }
			set
			{
				timeUnit = value;
			}
		}
		
		private string tc;
		[DefaultValue(null)]
		[XmlAttribute("Tc")]
		public string Tc
		{
			get { return tc; }
			set
			{
				tc = value;
			}
		}
		
		private string ta;
		[XmlAttribute("Ta")]
		[DefaultValue(null)]
		public string Ta
		{
			get { return ta; }
			set
			{
				ta = value;
			}
		}
		
		/// <summary>
		/// Tolerance is free text. A value like "5" or "5%" is stored exactly as written.
		/// </summary>
		private string tolerance;
		[DefaultValue(null)]
		[XmlAttribute("Tolerance")]
		public string Tolerance
		{
			get { return tolerance; }
			set
			{
				tolerance = value;
			}
		}
		
		/// <summary>
		/// MFRName has the alias "MFR Name". It is not checked against CoatingManufacturer,
		/// FireStopManufacturer or FireWrapManufacturer.
		/// </summary>
		private string mFRName;
        [Alias("MFR Name")]
		[XmlAttribute("MFRName")]
		[DefaultValue(null)]
		public string MFRName
		{
			get { return mFRName; }
			set
			{
				mFRName = value;
			}
		}
		
		/// <summary>
		/// Weight has no unit attribute, and UnitLength is not applied to it.
		/// </summary>
		private string weight;
		[XmlAttribute("Weight")]
		[DefaultValue(null)]
		public string Weight
		{
			get { return weight; }
			set
			{
				weight = value;
			}
		}
		
		/// <summary>
		/// ApplyPF is stored without reference to OperatingLoadPF or UserDefLoadingPF.
		/// </summary>
		private string applyPF;
		[XmlAttribute("ApplyPF")]
		[DefaultValue(null)]
		public string ApplyPF
		{
			get { return applyPF; }
			set
			{
				applyPF = value;
			}
		}
		
		private string aS3008SubType;
		[DefaultValue(null)]
		[XmlAttribute("AS3008SubType")]
		public string AS3008SubType
		{
			get { return aS3008SubType; }
			set
			{
				aS3008SubType = value;
			}
		}
		
		/// <summary>
		/// CheckedBy and CheckedTime are strings. The time is never parsed, so any format is kept
		/// and written back unchanged.
		/// </summary>
		private string checkedBy;
		[XmlAttribute("CheckedBy")]
		[DefaultValue(null)]
		public string CheckedBy
		{
			get { return checkedBy; }
			set
			{
				checkedBy = value;
			}
		}
		
		private string checkedTime;
		[DefaultValue(null)]
		[XmlAttribute("CheckedTime")]
		public string CheckedTime
		{
			get { return checkedTime; }
			set
			{
				checkedTime = value;
			}
		}
		
		private string completeSurrounded;
		[DefaultValue(null)]
		[XmlAttribute("CompleteSurrounded")]
		public string CompleteSurrounded
		{
			get { return completeSurrounded; }
			set
			{
				completeSurrounded = value;
			}
		}
		
		/// <summary>
		/// DataRevs, Issue and Revision are three unrelated strings. The class does not increment
		/// or compare any of them.
		/// </summary>
		private string dataRevs;
		[XmlAttribute("DataRevs")]
		[DefaultValue(null)]
		public string DataRevs
		{
			get { return dataRevs; }
			set
			{
				dataRevs = value;
			}
		}
		
		private string depthOfLaying;
		[DefaultValue(null)]
		[XmlAttribute("DepthOfLaying")]
		public string DepthOfLaying
		{
			get { return depthOfLaying; }
			set
			{
				depthOfLaying = value;
			}
		}
		
		private string derateForBunch;
		[DefaultValue(null)]
		[XmlAttribute("DerateForBunch")]
		public string DerateForBunch
		{
			get { return derateForBunch; }
			set
			{
				derateForBunch = value;
			}
		}
		
		/// <summary>
		/// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime, SwitchTime and
		/// SpareAvail are stored as text. No numeric range applies, so "-1" would be accepted.
		/// </summary>
		private string failureRate;
		[DefaultValue(null)]
		[XmlAttribute("FailureRate")]
		public string FailureRate
		{
			get { return failureRate; }
			set
			{
				failureRate = value;
			}
		}
		
		private string iEC60502SubType;
		[XmlAttribute("IEC60502SubType")]
		[DefaultValue(null)]
		public string IEC60502SubType
		{
			get { return iEC60502SubType; }
			set
			{
				iEC60502SubType = value;
			}
		}
		
		private string issue;
		[XmlAttribute("Issue")]
		[DefaultValue(null)]
		public string Issue
		{
			get { return issue; }
			set
			{
				issue = value;
			}
		}
		
		private string libRating;
		[DefaultValue(null)]
		[XmlAttribute("LibRating")]
		public string LibRating
		{
			get { return libRating; }
			set
			{
				libRating = value;
			}
		}
		
		private string libSource;
		[DefaultValue(null)]
		[XmlAttribute("LibSource")]
		public string LibSource
		{
			get { return libSource; }
			set
			{
				libSource = value;
			}
		}
		
		private string libType;
		[XmlAttribute("LibType")]
		[DefaultValue(null)]
		public string LibType
		{
			get { return libType; }
			set
			{
				libType = value;
			}
		}
		
		private string loadSector;
		[XmlAttribute("LoadSector")]
		[DefaultValue(null)]
		public string LoadSector
		{
			get { return loadSector; }
			set
			{
				loadSector = value;
			}
		}
		
		/// <summary>
		/// Locked is never read by any setter. Every property stays assignable whatever Locked
		/// holds, including during deserialization.
		/// </summary>
		private string locked;
		[XmlAttribute("Locked")]
		[DefaultValue(null)]
		public string Locked
		{
			get { return locked; }
			set
			{
				locked = value;
			}
		}
		
		private string mTTR;
		[XmlAttribute("MTTR")]
		[DefaultValue(null)]
		public string MTTR
		{
			get { return mTTR; }
			set
			{
				mTTR = value;
			}
		}
		
		/// <summary>
		/// Multiple1C is a string and has no effect on NumberOfWires or CondPerCable.
		/// </summary>
		private string multiple1C;
		[DefaultValue(null)]
		[XmlAttribute("Multiple1C")]
		public string Multiple1C
		{
			get { return multiple1C; }
			set
			{
				multiple1C = value;
			}
		}
		
		private string nFC15100SubType;
		[XmlAttribute("NFC15100SubType")]
		[DefaultValue(null)]
		public string NFC15100SubType
		{
			get { return nFC15100SubType; }
			set
			{
				nFC15100SubType = value;
			}
		}
		
		private string noOfLoads;
		[XmlAttribute("NoOfLoads")]
		[DefaultValue(null)]
		public string NoOfLoads
		{
			get { return noOfLoads; }
			set
			{
				noOfLoads = value;
			}
		}
		
		private string numberOfConduit;
		[XmlAttribute("NumberOfConduit")]
		[DefaultValue(null)]
		public string NumberOfConduit
		{
			get { return numberOfConduit; }
			set
			{
				numberOfConduit = value;
			}
		}
		
		private string numberOfLayers; 
		[DefaultValue(null)]
		[XmlAttribute("NumberOfLayers")]
		public string NumberOfLayers
		{
			get { return numberOfLayers; }
			set
			{
				numberOfLayers = value;
			}
		}
		
		private string oneLineDWG;
		[DefaultValue(null)]
		[XmlAttribute("OneLineDWG")]
		public string OneLineDWG
		{
			get { return oneLineDWG; }
			set
			{
				oneLineDWG = value;
			}
		}
		
		private string operatingLoadPF;
		[XmlAttribute("OperatingLoadPF")]
		[DefaultValue(null)]
		public string OperatingLoadPF
		{
			get { return operatingLoadPF; }
			set
			{
				operatingLoadPF = value;
			}
		}
		
		private string operatingLoadPFPhaseA;
		[DefaultValue(null)]
		[XmlAttribute("OperatingLoadPFPhaseA")]
		public string OperatingLoadPFPhaseA
		{
			get { return operatingLoadPFPhaseA; }
			set
			{
				operatingLoadPFPhaseA = value;
			}
		}
		
		private string operatingLoadPFPhaseB;
		[DefaultValue(null)]
		[XmlAttribute("OperatingLoadPFPhaseB")]
		public string OperatingLoadPFPhaseB
		{
			get { return operatingLoadPFPhaseB; }
			set
			{
				operatingLoadPFPhaseB = value;
			}
		}
		
		private string operatingLoadPFPhaseC;
		[XmlAttribute("OperatingLoadPFPhaseC")]
		[DefaultValue(null)]
		public string OperatingLoadPFPhaseC
		{
			get { return operatingLoadPFPhaseC; }
			set
			{
				operatingLoadPFPhaseC = value;
			}
		}
		
		private string outageRate;
		[XmlAttribute("OutageRate")]
		[DefaultValue(null)]
		public string OutageRate
		{
			get { return outageRate; }
			set
			{
				outageRate = value;
			}
		}
		
		private string outageTime;
		[DefaultValue(null)]
		[XmlAttribute("OutageTime")]
		public string OutageTime
		{
			get { return outageTime; }
			set
			{
				outageTime = value;
			}
		}
		
		private string permFailureRate;
		[DefaultValue(null)]
		[XmlAttribute("PermFailureRate")]
		public string PermFailureRate
		{
			get { return permFailureRate; }
			set
			{
				permFailureRate = value;
			}
		}
		
		/// <summary>
		/// PurchasingDate is not a DateTime. Its text is never parsed or validated, so the date
		/// format is whatever the writer used.
		/// </summary>
		private string purchasingDate;
		[DefaultValue(null)]
		[XmlAttribute("PurchasingDate")]
		public string PurchasingDate
		{
			get { return purchasingDate; }
			set
			{
				purchasingDate = value;
			}
		}
		
		private string referenceDWG;
		[DefaultValue(null)]
		[XmlAttribute("ReferenceDWG")]
		public string ReferenceDWG
		{
			get { return referenceDWG; }
			set
			{
				referenceDWG = value;
			}
		}
		
		private string replaceTime;
		[XmlAttribute("ReplaceTime")]
		[DefaultValue(null)]
		public string ReplaceTime
		{
			get { return replaceTime; }
			set
			{
				replaceTime = value;
			}
		}
		
		private string revision;
		[DefaultValue(null)]
		[XmlAttribute("Revision")]
		public string Revision
		{
			get { return revision; }
			set
			{
				revision = value;
			}
		}
		
		private string separateEnclosure;
		[XmlAttribute("SeparateEnclosure")]
		[DefaultValue(null)]
		public string SeparateEnclosure
		{
			get { return separateEnclosure; }
			set
			{
				separateEnclosure = value;
			}
		}
		
		private string solarRadiateOpt;
		[XmlAttribute("SolarRadiateOpt")]
		[DefaultValue(null)]
		public string SolarRadiateOpt
		{
			get { return solarRadiateOpt; }
			set
			{
				solarRadiateOpt = value;
			}
		}
		
		private string spareAvail;
		[DefaultValue(null)]
		[XmlAttribute("SpareAvail")]
		public string SpareAvail
		{
			get { return spareAvail; }
			set
			{
				spareAvail = value;
			}
		}
		
		private string switchTime;
		[DefaultValue(null)]
		[XmlAttribute("SwitchTime")]
		public string SwitchTime
		{
			get { return switchTime; }
			set
			{
				switchTime = value;
			}
		}
		
		/// <summary>
		/// UnitLength is never applied to the per-length values. For example, RCalcPosValue keeps
		/// its stored text when UnitLength changes.
		/// </summary>
		private string unitLength;
		[DefaultValue(null)]
		[XmlAttribute("UnitLength")]
		public string UnitLength
		{
			get { return unitLength; }
			set
			{
				unitLength = value;
			}
		}
		
		/// <summary>
		/// UserDefDerateFactor and UserDefDerateOpt are stored independently of AmpacityDerated.
		/// Setting a factor here does not recalculate any ampacity.
		/// </summary>
		private string userDefDerateFactor;
		[DefaultValue(null)]
		[XmlAttribute("UserDefDerateFactor")]
		public string UserDefDerateFactor
		{
			get { return userDefDerateFactor; }
			set
			{
				userDefDerateFactor = value;
			}
		}
		
		private string userDefDerateOpt;
		[XmlAttribute("UserDefDerateOpt")]
		[DefaultValue(null)]
		public string UserDefDerateOpt
		{
			get { return userDefDerateOpt; }
			set
			{
				userDefDerateOpt = value;
			}
		}
		
		/// <summary>
		/// UserDefLoadingPF is separate from OperatingLoadPF and its per-phase properties. The
		/// class applies none of them.
		/// </summary>
		private string userDefLoadingPF;
		[DefaultValue(null)]
		[XmlAttribute("UserDefLoadingPF")]
		public string UserDefLoadingPF
		{
			get { return userDefLoadingPF; }
			set
			{
				userDefLoadingPF = value;
			}
		}
		
		/// <summary>
		/// CondPerCable is the last property in the region. New properties added after it must keep
		/// a public getter and a public setter, because XmlSerializer skips properties it cannot
		/// both read and write. Each one also needs an XmlAttribute name not already used in Cable
		/// or CableBase.
		/// </summary>
		private string condPerCable;
		[XmlAttribute("CondPerCable")]
		[DefaultValue(null)]
		public string CondPerCable
		{
			get { return condPerCable; }
			set
			{
				condPerCable = value;
			}
		}
		
        #endregion
	}
}
