using System;

namespace GarlaRia
{
	public class CManagedLFRAColumnHeading : IDisposable
	{
		protected string m_Name;
		protected uint m_Color;
		
		/// Constructor
		public CManagedLFRAColumnHeading()
		{
			// The name starts empty rather than null, so two new headings compare equal.
			m_Name = "";
		}
		
		/// Protected implementation of Dispose pattern.
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
		}

		/// Standard Implementation of Dispose pattern.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// Does this = another instance.
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
            // Only the name decides equality. The colour is ignored, so two headings that differ
            // only in colour compare equal.
            string pOtherName = ((CManagedLFRAColumnHeading)obj).m_Name;
			return m_Name == pOtherName;
		}

		/// Assigns the properties of another instance to this instance.
		/// Current instance is returned.
		public virtual CManagedLFRAColumnHeading Assign(CManagedLFRAColumnHeading another)
		{
			// A null source leaves this instance unchanged, yet this is still returned so calls
			// can be chained.
			if (another != null)
			{
				m_Name = another.m_Name;
				m_Color = another.m_Color;
			}
			return this;
		}

		#region Properties
		
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public uint Color { get { return m_Color; } set { m_Color = value; } }
		
		#endregion
	}
	
    public class CManagedLFRACellData : IDisposable
	{

		protected int m_RowNo;
		protected string m_Value;
		protected uint m_Color;

		/// Constructor
		public CManagedLFRACellData()
		{
			// The value starts empty rather than null. Row and colour start at zero.
			m_Value = "";
		}

		/// Protected implementation of Dispose pattern.
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
		}

		/// Standard Implementation of Dispose pattern.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// Does this = another instance.
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// Row number and value must both match. The colour is not compared.
			if (m_RowNo == ((CManagedLFRACellData)obj).m_RowNo)
            {
                string pOtherValue = ((CManagedLFRACellData)obj).m_Value;
                if (m_Value == pOtherValue)
                {
                    return true;
                }
            }
			return false;
		}

		/// Assigns the properties of another instance to this instance.
		/// Current instance is returned.
		public virtual CManagedLFRACellData Assign(CManagedLFRACellData another)
		{
			// A null source leaves every field unchanged. This is still returned.
			if (another != null)
			{
				m_RowNo = another.m_RowNo;
				m_Value = another.m_Value;
				m_Color = another.m_Color;
			}
			return this;
		}

		#region Properties

		public int RowNo { get { return m_RowNo; } set { m_RowNo = value; } }
        public string Value { get { return m_Value; } set { m_Value = value; } }
		public uint Color { get { return m_Color; } set { m_Color = value; } }

		#endregion
	}
}
