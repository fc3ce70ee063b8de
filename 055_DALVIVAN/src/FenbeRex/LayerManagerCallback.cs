/*
 * Forwards the host dialog's Apply click to Module1.Dpd_Manage with the theme data set; HostDialog
 * must be set first, and the other callbacks do nothing.
 */
namespace FenbeRex
{
	#region LayerManagerCallback

	internal partial class LayerManagerCallback : IxteTia.IIxteTiaEditorCallback
	{
		public static IxteTia.IxteTiaHostDlg HostDialog=null;
		public LayerManagerCallback()
		{
		}

		public virtual void OnBtnApplyClick()
		{
			Module1.Dpd_Manage(HostDialog.MainCtrl.GetThemeDataSet());
		}
		public virtual void OnBtnRestoreDefaultsClick()
		{
		}
		public virtual void OnMoveForm() 
		{
		}
		public virtual void InvalidateWndEx()
		{
		}
	};

	#endregion
}
