/*
 * Wraps a record of type "MULTIMETER" as 20 string properties over m_Props entries 0 to 19. Each
 * is a direct read or write of that entry's Val, with no checking or conversion. The constructor
 * calls InitProps with the type code, and every accessor depends on m_Props holding its index.
 */
using System.Xml.Serialization;

namespace TormeLia
{
	public class ETMULTIMETER : ETCommonProps
	{
		public ETMULTIMETER()
		{
			InitProps("MULTIMETER");
		}
		#region Properties
		public string CheckerPageInfo
		{
			get { return m_Props[0].Val; }
			set { m_Props[0].Val = value; }
		}

		public string CheckerRemarksPage
		{
			get { return m_Props[1].Val; }
			set { m_Props[1].Val = value; }
		}

		public string MeasurementFlags
		{
			get { return m_Props[2].Val; }
			set { m_Props[2].Val = value; }
		}

		public string UnitsButton
		{
			get { return m_Props[3].Val; }
			set { m_Props[3].Val = value; }
		}

		public string EquipDesc
		{
			get { return m_Props[4].Val; }
			set { m_Props[4].Val = value; }
		}

		public string EquipName
		{
			get { return m_Props[5].Val; }
			set { m_Props[5].Val = value; }
		}

		public string FDRTag
		{
			get { return m_Props[6].Val; }
			set { m_Props[6].Val = value; }
		}

		/// <summary>
		/// FullScale and StdDeviation each have a general slot plus Amp, Frequency, Mvar, MW and PF
		/// variants, in slots 7-12 and 14-19, with Name at 13 between the two groups.
		/// </summary>
		public string FullScale
		{
			get { return m_Props[7].Val; }
			set { m_Props[7].Val = value; }
		}

		public string FullScaleAmp
		{
			get { return m_Props[8].Val; }
			set { m_Props[8].Val = value; }
		}

		public string FullScaleFrequency
		{
			get { return m_Props[9].Val; }
			set { m_Props[9].Val = value; }
		}

		public string FullScaleMvar
		{
			get { return m_Props[10].Val; }
			set { m_Props[10].Val = value; }
		}

		public string FullScaleMW
		{
			get { return m_Props[11].Val; }
			set { m_Props[11].Val = value; }
		}

		public string FullScalePF
		{
			get { return m_Props[12].Val; }
			set { m_Props[12].Val = value; }
		}

		public string Name
		{
			get { return m_Props[13].Val; }
			set { m_Props[13].Val = value; }
		}

		public string StdDeviation
		{
			get { return m_Props[14].Val; }
			set { m_Props[14].Val = value; }
		}

		public string StdDeviationAmp
		{
			get { return m_Props[15].Val; }
			set { m_Props[15].Val = value; }
		}

		public string StdDeviationFrequency
		{
			get { return m_Props[16].Val; }
			set { m_Props[16].Val = value; }
		}

		public string StdDeviationMvar
		{
			get { return m_Props[17].Val; }
			set { m_Props[17].Val = value; }
		}

		public string StdDeviationMW
		{
			get { return m_Props[18].Val; }
			set { m_Props[18].Val = value; }
		}

		public string StdDeviationPF
		{
			get { return m_Props[19].Val; }
			set { m_Props[19].Val = value; }
		}
    
		#endregion Properties

		/// <summary>
		/// Empty finalizer; it releases nothing.
		/// </summary>
		~ETMULTIMETER()
		{ }
	} // public class ETMULTIMETER
} // namespace TormeLia
