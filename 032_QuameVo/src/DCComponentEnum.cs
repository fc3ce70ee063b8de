/*
 * Declares twenty-three members numbered 0 to 22, with the four ALL_DC_ entries first, so BATTERY
 * is 4.
 */
using System.Windows.Forms;

namespace QuameVo
{
    enum DCComponentEnum { ALL_DC_ELEMENTS, ALL_DC_PDS, ALL_DC_LOADS, ALL_DC_SOURCES, BATTERY, CHARGER, ELEMENTARYDIAGRAM, CXNETWORK, DCBUS, DCCABLE, DCCB, DCCXMOTOR, DCCONVERTER, DCDOUBLESWITCH, DCFUSE, DCIMPEDANCE, DCLUMPLOAD, DCMACHINE, DCSINGLESWITCH, DCSTLOAD, INVERTER, UPS, VFDRIVE};
}
