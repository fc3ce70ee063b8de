/*
 * Declares fourteen members numbered 0 to 13 by order, so DCMACHINE is 12.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllLoadsEnum { CAPACITOR, CXMOTOR, LUMPEDLOAD, STLOAD, PANEL, INDMOTOR, SYNMOTOR, MOV, STATICVAR, DCCXMOTOR, DCLUMPLOAD, DCSTLOAD, DCMACHINE, UPS};	
}
