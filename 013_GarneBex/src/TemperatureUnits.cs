/*
 * Lists two temperature units, celsius at zero, fahrenheit at one.
 */
namespace GarneBex
{
    public enum TemperatureUnits
    {
        celsius,
        fahrenheit
    }
}
