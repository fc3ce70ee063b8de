/*
 * Assigns the integer codes 0 through 3 to four named options.
 */
namespace FentaVio
{
    public enum Settings
    {
        RemoveBlankSheets       = 0,
        DataStartRow            = 1,
        CreateColsForDevices    = 2,
        RepExtension            = 3,
    }
}
