namespace FenbeRex
{
	/// <summary>
	/// The members the layer manager's callback interface has gained since this callback was written:
	/// the colour coding chosen goes to the layer manager's start-up settings, a closed dialog is
	/// dropped, and the theme folder handed in is kept (the native project that would name another is
	/// absent).
	/// </summary>
	internal partial class LayerManagerCallback
	{
		public virtual void OnBtnCloseClick()
		{
			HostDialog = null;
		}

		public virtual void SetCurrentColoringType(string SelectedTheme, string SelectedColorCoding)
		{
			IxteTia.StaticUtility.SetCurrentColoringType(SelectedTheme, SelectedColorCoding);
		}

		public virtual void GetThemeFolder(ref string folder)
		{
		}
	}
}
