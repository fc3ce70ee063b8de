/*
 * Numbers XML element names as shorts. invalid equals NULL at zero, and NorritixPowerStation
 * through Summary continue after CXNETWORK, starting at nine.
 */
namespace GarneBex.Converts
{
    public enum NorritixXmlNameEnum : short
    {
        NULL,
        PDE,
        PROJECTINFO,
        COMPONENTS,
        LAYOUT,
        DUMPSTERS,
        CONNECTIONS,
        CONNECT,
        CXNETWORK,
        invalid = NULL,
        NorritixPowerStation = CXNETWORK + 1,
        Info,
        Config,
        Protections,
        Branch,
        Record,
        Summary
    }
}
