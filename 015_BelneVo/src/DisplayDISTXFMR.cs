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
	public class DisplayDISTXFMR : DisplayBase
	{

		private string hVGrdField;

		private string hVGrdZField;

		private string lVGrdField;

		private string lVGrdZField;

		private string lVOnJPSideField;

		private string ratedKVField;

		private string tapField;

		private string tDPhaseField;		

		private string ownershipField;

		private string secOnJPSideField;

		private string hvGrdOpenDelta;
		private string lvGrdOpenDelta;
		private string missingPhase;
		private string groundingPhase;
		private string phaseShiftAngle;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string HVGrdOpenDelta
		{
			get
			{
				return this.hvGrdOpenDelta;
			}
			set
			{
				this.hvGrdOpenDelta = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LVGrdOpenDelta
		{
			get
			{
				return this.lvGrdOpenDelta;
			}
			set
			{
				this.lvGrdOpenDelta = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MissingPhase
		{
			get
			{
				return this.missingPhase;
			}
			set
			{
				this.missingPhase = value;
			}
		}
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string GroundingPhase
		{
			get
			{
				return this.groundingPhase;
			}
			set
			{
				this.groundingPhase = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string PhaseShiftAngle
		{
			get
			{
				return this.phaseShiftAngle;
			}
			set
			{
				this.phaseShiftAngle = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string HVGrd
		{
			get
			{
				return this.hVGrdField;
			}
			set
			{
				this.hVGrdField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string HVGrdZ
		{
			get
			{
				return this.hVGrdZField;
			}
			set
			{
				this.hVGrdZField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LVGrd
		{
			get
			{
				return this.lVGrdField;
			}
			set
			{
				this.lVGrdField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LVGrdZ
		{
			get
			{
				return this.lVGrdZField;
			}
			set
			{
				this.lVGrdZField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string LVOnJPSide
		{
			get
			{
				return this.lVOnJPSideField;
			}
			set
			{
				this.lVOnJPSideField = value;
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
		public string Tap
		{
			get
			{
				return this.tapField;
			}
			set
			{
				this.tapField = value;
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
		public string SecOnJPSide
		{
			get
			{
				return this.secOnJPSideField;
			}
			set
			{
				this.secOnJPSideField = value;
			}
		}		
	}
}
