using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using TalviRix;

namespace BelneVo
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]	
	public class DisplayDISTCABLE : DisplayBase
	{
		private string conductorsPerPhaseField;

		private string lengthField;

		private string lengthUnitField;

		private string ratedKVField;

		private string tDPhaseField;

		private string baseTempField;

		private string conductorSizeField;

		private string conductorsPerCableField;

		private string conductorTypeField;

		private string createdTimeField;

		private string dateInstalledField;

		private string groupNumberField;

		private string libHeaderField;

		private string maintenancedByField;

		private string maintenancedTimeField;

		private string maxTempField;

		private string minTempField;

		private string nextMaintenanceTimeField;

		private string ohmsPerLengthField;

		private string ohmsPerLengthUnitField;

		private string ownershipField;

		private string protectiveConductorRField;

		private string protectiveConductorSizeField;

		private string protectiveConductorTypeField;

		private string protectiveConductorXField;

		private string rValueField;

		private string toleranceField;

		private string xValueField;

		private string yValueField;		

		private string zUnitOptionField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ConductorsPerPhase
		{
			get
			{
				return this.conductorsPerPhaseField;
			}
			set
			{
				this.conductorsPerPhaseField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Length
		{
			get
			{
				return this.lengthField;
			}
			set
			{
				this.lengthField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LengthUnit
		{
			get
			{
				return this.lengthUnitField;
			}
			set
			{
				this.lengthUnitField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string RatedKV
		{
			get
			{
				return this.ratedKVField;
			}
			set
			{
				this.ratedKVField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string TDPhase
		{
			get
			{
				return this.tDPhaseField;
			}
			set
			{
				this.tDPhaseField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string BaseTemp
		{
			get
			{
				return this.baseTempField;
			}
			set
			{
				this.baseTempField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ConductorSize
		{
			get
			{
				return this.conductorSizeField;
			}
			set
			{
				this.conductorSizeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ConductorsPerCable
		{
			get
			{
				return this.conductorsPerCableField;
			}
			set
			{
				this.conductorsPerCableField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ConductorType
		{
			get
			{
				return this.conductorTypeField;
			}
			set
			{
				this.conductorTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string CreatedTime
		{
			get
			{
				return this.createdTimeField;
			}
			set
			{
				this.createdTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string DateInstalled
		{
			get
			{
				return this.dateInstalledField;
			}
			set
			{
				this.dateInstalledField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string GroupNumber
		{
			get
			{
				return this.groupNumberField;
			}
			set
			{
				this.groupNumberField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LibHeader
		{
			get
			{
				return this.libHeaderField;
			}
			set
			{
				this.libHeaderField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MaintenancedBy
		{
			get
			{
				return this.maintenancedByField;
			}
			set
			{
				this.maintenancedByField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MaintenancedTime
		{
			get
			{
				return this.maintenancedTimeField;
			}
			set
			{
				this.maintenancedTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MaxTemp
		{
			get
			{
				return this.maxTempField;
			}
			set
			{
				this.maxTempField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MinTemp
		{
			get
			{
				return this.minTempField;
			}
			set
			{
				this.minTempField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string NextMaintenanceTime
		{
			get
			{
				return this.nextMaintenanceTimeField;
			}
			set
			{
				this.nextMaintenanceTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string OhmsPerLength
		{
			get
			{
				return this.ohmsPerLengthField;
			}
			set
			{
				this.ohmsPerLengthField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string OhmsPerLengthUnit
		{
			get
			{
				return this.ohmsPerLengthUnitField;
			}
			set
			{
				this.ohmsPerLengthUnitField = value;
			}
		}	
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Ownership
		{
			get
			{
				return this.ownershipField;
			}
			set
			{
				this.ownershipField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ProtectiveConductorR
		{
			get
			{
				return this.protectiveConductorRField;
			}
			set
			{
				this.protectiveConductorRField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ProtectiveConductorSize
		{
			get
			{
				return this.protectiveConductorSizeField;
			}
			set
			{
				this.protectiveConductorSizeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ProtectiveConductorType
		{
			get
			{
				return this.protectiveConductorTypeField;
			}
			set
			{
				this.protectiveConductorTypeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ProtectiveConductorX
		{
			get
			{
				return this.protectiveConductorXField;
			}
			set
			{
				this.protectiveConductorXField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string RValue
		{
			get
			{
				return this.rValueField;
			}
			set
			{
				this.rValueField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Tolerance
		{
			get
			{
				return this.toleranceField;
			}
			set
			{
				this.toleranceField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string XValue
		{
			get
			{
				return this.xValueField;
			}
			set
			{
				this.xValueField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string YValue
		{
			get
			{
				return this.yValueField;
			}
			set
			{
				this.yValueField = value;
			}
		}		

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ZUnitOption
		{
			get
			{
				return this.zUnitOptionField;
			}
			set
			{
				this.zUnitOptionField = value;
			}
		}		
	}
}
