/*
 * Declares eighteen members numbered 0 to 17, with DCCB through DCDOUBLESWITCH at 14 to 17.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllPDsEnum { HVCB, LVCB, FUSE, PANEL, CONTACTOR, SINGLESWITCH, DOUBLESWITCH, UNIVERSALRELAY, OVERLOADHEATER, RECLOSER, VRELAY, RELAY32, MVSSTRELAY, FRELAY, DCCB, DCFUSE, DCSINGLESWITCH, DCDOUBLESWITCH };	
}
