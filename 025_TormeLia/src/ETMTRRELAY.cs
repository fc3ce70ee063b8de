/*
 * Wraps a record of type "MTRRELAY" as 24 string properties, each reading and writing the Val of
 * one fixed m_Props entry, at indexes 0 to 23. Nothing is derived or checked here, so a value
 * written is read back unchanged. The constructor passes the type code to InitProps, and every
 * accessor indexes m_Props directly, so those entries must exist before any property is used.
 */
using System.Xml.Serialization;

namespace TormeLia
{
	public class ETMTRRELAY : ETCommonProps
	{
		public ETMTRRELAY()
		{
			InitProps("MTRRELAY");
		}

		#region Properties
		/// <summary>
		/// Properties bind by index, not by name, so editing an index silently redirects the
		/// property to another entry.
		/// </summary>
		public string CheckerPageInfo
		{
			get { return m_Props[0].Val; }
			set { m_Props[0].Val = value; }
		}

		public string CheckerPageInfo2
		{
			get { return m_Props[1].Val; }
			set { m_Props[1].Val = value; }
		}

		public string CheckerPageRemarks
		{
			get { return m_Props[2].Val; }
			set { m_Props[2].Val = value; }
		}

		public string Instantaneous
		{
			get { return m_Props[3].Val; }
			set { m_Props[3].Val = value; }
		}

		public string InstDelay
		{
			get { return m_Props[4].Val; }
			set { m_Props[4].Val = value; }
		}

		public string InstSetting
		{
			get { return m_Props[5].Val; }
			set { m_Props[5].Val = value; }
		}
     
        public string Description
		{
			get { return m_Props[6].Val; }
			set { m_Props[6].Val = value; }
		}
     
        /// <summary>
        /// DevAction1-5, DevGID1-5 and DevIID1-5 are three sets of five consecutive slots (7-11,
        /// 12-16, 17-21). Nothing in this class ties the nth entries of the sets together beyond
        /// their numeric suffix.
        /// </summary>
        public string DevAction1
		{
			get { return m_Props[7].Val; }
			set { m_Props[7].Val = value; }
		}
     
        public string DevAction2
		{
			get { return m_Props[8].Val; }
			set { m_Props[8].Val = value; }
		}
     
        public string DevAction3
		{
			get { return m_Props[9].Val; }
			set { m_Props[9].Val = value; }
		}
     
        public string DevAction4
		{
			get { return m_Props[10].Val; }
			set { m_Props[10].Val = value; }
		}
     
        public string DevAction5
		{
			get { return m_Props[11].Val; }
			set { m_Props[11].Val = value; }
		}
     
        public string DevGID1
		{
			get { return m_Props[12].Val; }
			set { m_Props[12].Val = value; }
		}
     
        public string DevGID2
		{
			get { return m_Props[13].Val; }
			set { m_Props[13].Val = value; }
		}
     
        public string DevGID3
		{
			get { return m_Props[14].Val; }
			set { m_Props[14].Val = value; }
		}
     
        public string DevGID4
		{
			get { return m_Props[15].Val; }
			set { m_Props[15].Val = value; }
		}
     
        public string DevGID5
		{
			get { return m_Props[16].Val; }
			set { m_Props[16].Val = value; }
		}
     
        public string DevIID1
		{
			get { return m_Props[17].Val; }
			set { m_Props[17].Val = value; }
		}
     
        public string DevIID2
		{
			get { return m_Props[18].Val; }
			set { m_Props[18].Val = value; }
		}
     
        public string DevIID3
		{
			get { return m_Props[19].Val; }
			set { m_Props[19].Val = value; }
		}
     
        public string DevIID4
		{
			get { return m_Props[20].Val; }
			set { m_Props[20].Val = value; }
		}
     
        public string DevIID5
		{
			get { return m_Props[21].Val; }
			set { m_Props[21].Val = value; }
		}
     
        public string EquipmentName
		{
			get { return m_Props[22].Val; }
			set { m_Props[22].Val = value; }
		}
     
        public string FdrTag
		{
			get { return m_Props[23].Val; }
			set { m_Props[23].Val = value; }
		}
    
		#endregion Properties

		/// <summary>
		/// Empty finalizer; it releases nothing.
		/// </summary>
		~ETMTRRELAY()
		{ }
	} // public class ETMTRRELAY
} // namespace TormeLia
