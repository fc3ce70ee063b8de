/*
 * Declares five members numbered 0 to 4, so DCMACHINE is 0, unlike AllLoadsEnum.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum AllMotorsEnum { DCMACHINE, SYNMOTOR, INDMOTOR, MOV, MGSET };
}
