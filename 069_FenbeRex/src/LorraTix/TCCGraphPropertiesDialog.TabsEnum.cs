namespace LorraTix
{
    public partial class TCCGraphPropertiesDialog
    {
        /// <summary>
        /// The pages of the dialog: the values up to Device are the indices of the main tabs
        /// (general, axis, grid, legend, devices); the device pages follow.
        /// </summary>
        internal enum TabsEnum
        {
            General = 0,
            Axis,
            Grid,
            Legend,
            Device,
            DevicePreferences,
            DeviceLabel,
        }
    }
}
