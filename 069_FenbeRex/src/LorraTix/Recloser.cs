using System.Drawing;

namespace LorraTix
{
	/// <summary>
	/// The recloser colour sequences and type names that the recloser relays' default properties
	/// share: hydraulic (curves in cycles) and electronic (curves in seconds) reclosers, and the
	/// utility coordination curves of each. Each sequence is built once, on first use.
	/// </summary>
	internal static class Recloser
	{
		/// <summary>Short names of the recloser types, by curve query type (seconds 0, cycles 1).</summary>
		internal static readonly string[] s_RecloserTypeUiShort = new string[] { "Elec", "Hyd" };

		internal static CGraphElementColorsTableEntry s_RecloserQueryType = null;
		internal static CGraphElementColorsTableEntry s_ElectronicQueryType = null;
		internal static CGraphElementColorsTableEntry s_UtilityHydraulic = null;
		internal static CGraphElementColorsTableEntry s_UtilityElectronic = null;

		internal static void LoadReclosingTypeStrings()
		{
			if (null == s_RecloserQueryType)
				s_RecloserQueryType = Sequence("Hydraulic Recloser", Color.DarkGreen, Color.SeaGreen, Color.Olive);
		}

		internal static void LoadElectronicTypeStrings()
		{
			if (null == s_ElectronicQueryType)
				s_ElectronicQueryType = Sequence("Electronic Recloser", Color.DarkBlue, Color.RoyalBlue, Color.Teal);
		}

		internal static void InitHydraulicProperties()
		{
			if (null == s_UtilityHydraulic)
				s_UtilityHydraulic = Sequence("Utility Hydraulic Recloser", Color.DarkGreen, Color.ForestGreen, Color.DarkOliveGreen);
		}

		internal static void InitElectronicProperties()
		{
			if (null == s_UtilityElectronic)
				s_UtilityElectronic = Sequence("Utility Electronic Recloser", Color.Navy, Color.SteelBlue, Color.DarkCyan);
		}

		private static CGraphElementColorsTableEntry Sequence(string DeviceName, params Color[] Colors)
		{
			CGraphElementColorFillProperty[] fills = new CGraphElementColorFillProperty[Colors.Length];
			for (int i = 0; i < Colors.Length; i++)
				fills[i] = new CGraphElementColorFillProperty(Colors[i]);
			return new CGraphElementColorsTableEntry(DeviceName, fills);
		}
	}
}
