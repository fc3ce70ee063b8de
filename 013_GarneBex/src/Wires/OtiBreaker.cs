/*
 * Protected switch that adds a transit time, set from a number of seconds by SetInTransitTime.
 */
using GarneBex.Core;


namespace GarneBex.Wires
{
     public class LordelinBreaker : LordelinProtectedSwitch
     {
         public Seconds inTransitTime;
         public void SetInTransitTime(double seconds)
         {
             this.inTransitTime = new Seconds(seconds);
         }
     }
}
