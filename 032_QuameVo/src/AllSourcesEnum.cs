/*
 * Declares two ALL_ members at 0 and 1, then six members at 2 to 7.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllSourcesEnum { ALL_AC_SOURCES,ALL_DC_SOURCES,SYNGEN, UTIL, INVERTER, WTGEN, BATTERY, CHARGER};
}
