using System;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	public partial class ShortTimeI2tElement
	{
		/// <summary>
		/// True when the sloped short-time band is drawn (enabled, visible, with a valid range), so
		/// its own size handle can be used.
		/// </summary>
		internal bool IsSlopedBandDrawn()
		{
			return Enabled && IsElementVisible && ValidRange;
		}
	}

	public partial class dr
	{
		/// <summary>Clears the valid values and the selected band before a new list is given.</summary>
		internal void ClearBandValues()
		{
			m_ValidValues = null;
			ActiveBand = -1;
		}

		/// <summary>
		/// Sets the band from library data: the multiplier it is measured in, and the named values
		/// (Names and Values in the same order); the value nearest Value is selected.
		/// </summary>
		internal void SetLibraryBands(MultiplierEnum Multiplier, float Value, ArrayList Names, ArrayList Values)
		{
			AssignMultiplierKind(Multiplier);
			int count = (null == Names || null == Values) ? 0 : Math.Min(Names.Count, Values.Count);
			IFloatSetting[] settings = new IFloatSetting[count];
			int selected = -1;
			for (int i = 0; i < count; i++)
			{
				float v = Convert.ToSingle(Values[i], System.Globalization.CultureInfo.InvariantCulture);
				settings[i] = new ContinuousValue(Convert.ToString(Names[i]), v);
				if (selected < 0 || Math.Abs(v - Value) < Math.Abs(settings[selected].NominalValue - Value))
					selected = i;
			}
			ClearBandValues();
			SetBandValues(settings);
			if (0 <= selected)
				SelectBandAt(selected);
		}
	}
}
