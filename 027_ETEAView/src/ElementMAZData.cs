namespace ETEAView
{
	/// <summary>
	/// This class holds the calculated MAZ data for each element ID
	/// </summary>
	public class ElementMAZData
	{
		// The Element ID
		protected string m_ElementID = string.Empty;

		// The MType of the element (Interchange, Generation, Consumption)
		protected string m_MType = string.Empty;

		// The Calculated Area MAZ
		protected string m_Area = string.Empty;

		// The Calculated Region MAZ
		protected string m_Region = string.Empty;

		// The Calculated Zone MAZ
		protected string m_Zone = string.Empty;

		/// <summary>
		/// The values are stored exactly as given, with no null checks, so a null argument replaces
		/// the empty-string default.
		/// </summary>
		public ElementMAZData( string _ElementID, string _MType, string _Area, string _Region, string _Zone )
		{
			m_ElementID = _ElementID;
			m_MType = _MType;
			m_Area = _Area;
			m_Region = _Region;
			m_Zone = _Zone;
		}

		public string ElementID { get { return m_ElementID; } }
		public string MType { get { return m_MType; } }
		public string Area { get { return m_Area; } }
		public string Region { get { return m_Region; } }
		public string Zone { get { return m_Zone; } }
	}
}
