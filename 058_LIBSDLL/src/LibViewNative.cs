// The native calls of the cable library view (CCLibView: its selection refresh and its reset, native MFC code that
// is not in the part; they only note the call in the LibsNative NativeEvents), and the copy construction of the
// XML line accessor records (plain records, so a copy is a byte copy).

internal static unsafe partial class Module1
{
	/// <summary>Native: the view refreshes its selection from the grid.</summary>
	internal static void ckzd(CCLibView* view) { NativeEvents.Record("ckzd"); }

	/// <summary>Native: the view resets its state (after a sort).</summary>
	internal static void ckza(CCLibView* view, int state) { NativeEvents.Record("ckza", state); }
}

internal unsafe partial struct LibAccXMLPh
{
	public void CopyConstruct(LibAccXMLPh* source) { fixed (LibAccXMLPh* p = &this) Module1.CopyBytes(p, source, sizeof(LibAccXMLPh)); }
	public void Destruct() { }
}

internal unsafe partial struct LibAccXMLGrd
{
	public void CopyConstruct(LibAccXMLGrd* source) { fixed (LibAccXMLGrd* p = &this) Module1.CopyBytes(p, source, sizeof(LibAccXMLGrd)); }
	public void Destruct() { }
}

/// <summary>
/// The native calls of the wind-turbine generator dialogs: the library accessor's record reads, the utility
/// object's bitmaps and read-only flag, the chosen size, the modified flag and help (LibsNative stand-ins).
/// </summary>
internal static unsafe partial class Module1
{
	/// <summary>Reads manufacturer record <paramref name="index"/> of the accessor into <paramref name="target"/>.</summary>
	internal static void ertl(LibAccWTGen* acc, int index, CWindTbGenMfrType* target)
	{
		if (acc != null && acc->m_pMfrs != System.IntPtr.Zero)
			CopyBytes(target, (CWindTbGenMfrType*)acc->m_pMfrs + index, sizeof(CWindTbGenMfrType));
	}

	/// <summary>Reads model record <paramref name="index"/> of the accessor into <paramref name="target"/>.</summary>
	internal static void ertm(LibAccWTGen* acc, int index, CWindTbGenModelType* target)
	{
		if (acc != null && acc->m_pModels != System.IntPtr.Zero)
			CopyBytes(target, (CWindTbGenModelType*)acc->m_pModels + index, sizeof(CWindTbGenModelType));
	}

	/// <summary>The utility's button bitmap (enabled or disabled).</summary>
	internal static void* csbi(CLibUtility* utility, bool enabled)
	{
		return (enabled ? utility->m_hbmEnabled : utility->m_hbmDisabled).ToPointer();
	}

	/// <summary>Whether the library is open read-only.</summary>
	internal static bool csbf(CLibUtility* utility)
	{
		return utility->m_bReadOnly;
	}

	/// <summary>The host dialog takes the chosen size.</summary>
	internal static void csce(CLibDialog* host, int sizeId)
	{
		host->m_nSizeId = sizeId;
	}

	/// <summary>Marks the host dialog's library data modified.</summary>
	internal static void eoxr(CLibDialog* host, bool modified)
	{
		host->m_bModified = modified;
	}

	/// <summary>Native help of the library dialog.</summary>
	internal static void eoxs(CLibDialogBase* host)
	{
		NativeEvents.Record("eoxs", host->m_hWnd);
	}
}
