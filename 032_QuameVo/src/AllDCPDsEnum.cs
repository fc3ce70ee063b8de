/*
 * Declares a four-member enum whose values run 0 to 3 in declaration order.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllDCPDsEnum { DCCB,DCFUSE,DCSINGLESWITCH,DCDOUBLESWITCH };
}
