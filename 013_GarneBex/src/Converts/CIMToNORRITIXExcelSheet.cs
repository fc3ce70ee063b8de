/*
 * Lists seven sheet kinds as shorts, CIMTOETAP first at zero.
 */
namespace GarneBex.Converts
{
    public enum CIMToNORRITIXExcelSheet : short
    {
        CIMTOETAP,
        ACLINESEGMENT,
        BUSBARSECTION,
        EQUIVALENTSOURCE,
        GROUNDDISCONNECTOR,
        FUSE,
        SHUNTCOMPENSATOR
    }
}
