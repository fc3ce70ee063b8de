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
	public class DisplayDISTFUSE : DisplayBase
	{	
		private string ratedKVField;
		private string statusField;
		private string tDPhaseField;		
		private string breakingField;
		private string continuousField;
		private string interruptingField;	
		private string ownershipField;		
		private string sizeIDField;
		private string standardField;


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
		public string Status
		{
			get
			{
				return this.statusField;
			}
			set
			{
				this.statusField = value;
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
		public string Breaking
		{
			get
			{
				return this.breakingField;
			}
			set
			{
				this.breakingField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Continuous
		{
			get
			{
				return this.continuousField;
			}
			set
			{
				this.continuousField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Interrupting
		{
			get
			{
				return this.interruptingField;
			}
			set
			{
				this.interruptingField = value;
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
		public string SizeID
		{
			get
			{
				return this.sizeIDField;
			}
			set
			{
				this.sizeIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Standard
		{
			get
			{
				return this.standardField;
			}
			set
			{
				this.standardField = value;
			}
		}		
	}
}
