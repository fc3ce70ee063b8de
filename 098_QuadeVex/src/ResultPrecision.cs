/*
 * Holds two parallel lists of ten entries each, range limits and precision values, plus flags for
 * hiding zero values and suppressing lagging zeros. The default constructor fills both lists, the
 * copy constructor pads a shorter source out to MAX_RANGES, and Equals compares pairs only up to
 * the point where both lists stop changing. The numbered properties index the lists directly and
 * are what XmlSerializer writes, since the ArrayList fields are protected. On load, the
 * parameterless constructor first creates ten entries, and the setters then overwrite them by
 * position.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace QuadeVex
{
	[Serializable()]
	public class ResultPrecision
	{
		/// <summary>
		/// Public, static and writable; the copy constructor pads to whatever value this holds when
		/// it runs.
		/// </summary>
		public static int MAX_RANGES = 10;

		protected bool m_bHideZeroValues;

		protected bool m_bSuppressLaggingZeros;

		/// <summary>
		/// Entry i here pairs with entry i in m_Precisions; the two lists must stay the same
		/// length, because the copy constructor and Equals index them together.
		/// </summary>
		protected ArrayList m_ranges = new ArrayList();

		protected ArrayList m_Precisions = new ArrayList();

		#region Constructors
		public ResultPrecision()
		{
			m_ranges.Add(100);
			m_Precisions.Add(3);

			m_ranges.Add(1000);
			m_Precisions.Add(2);

			m_ranges.Add(10000);
			m_Precisions.Add(1);

			m_ranges.Add(100000);
			m_Precisions.Add(0);

			// From index 4 on, every range is 1000000, so Equals stops at index 5 when comparing
			// two default instances and ignores entries 5 to 9.
			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_ranges.Add(1000000);
			m_Precisions.Add(0);

			m_bHideZeroValues = true;
			m_bSuppressLaggingZeros = true;
		}

		/// <summary>
		/// Example: a source with 7 entries has entries 0 to 6 copied, and then entries 7, 8 and 9
		/// each repeat entry 6, giving ten. A source with more than MAX_RANGES entries is copied in
		/// full.
		/// </summary>
		public ResultPrecision(ResultPrecision theRP)
		{ 
			int iTmp = theRP.m_ranges.Count; 
			for(int i = 0; i < iTmp; i++) 
			{ 
				m_ranges.Add(theRP.m_ranges[i]); 
				m_Precisions.Add(theRP.m_Precisions[i]); 
			} 
			for(int i = iTmp; i < MAX_RANGES; i++) 
			{ 
				m_ranges.Add(theRP.m_ranges[iTmp - 1]); 
				m_Precisions.Add(theRP.m_Precisions[iTmp - 1]); 
			}
			m_bHideZeroValues = theRP.HideZeroValues;
			m_bSuppressLaggingZeros = theRP.SuppressLaggingZeros;
		}
		#endregion

		#region Equals
		/// <summary>
		/// The loop runs over rp's entry count and ends at the first index above 0 where both
		/// objects have a range equal to the previous one or equal to 0; nothing from there on is
		/// compared. Before that point, a single range or precision mismatch ends the loop with
		/// bTmp false.
		/// </summary>
		public bool Equals(ResultPrecision rp)
		{
			bool bIsEqual = false;
			if(rp!=null)
			{
				int iCount = rp.m_ranges.Count;
				bool bTmp = true;
				for(int i = 0; i < iCount && bTmp != false; i++) 
				{
					// compare each individual idem of the object
					if(i > 0)
					{
						bool bObjDigit = m_ranges[i].Equals(m_ranges[i - 1]) || m_ranges[i].ToString() == "0";
						bool bOtherObject = rp.m_ranges[i].Equals(rp.m_ranges[i-1]) || rp.m_ranges[i].ToString() == "0";

						if(bObjDigit && bOtherObject)
							break;
					}

					bTmp = m_ranges[i].Equals(rp.m_ranges[i]) && m_Precisions[i].Equals(rp.m_Precisions[i]);

				}

				// check remainding flags 
				bIsEqual = (bTmp && m_bHideZeroValues.Equals(rp.HideZeroValues) && m_bSuppressLaggingZeros.Equals(rp.SuppressLaggingZeros)); 
			}
			return bIsEqual;
		}
		#endregion

		#region Accessors
		/// <summary>
		/// Accepts index 0 through Count - 2, so with ten entries the last one (index 9) cannot be
		/// reached and reads as 0, as does any other index outside that span; the setter below
		/// ignores such indexes.
		/// </summary>
		public int Range(int index) 
		{ 
			int iRange = 0; 
			if(index >= 0 && index <= m_ranges.Count - 2) 
			iRange = (int)m_ranges[index]; 
			return iRange; 
		} 
		public void Range(int index, int val) 
		{ 
			if(index >= 0 && index <= m_ranges.Count - 2) 
			{ 
				m_ranges[index] = val; 
			}
		}

		public int Precision(int index) 
		{ 
			int iPrecision = 0; 
			if(index >= 0 && index <= m_Precisions.Count - 2) 
			iPrecision = (int)m_Precisions[index]; 
			return iPrecision; 
		} 
		public void Precision(int index, int val) 
		{ 
			if(index >= 0 && index <= m_Precisions.Count - 2) 
			{ 
				m_Precisions[index] = val; 
			}
		}

		#region Property Accessors
		/// <summary>
		/// Range1 to Range10 read and write m_Precisions entries 0 to 9, while RangeValue1 to
		/// RangeValue10 below work on m_ranges; an index beyond the list length throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public int Range1
		{
			get
			{
				return (int)m_Precisions[0];
			}
			set
			{
				m_Precisions[0] = value;
			}
		}

		public int Range2
		{
			get
			{
				return (int)m_Precisions[1];
			}
			set
			{
				m_Precisions[1] = value;
			}
		}

		public int Range3
		{
			get
			{
				return (int)m_Precisions[2];
			}
			set
			{
				m_Precisions[2] = value;
			}
		}
		
		public int Range4
		{
			get
			{
				return (int)m_Precisions[3];
			}
			set
			{
				m_Precisions[3] = value;
			}
		}
		public int Range5
		{
			get
			{
				return (int)m_Precisions[4];
			}
			set
			{
				m_Precisions[4] = value;
			}
		}
		public int Range6
		{
			get
			{
				return (int)m_Precisions[5];
			}
			set
			{
				m_Precisions[5] = value;
			}
		}
		public int Range7
		{
			get
			{
				return (int)m_Precisions[6];
			}
			set
			{
				m_Precisions[6] = value;
			}
		}
		public int Range8
		{
			get
			{
				return (int)m_Precisions[7];
			}
			set
			{
				m_Precisions[7] = value;
			}
		}
		public int Range9
		{
			get
			{
				return (int)m_Precisions[8];
			}
			set
			{
				m_Precisions[8] = value;
			}
		}
		public int Range10
		{
			get
			{
				return (int)m_Precisions[9];
			}
			set
			{
				m_Precisions[9] = value;
			}
		}
		
		public int RangeValue1
		{
			get
			{
				return (int)m_ranges[0];
			}
			set
			{
				m_ranges[0] = value;
			}
		}

		public int RangeValue2
		{
			get
			{
				return (int)m_ranges[1];
			}
			set
			{
				m_ranges[1] = value;
			}
		}

		public int RangeValue3
		{
			get
			{
				return (int)m_ranges[2];
			}
			set
			{
				m_ranges[2] = value;
			}
		}
		
		public int RangeValue4
		{
			get
			{
				return (int)m_ranges[3];
			}
			set
			{
				m_ranges[3] = value;
			}
		}
		public int RangeValue5
		{
			get
			{
				return (int)m_ranges[4];
			}
			set
			{
				m_ranges[4] = value;
			}
		}
		public int RangeValue6
		{
			get
			{
				return (int)m_ranges[5];
			}
			set
			{
				m_ranges[5] = value;
			}
		}
		public int RangeValue7
		{
			get
			{
				return (int)m_ranges[6];
			}
			set
			{
				m_ranges[6] = value;
			}
		}
		public int RangeValue8
		{
			get
			{
				return (int)m_ranges[7];
			}
			set
			{
				m_ranges[7] = value;
			}
		}
		public int RangeValue9
		{
			get
			{
				return (int)m_ranges[8];
			}
			set
			{
				m_ranges[8] = value;
			}
		}
		public int RangeValue10
		{
			get
			{
				return (int)m_ranges[9];
			}
			set
			{
				m_ranges[9] = value;
			}
		}

		public bool HideZeroValues
		{
			get
			{
				return m_bHideZeroValues;
			}
			set
			{
				m_bHideZeroValues = value;
			}
		}

		public bool SuppressLaggingZeros
		{
			get
			{
				return m_bSuppressLaggingZeros;
			}
			set
			{
				m_bSuppressLaggingZeros = value;
			}
		}
		#endregion

		# endregion
	}
}
