/// <summary>The click handler the hook attaches to the WPF online toolbar.</summary>
public partial class ButtonMouseClick_Hook
{
    /// <summary>
    /// A toolbar button's click goes to the native main frame as the button's command and its
    /// additional parameter (the toolbar itself starts the viewer buttons).
    /// </summary>
    private unsafe void OnWpfButtonClick(object sender, System.Windows.RoutedEventArgs e)
    {
        ZalbeTec.CustomButton button = sender as ZalbeTec.CustomButton;
        if (button != null)
        {
            Module1.SendToolbarCommand(g_mainfrm, button.CommandText, button.AdditionalParam);
        }
    }
}
