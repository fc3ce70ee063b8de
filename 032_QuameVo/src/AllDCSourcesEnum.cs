/*
 * Declares BATTERY as 0 and CHARGER as 1, unlike AllSourcesEnum's 6 and 7.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllDCSourcesEnum { BATTERY, CHARGER };
}
