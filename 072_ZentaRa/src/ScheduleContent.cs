using System;
using System.Xml.Serialization;
using ZentaRa;

namespace ZentaRa
{
	/// <summary>
	/// This is the base class for two kinds of schedule: power (meter) schedules and fuel/adder schedules
	/// </summary>
	[Serializable()]
	public class ScheduleContent : System.IComparable
	{
		protected ScheduleContentType m_ContentType = ScheduleContentType.Unknown;
		//common to both types
		protected bool m_Locked;
		//power meter only:
		protected int m_RampUp = 10;
		protected int m_RampDown = 10;
		protected ScheduleType m_Type = ScheduleType.Dynamic;
		protected ScheduleModel m_Model;
		protected string m_MW = string.Empty;
		protected string m_TariffID = string.Empty;
		protected float m_MarketQuote;
		protected float m_ModifyAdder;
		internal bool m_POT;
		//fuel cost schedule only:
		protected string m_FuelCost = string.Empty;
		protected int m_DynamicTagID = -1;
		internal float m_Version = s_CurrentVersion;

		#region constructors
		public ScheduleContent()
		{
		}
		#endregion constructors

		#region copy constructor methods

		/// <summary>
		/// Unlike the typed overloads, this copies every field, including the version.
		/// </summary>
		public void Copy( ScheduleContent Other )
		{
			if (this != Other)
			{
				m_ContentType = Other.m_ContentType;

				// common
				m_Locked = Other.m_Locked;

				// power meter only
				m_RampUp = Other.m_RampUp;
				m_RampDown = Other.m_RampDown;
				m_Type = Other.m_Type;
				m_Model = Other.m_Model;
				m_MW = Other.m_MW;
				m_TariffID = Other.m_TariffID;
				m_MarketQuote = Other.m_MarketQuote;
				m_ModifyAdder = Other.m_ModifyAdder;
				m_POT = Other.m_POT;

				// fuel cost only
				m_FuelCost = Other.m_FuelCost;
				m_DynamicTagID = Other.m_DynamicTagID;
				m_Version = Other.m_Version;
			}
		}

		/// <summary>
		/// Copies no fuel cost and no version, so the fuel cost and version already held here are
		/// kept.
		/// </summary>
		public void Copy( MeterScheduleContent Other )
		{
			m_ContentType = Other.ContentType;

			// common
			m_Locked = Other.Locked;

			// power meter only
			m_RampUp = Other.RampUp;
			m_RampDown = Other.RampDown;
			m_Type = Other.Type;
			m_Model = Other.Model;
			m_MW = Other.MW;
			m_TariffID = Other.TariffID;
			m_MarketQuote = Other.MarketQuote;
			m_ModifyAdder = Other.ModifyAdder;
			m_POT = Other.POT;
			m_DynamicTagID = Other.DynamicTagID;
		}

		/// <summary>
		/// Copies only the type, fuel cost and dynamic tag ID after the common fields; meter fields
		/// are left unchanged.
		/// </summary>
		public void Copy( FuelScheduleContent Other )
		{
			m_ContentType = Other.ContentType;

			// common
			m_Locked = Other.Locked;

			// fuel cost only
			m_Type = Other.Type;
			m_FuelCost = Other.FuelCost;
			m_DynamicTagID = Other.DynamicTagID;
		}
		#endregion

		#region xml ser/deser

		/// <summary>
		/// Serialize this content item to an xml string
		/// </summary>
		/// <returns>Xml string</returns>
		protected string GetContentXml()
		{
			// Any content type other than MeterSchedule, including Unknown, is serialized as fuel
			// content.
			if (m_ContentType == ScheduleContentType.Meter)
				return MeterScheduleContent.GetContentXml(this);
			return FuelScheduleContent.GetContentXml(this);
		}

		/// <summary>
		/// convert content from XML to corresponding schedule object
		/// </summary>
		/// <param name="XML">Xml string</param>
		/// <param name="Content">Either MeterScheduleContent or FuelScheduleContent</param>
		public static void GetContent( string XML, ScheduleContent Content )
		{
			//meter sched
			if (0 < XML.IndexOf(typeof(MeterScheduleContent).Name))
				MeterScheduleContent.GetContent(XML, Content);
			else //fuel sched
				FuelScheduleContent.GetContent(XML, Content);
		}
		#endregion xml ser/deser

