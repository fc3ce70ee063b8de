/*
 * Callbacks an editor makes to its host for button clicks, redraw requests and theme selection.
 */
namespace IxteTia
{
    public interface IIxteTiaEditorCallback
    {
        void OnBtnApplyClick();
        void OnBtnRestoreDefaultsClick();
        void InvalidateWndEx();
        void OnBtnCloseClick();
        void SetCurrentColoringType(string SelectedTheme, string SelectedColorCoding);
        void GetThemeFolder(ref string folder);
    }
}
