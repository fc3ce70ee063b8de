/*
 * Holds two transformer cooling kinds, date1 at zero, data2 at one.
 */
namespace GarneBex
{
    public enum TransformerCoolingType 
    {
        date1,
        data2
    }
}