		#region properties

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public ScheduleContentType ContentType
		{
			get { return m_ContentType; }
			set
			{
				m_ContentType = value;
			}
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public virtual bool Locked
		{
			get { return m_Locked; }
			set { m_Locked = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public int RampUp
		{
			get { return m_RampUp; }
			set
			{
				m_RampUp = value;
			}
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public int RampDown
		{
			get { return m_RampDown; }
			set
			{
				m_RampDown = value;
			}
		}

		[XmlAttribute]
		public ScheduleType Type
		{
			get { return m_Type; }
			set
			{
				m_Type = value;
			}
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public virtual ScheduleModel Model
		{
			get { return m_Model; }
			set
			{
				m_Model = value;
				//BuySell is a "pseudo model", wich actually
				// translates to "Buy"
				if (m_Model == ScheduleModel.BuySell)
					m_Model = ScheduleModel.Buy;
			}
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public string MW
		{
			get
			{
				// Manual schedules report an empty MW while still keeping the stored value, so
				// switching back to another type brings it back.
				if (ScheduleType.Manual == m_Type)
					return (string.Empty);
				return m_MW;
			}
			set
			{
				m_MW = value;
			}
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public string TariffID
		{
			get { return m_TariffID; }
			set { m_TariffID = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public float MarketQuote
		{
			get { return m_MarketQuote; }
			set { m_MarketQuote = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public float ModifyAdder
		{
			get { return m_ModifyAdder; }
			set { m_ModifyAdder = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public virtual bool POT
		{
			get { return m_POT; }
			set { m_POT = value; }
		}

		// fuel cost
		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public string FuelCost
		{
			get { return m_FuelCost; }
			set { m_FuelCost = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public int DynamicTagID
		{
			get { return m_DynamicTagID; }
			set { m_DynamicTagID = value; }
		}

		/// <summary>
		/// serialized as xml attribute
		/// </summary>
		[XmlAttribute]
		public float Version
		{
			// Always reports the current version, so serializing stamps the current version while
			// the value read in stays in m_Version.
			get { return s_CurrentVersion; }
			set { m_Version = value; }
		}

		#endregion properties

		#region IComparable

		public virtual int CompareTo( object obj )
		{
			if (!(obj is ScheduleContent))
				throw new ArgumentException("CompareTo() argument is not a ScheduleContent", "obj");

			ScheduleContent sc = obj as ScheduleContent;
			int ret;

			ret = m_ContentType.CompareTo(sc.m_ContentType);
			if (ret != 0)
				return ret;

			ret = m_Type.CompareTo(sc.m_Type);
			if (0 != ret)
				return ret;

			if (m_ContentType == ScheduleContentType.Meter)
			{
				// Lock state, model and the fields after it are compared only for meter schedules;
				// fuel schedules are compared on type and fuel cost only.
				ret = m_Locked.CompareTo(sc.m_Locked);
				if (ret != 0)
					return ret;

				ret = Model.CompareTo(sc.Model);
				if (0 != ret)
					return ret;

				// MW, TariffID and FuelCost must not be null here, or CompareTo throws.
				ret = m_MW.CompareTo(sc.m_MW);
				if (ret != 0)
					return ret;

				ret = m_TariffID.CompareTo(sc.m_TariffID);
				if (ret != 0)
					return ret;

				ret = m_MarketQuote.CompareTo(sc.m_MarketQuote);
				if (ret != 0)
					return ret;

				ret = m_RampUp.CompareTo(sc.m_RampUp);
				if (ret != 0)
					return ret;

				ret = m_RampDown.CompareTo(sc.m_RampDown);
				if (ret != 0)
					return ret;

				ret = m_ModifyAdder.CompareTo(sc.m_ModifyAdder);
				if (ret != 0)
					return ret;

				ret = POT.CompareTo(sc.POT);
				if (ret != 0)
					return ret;

				// The dynamic tag ID takes part only for Dynamic schedules; otherwise the result
				// is the 0 left by the POT comparison.
				if (ScheduleType.Dynamic == m_Type)
					ret = m_DynamicTagID.CompareTo(sc.m_DynamicTagID);
			}
			else
			{
				ret = m_FuelCost.CompareTo(sc.m_FuelCost);
			}
			return ret;
		}

		#endregion IComparable

		#region Constants
		//increment content version, which will happen whenever new fields are added
		internal static float s_CurrentVersion = 7;
		#endregion Constants
	}
}
