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
