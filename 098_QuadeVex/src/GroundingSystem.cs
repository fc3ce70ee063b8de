/*
 * Stores grounding system display options: how a faulted bus is shown, color choices for grounding
 * elements, ground switches and instrumentation, a LowZ value, and an image index and file name.
 * The parameterless constructor supplies defaults, the seven-argument one takes every value, and
 * the copy constructor duplicates another instance field by field. Each property maps to an XML
 * attribute, so an instance serializes as a single element with no child elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace QuadeVex
{
	[Serializable()]
	public class GroundingSystem 
	{
		protected FaultedBusOption m_FaultedBusOption;
		protected GroundingElementsColor m_GroundingElementsColor;
		protected GroundSwitchColor m_GroundSwitchColor;
		protected InstrumentationColor m_InstrumentationColor;
		protected float m_LowZValue;
		protected int m_ImageIndex;
		protected string m_ImageFilename;

		/// <summary>
		/// These defaults also fill any attribute missing from XML, since XmlSerializer builds
		/// instances through this parameterless constructor before applying the attributes it
		/// finds.
		/// </summary>
		public GroundingSystem()
		{
			m_FaultedBusOption = FaultedBusOption.Color;
			m_GroundingElementsColor = GroundingElementsColor.UserDefined;
			m_GroundSwitchColor = GroundSwitchColor.UserDefined;
			m_InstrumentationColor = InstrumentationColor.UserDefined;
			m_LowZValue = 50;
			m_ImageIndex = 0;
			m_ImageFilename = String.Empty;
		}

		public GroundingSystem(FaultedBusOption theFaultedBusOption, GroundingElementsColor theGroundingElementsColor, GroundSwitchColor theGroundSwitchColor, InstrumentationColor theInstrumentationColor, float theLowZValue, int theImageIndex, string theImageName)
		{
			m_FaultedBusOption = theFaultedBusOption;
			m_GroundingElementsColor = theGroundingElementsColor;
			m_GroundSwitchColor = theGroundSwitchColor;
			m_LowZValue = theLowZValue;
			m_ImageIndex = theImageIndex;
			m_ImageFilename = theImageName;
			m_InstrumentationColor = theInstrumentationColor;
		}

		# region Copy constructor
		/// <summary>
		/// All fields are value types or a string, so this field copy leaves the two instances
		/// independent; a null argument throws.
		/// </summary>
		public GroundingSystem(GroundingSystem another)
		{
			m_FaultedBusOption = another.m_FaultedBusOption;
			m_GroundingElementsColor = another.m_GroundingElementsColor;
			m_GroundSwitchColor = another.m_GroundSwitchColor;
			m_LowZValue = another.m_LowZValue;
			m_ImageIndex = another.m_ImageIndex;
			m_ImageFilename = another.m_ImageFilename;
			m_InstrumentationColor = another.m_InstrumentationColor;
		}
		# endregion 

		#region Gets/Sets

		[XmlAttribute("FaultedBus")]
		public FaultedBusOption FaultedBus
		{
			get{return m_FaultedBusOption;}
			set{m_FaultedBusOption = value;}
		}

		[XmlAttribute("GroundingElement")]
		public GroundingElementsColor GroundingElement
		{
			get{return m_GroundingElementsColor;}
			set{m_GroundingElementsColor = value;}
		}

		[XmlAttribute("GroundSwitch")]
		public GroundSwitchColor GroundSwitch
		{
			get{return m_GroundSwitchColor;}
			set{m_GroundSwitchColor = value;}
		}

		[XmlAttribute("InstrumentationElement")]
		public InstrumentationColor InstrumentationElement
		{
			get{return m_InstrumentationColor;}
			set{m_InstrumentationColor = value;}
		}

		/// <summary>
		/// Written as the LowZ attribute; the default of 50 comes from the parameterless
		/// constructor, not from this property.
		/// </summary>
		[XmlAttribute("LowZ")]
		public float LowZ
		{
			get{return m_LowZValue;}
			set{m_LowZValue = value;}
		}

		[XmlAttribute("ImageIndex")]
		public int ImageIndex
		{
			get{return m_ImageIndex;}
			set{m_ImageIndex = value;}
		}

		/// <summary>
		/// ImageFilename and ImageIndex are set separately, and no code in this class keeps the two
		/// in step.
		/// </summary>
		[XmlAttribute("ImageFilename")]
		public string ImageFilename
		{
			get{return m_ImageFilename;}
			set{m_ImageFilename = value;}
		}

		#endregion 

	}
}
