using System;
using System.Data;
using System.Runtime.InteropServices;

namespace LanleRo
{
	/// <summary>Service states of an installed element, as the data manager stores them.</summary>
	public static class InsData
	{
		public enum SERVICE_STATE
		{
			AS_BUILT = 0,
			NEW,
			FUTURE,
			MOVED,
			MODIFIED,
			REMOVED,
			WAREHOUSE,
			ABANDONED,
			REPAIR_SHOP,
			OTHER
		}
	}

	/// <summary>Warehouse item kinds (table column 0 of the warehouse list).</summary>
	public enum warehouse_item
	{
		WIT_LINE = 0,
		WIT_CABLE,
		WIT_FUSE,
		WIT_LVCB,
		WIT_XFMR,
		WIT_HVCB,
		WIT_SWITCH,
		WIT_TRACK_SEGMENT
	}

	/// <summary>One filter of FilterBy: rows whose column m_nCol text holds any of the criteria.</summary>
	public class FilterItem
	{
		public int m_nCol;
		public object[] m_aryCriteria;

		public FilterItem(int nCol, object[] aryCriteria)
		{
			m_nCol = nCol;
			m_aryCriteria = aryCriteria;
		}
	}

	/// <summary>
	/// One GIS-imported record as the data manager dialog passes it (strings as fixed wide-char
	/// buffers, so the record can be handed over by pointer).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public unsafe struct DataManItem
	{
		public const int TEXT_LEN = 64;

		public short m_nClass;
		public bool m_bIsUG;
		public uint m_gid;
		public int m_nOID;
		public float m_fGISKV;
		public float m_fRatedKV;
		public int m_nTDPhase;
		public float m_fActualLen;
		public int m_nActualLenUnit;
		public double m_dShapeLen;
		public int m_nErrorNum;
		public bool m_bInService;
		public int m_nInsState;
		public bool m_bStatusClosed;
		public bool m_bEnergized;
		public fixed char m_szFeeder[TEXT_LEN];
		public fixed char m_szECName[TEXT_LEN];
		public fixed char m_szEquipName[TEXT_LEN];
		public fixed char m_szGISPhase[TEXT_LEN];
		public fixed char m_szWarehouseID[TEXT_LEN];
		public fixed char m_szErrorDesc[TEXT_LEN];
		public fixed char m_szESRISubType[TEXT_LEN];
		public fixed char m_szSubType[TEXT_LEN];
		public fixed char m_szCreatedBy[TEXT_LEN];
		public fixed char m_szCreatedTime[TEXT_LEN];
		public fixed char m_szAlteredBy[TEXT_LEN];
		public fixed char m_szAlteredTime[TEXT_LEN];
		public fixed char m_szCheckedBy[TEXT_LEN];
		public fixed char m_szCheckedTime[TEXT_LEN];
		public fixed char m_szMaintenanceBy[TEXT_LEN];
		public fixed char m_szMaintenanceTime[TEXT_LEN];
		public fixed char m_szComment[TEXT_LEN];

		/// <summary>The text of a buffer field (up to its first NUL).</summary>
		public static string GetText(char* buffer)
		{
			return new string(buffer);
		}

		/// <summary>Copies text into a buffer field, cut to TEXT_LEN - 1 characters.</summary>
		public static void SetText(char* buffer, string text)
		{
			int n = text == null ? 0 : Math.Min(text.Length, TEXT_LEN - 1);
			for (int i = 0; i < n; i++)
				buffer[i] = text[i];
			buffer[n] = '\0';
		}
	}

	/// <summary>What the data manager dialog does for its grid (its managed side).</summary>
	public interface IDistribDataManagerDlg
	{
		void EnableUpdate(bool enable);
		void OnGridSelectionChanged();
		void ShowFeeder(int holderID);
		void ShowFeederSection(int holderID);
		void ShowLaterals(int holderID);
		bool IsUnitEnglish();
		/// <summary>Fills the warehouse table: item kind (warehouse_item), warehouse ID, nominal kV.</summary>
		void ReloadWarehouse(DataTable warehouse);
		/// <summary>Length unit code of a unit text: 0 ft, 1 mi, 2 m, 3 km.</summary>
		int GetLengthUnit(string unit);
	}

	/// <summary>The native dialog object the grid is handed: it holds a GCHandle of its managed side.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CDistribDataManagerDlg_CLR
	{
		public IntPtr m_hManaged;
	}

	/// <summary>Calls from the grid into its dialog; a null dialog does nothing.</summary>
	public static unsafe class DistribDataManagerDlg
	{
		private static IDistribDataManagerDlg Get(CDistribDataManagerDlg_CLR* pDlg)
		{
			if (pDlg == null || pDlg->m_hManaged == IntPtr.Zero)
				return null;
			return GCHandle.FromIntPtr(pDlg->m_hManaged).Target as IDistribDataManagerDlg;
		}

		public static void EnableUpdate(CDistribDataManagerDlg_CLR* pDlg, bool enable)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.EnableUpdate(enable);
		}

		public static void OnGridSelectionChanged(CDistribDataManagerDlg_CLR* pDlg)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.OnGridSelectionChanged();
		}

		public static void ShowFeeder(CDistribDataManagerDlg_CLR* pDlg, int holderID)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.ShowFeeder(holderID);
		}

		public static void ShowFeederSection(CDistribDataManagerDlg_CLR* pDlg, int holderID)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.ShowFeederSection(holderID);
		}

		public static void ShowLaterals(CDistribDataManagerDlg_CLR* pDlg, int holderID)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.ShowLaterals(holderID);
		}

		public static bool IsUnitEnglish(CDistribDataManagerDlg_CLR* pDlg)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			return dlg != null && dlg.IsUnitEnglish();
		}

		public static void ReloadWarehouse(CDistribDataManagerDlg_CLR* pDlg, DataTable warehouse)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			if (dlg != null) dlg.ReloadWarehouse(warehouse);
		}

		public static int GetLengthUnit(CDistribDataManagerDlg_CLR* pDlg, string unit)
		{
			IDistribDataManagerDlg dlg = Get(pDlg);
			return dlg != null ? dlg.GetLengthUnit(unit) : 0;
		}
	}
}
