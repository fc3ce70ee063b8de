/*
 * Holds one wire's data for XmlSerializer, mixing optional text attributes with typed numeric ones
 * and keeping each numeric attribute out of the XML until it has a value. Strings use
 * DefaultValue(null) as in CSDDevice. Each int, long and uint property pairs with a private ...Set
 * flag that its setter raises and a ShouldSerialize method that XmlSerializer consults. Each
 * double starts at NaN and is written only while it holds a non-NaN value. Reading XML runs the
 * constructor and then the setters of the attributes present, so those attributes are written
 * again on output.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace TalviRix
{
	public class CSDWire:BranchElement
	{
		private string tolerance;
		[XmlAttribute("Tolerance"),DefaultValue(null)]
		public string Tolerance
		{
			get
			{
				return tolerance;
			}
			set
			{             
				tolerance= value;
			}
		}

		/// <summary>
		/// Value-type attributes cannot be null, so baseTempSet records whether BaseTemp was ever
		/// assigned; this lets an explicit 0 be written while a never-assigned 0 is omitted.
		/// </summary>
		private int baseTemp;
		private bool baseTempSet;

		[XmlAttribute("BaseTemp")]
		public int BaseTemp
		{
			get
			{
				return baseTemp;
			}
			set
			{             
				// The flag is raised here and never lowered, so once assigned, BaseTemp is written
				// on every later serialization, even if it is set back to 0.
				baseTempSet = true;
				baseTemp= value;
			}
		}
		/// <summary>
		/// XmlSerializer looks for a public bool method named ShouldSerialize plus the property
		/// name and skips the attribute when it returns false.
		/// </summary>
		public bool ShouldSerializeBaseTemp()
		{
			return baseTempSet;
		}

		private long controlCableGID;
		private bool controlCableGIDSet;

		[XmlAttribute("ControlCableGID")]
		public long ControlCableGID
		{
			get
			{
				return controlCableGID;
			}
			set
			{             
				controlCableGIDSet = true;
				controlCableGID= value;					
			}
		}
		public bool ShouldSerializeControlCableGID()
		{
			return controlCableGIDSet;
		}

		private long controlCableIID;
		private bool controlCableIIDSet;

		[XmlAttribute("ControlCableIID")]
		public long ControlCableIID
		{
			get
			{
				return controlCableIID;
			}
			set
			{             
				controlCableIIDSet = true;
				controlCableIID= value;
			}
		}
		public bool ShouldSerializeControlCableIID()
		{
			return controlCableIIDSet;
		}

		/// <summary>
		/// For uint attributes, negative attribute text cannot be converted when XmlSerializer
		/// reads it, so deserialization fails instead of storing a value.
		/// </summary>
		private uint ctrlCableInRev;
		private bool ctrlCableInRevSet;

		[XmlAttribute("CtrlCableInRev")]
		public uint CtrlCableInRev
		{
			get
			{
				return ctrlCableInRev;
			}
			set
			{             
				ctrlCableInRevSet = true;
				ctrlCableInRev= value;
			}
		}
		public bool ShouldSerializeCtrlCableInRev()
		{
			return ctrlCableInRevSet;
		}

		private uint linkToLib;
		private bool linkToLibSet;

		[XmlAttribute("LinkToLib")]
		public uint LinkToLib
		{
			get
			{
				return linkToLib;
			}
			set
			{             
				linkToLibSet = true;
				linkToLib= value;
			}
		}
		public bool ShouldSerializeLinkToLib()
		{
			return linkToLibSet;
		}

		/// <summary>
		/// NaN acts as the unset marker for doubles, so no extra flag is needed; assigning
		/// double.NaN later hides the attribute again, while 0.0 is written.
		/// </summary>
		double lPosValue = Double.NaN;
		[XmlAttribute("LPosValue")]
		public double LPosValue
		{
			get
			{
				return lPosValue;
			}
			set
			{             
				lPosValue = value;
			}
		}
		public bool ShouldSerializeLPosValue()
		{
			// NaN never equals itself, so IsNaN is required here; comparing lPosValue with
			// Double.NaN would always be false and would hide every value.
			return !double.IsNaN(lPosValue);
		}

		private uint noOfWires;
		private bool noOfWiresSet;

		[XmlAttribute("NoOfWires")]
		public uint NoOfWires
		{
			get
			{
				return noOfWires;
			}
			set
			{             
				noOfWiresSet = true;
				noOfWires= value;
			}
		}
		public bool ShouldSerializeNoOfWires()
		{
			return noOfWiresSet;
		}

		/// <summary>
		/// CableAccess is text, so it relies on DefaultValue(null) rather than a ShouldSerialize
		/// method to stay out of the XML while unset.
		/// </summary>
		private string cableAccess;

		[XmlAttribute("CableAccess"),DefaultValue(null)]
		public string CableAccess
		{
			get
			{
				return cableAccess;
			}
			set
			{             
				cableAccess= value;
			}
		}

		private uint cableLengthUnit;
		private bool cableLengthUnitSet;

		[XmlAttribute("CableLengthUnit")]
		public uint CableLengthUnit
		{
			get
			{
				return cableLengthUnit;
			}
			set
			{             
				cableLengthUnitSet = true;
				cableLengthUnit= value;
			}
		}
		public bool ShouldSerializeCableLengthUnit()
		{
			return cableLengthUnitSet;
		}

		private uint cabSize;
		private bool cabSizeSet;

		[XmlAttribute("CabSize")]
		public uint CabSize
		{
			get
			{
				return cabSize;
			}
			set
			{             
				cabSizeSet = true;
				cabSize= value;					
			}
		}
		public bool ShouldSerializeCabSize()
		{
			return cabSizeSet;
		}

		double lengthValue = Double.NaN;

		[XmlAttribute("LengthValue")]
		public double LengthValue
		{
			get
			{
				return lengthValue;
			}
			set
			{             
				lengthValue = value;
			}
		}
		public bool ShouldSerializeLengthValue()
		{
			return !double.IsNaN(lengthValue);
		}

		double rPosValue = Double.NaN;

		[XmlAttribute("RPosValue")]
		public double RPosValue
		{
			get
			{
				return rPosValue;
			}
			set
			{             
				rPosValue= value;
			}
		}
		public bool ShouldSerializeRPosValue()
		{
			return !double.IsNaN(rPosValue);
		}

		double xPosValue = Double.NaN;

		[XmlAttribute("XPosValue")]
		public double XPosValue
		{
			get
			{
				return xPosValue;
			}
			set
			{             
				xPosValue= value;
			}
		}
		public bool ShouldSerializeXPosValue()
		{
			return !double.IsNaN(xPosValue);
		}

		double impedanceUnits = Double.NaN;
		[XmlAttribute("ImpedanceUnits")]
		public double ImpedanceUnits
		{
			get
			{
				return impedanceUnits;
			}
			set
			{             
				impedanceUnits = value;
			}
		}
		public bool ShouldSerializeImpedanceUnits()
		{
			return !double.IsNaN(impedanceUnits);
		}

		/// <summary>
		/// MaxTempValue and MinTempValue each have their own flag and are not compared, so either
		/// can be written without the other.
		/// </summary>
		private int maxTempValue;
		private bool maxTempValueSet;

		[XmlAttribute("MaxTempValue")]
		public int MaxTempValue
		{
			get
			{
				return maxTempValue;
			}
			set
			{             
				maxTempValueSet = true;
				maxTempValue= value;
			}
		}
		public bool ShouldSerializeMaxTempValue()
		{
			return maxTempValueSet;
		}

		private int minTempValue;
		private bool minTempValueSet;

		[XmlAttribute("MinTempValue")]
		public int MinTempValue
		{
			get
			{
				return minTempValue;
			}
			set
			{             
				minTempValueSet = true;
				minTempValue= value;
			}
		}
		public bool ShouldSerializeMinTempValue()
		{
			return minTempValueSet;
		}

		double ohmsPerLengthUnit = Double.NaN;

		[XmlAttribute("OhmsPerLengthUnit")]
		public double OhmsPerLengthUnit
		{
			get
			{
				return ohmsPerLengthUnit;
			}
			set
			{             
				ohmsPerLengthUnit= value;
			}
		}
		public bool ShouldSerializeOhmsPerLengthUnit()
		{
			return !double.IsNaN(ohmsPerLengthUnit);
		}

		double ohmsPerLengthValue = Double.NaN;

		[XmlAttribute("OhmsPerLengthValue")]
		public double OhmsPerLengthValue
		{
			get
			{
				return ohmsPerLengthValue;
			}
			set
			{             
				ohmsPerLengthValue= value;
			}
		}
		public bool ShouldSerializeOhmsPerLengthValue()
		{
			return !double.IsNaN(ohmsPerLengthValue);
		}

		/// <summary>
		/// Unlike CSDDevice, LibDataAccessed and LibDataModified are typed uint here, so
		/// non-numeric attribute text fails deserialization instead of being kept.
		/// </summary>
		private uint libDataAccessed;
		private bool libDataAccessedSet;

		[XmlAttribute("LibDataAccessed")]
		public uint LibDataAccessed
		{
			get
			{
				return libDataAccessed;
			}
			set
			{             
				libDataAccessedSet = true;
				libDataAccessed= value;
			}
		}
		public bool ShouldSerializeLibDataAccessed()
		{
			return libDataAccessedSet;
		}

		private uint libDataModified;
		private bool libDataModifiedSet;

		[XmlAttribute("LibDataModified")]
		public uint LibDataModified
		{
			get
			{
				return libDataModified;
			}
			set
			{             
				libDataModifiedSet = true;
				libDataModified= value;
			}
		}
		public bool ShouldSerializeLibDataModified()
		{
			return libDataModifiedSet;
		}

		/// <summary>
		/// The remaining text attributes follow the CSDDevice pattern: null means absent, and any
		/// other text is stored and written unchanged.
		/// </summary>
		private string equipDesc;
		[XmlAttribute("EquipDesc"),DefaultValue(null)]
		public string EquipDesc
		{
			get
			{
				return equipDesc;
			}
			set
			{             
				equipDesc= value;
			}
		}

		private string equipName;
		[XmlAttribute("EquipName"),DefaultValue(null)]
		public string EquipName
		{
			get
			{
				return equipName;
			}
			set
			{             
				equipName= value;
			}
		}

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


		/// <summary>
		/// Runs for deserialized wires too, before the attribute setters, so the branch marker and
		/// two-pin count hold whatever the XML contains.
		/// </summary>
		public CSDWire()
		{
			isBranch = true;
			numOfPins = 2;
		}

	}
}
