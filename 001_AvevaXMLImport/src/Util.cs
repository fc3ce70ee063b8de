/*
 * Removes DC content from a PDE layout in place: the DC equipment lists are set to null, relays
 * are reset to an empty set, and cables flagged as DC are removed from CableList.
 */
using System.Collections.Generic;
using System;
using TalviRix;

namespace AvevaXMLImport
{
    public static class Util
    {
        public static void RemoveDC(PDE pde)
    {

        pde.LayOut.DCBusList = null;
        pde.LayOut.DCCircuitBreakerList = null;
        pde.LayOut.DcConverterList = null;
        pde.LayOut.DCFuseList = null;
        pde.LayOut.DCImpedanceList = null;
        pde.LayOut.DCMachineList = null;
        pde.LayOut.BatteryList = null;
        pde.LayOut.InverterList = null;
        pde.LayOut.ChargerList = null;
        pde.LayOut.RelayList = new HashSet<Relay>();
        

        // Matching cables are collected first and removed in a second loop, because removing from
        // CableList inside its own foreach would invalidate the enumerator.
        HashSet<Cable> dcCables = new HashSet<Cable>();
        foreach (var c in pde.LayOut.CableList)
        {
            // DCCable is compared as trimmed text, so a string form of "1" or " 1 " marks a DC
            // cable; null or any other value keeps the cable.
            if (c.DCCable!= null && c.DCCable.ToString().Trim().Equals("1"))
            {
                dcCables.Add(c);
            }
        }

        foreach(var c in dcCables)
        {
            pde.LayOut.CableList.Remove(c);
        }
    }
    }
}
