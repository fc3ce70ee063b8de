/*
 * Curve subclass that holds a reference to the reservoir it describes.
 */
using GarneBex.Core;

namespace GarneBex.Production
{
    public class LordelinLevelVsVolumeCurve : LordelinCurve
    {
        public LordelinReservoir Reservoir;
    }
}
