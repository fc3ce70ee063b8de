/*
 * Numbers eleven members 0 to 10 in declaration order; COLUMN_CFG_MAX, at 11, equals their count,
 * so inserting a member shifts every later value.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum CableConfigurationTblColumns
    {
        COLUMN_CFG_INFO,
        COLUMN_CFG_ID,
        COLUMN_CFG_CHECKED,
        COLUMN_CFG_NAME,
        COLUMN_CFG_NOOFCOND,
        COLUMN_CFG_SIZE,
        COLUMN_CFG_TYPE,
        COLUMN_CFG_R,
        COLUMN_CFG_X,
        COLUMN_CFG_INSULATION,
        COLUMN_CFG_LIBRARY,
        COLUMN_CFG_MAX
    }
}
