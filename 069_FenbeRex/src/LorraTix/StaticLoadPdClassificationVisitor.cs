/*
 * Classifies protective devices for a static load zone, then takes every enabled device found on
 * any path out of service and records which ones it switched off. ProcessPds runs the shared
 * per-path processing, disables each enabled short-circuit and overload device, and empties both
 * lists. EnableRelays turns the recorded devices back on and forgets them. The class also tracks
 * the overload-short-circuit device with the lowest valid pickup, like the load visitor.
 */
using System;
using System.Collections.Generic;
using FenbeRex;

namespace LorraTix
{
    public class StaticLoadPdClassificationVisitor : CompositePdClassificationVisitor
    {
        protected IAutoStarPdCurve m_LowestPickupOlScPd;
        protected float m_LowerOlScPickup;
        /// <summary>
        /// Created on the first disable. It holds only the devices this class switched off, so
        /// EnableRelays does not re-enable devices that were already off.
        /// </summary>
        protected List<CGraphElement> disabledList;
        public StaticLoadPdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other, ZoneRule)
        {
            m_LowerOlScPickup = float.MaxValue;
            if (0 < m_PdLists.Count)
            {
                for (int i = 0; i < m_PdLists.Count; ++i)
                {
                    if (AutoPathSourceDirection.Upstream == m_PdLists[i].PdDirection)
                    {
                        m_Original = m_PdLists[i];
                        break;
                    }
                }
            }
            // Replaces the collection left by the base constructor (null when path lists were
            // recorded) with a fresh one built on the current device list. AddOlScPd relies on it.
            m_PdCollection = new PathPdCollection(m_Pds);
           
        }

        public override void ProcessPds()
        {
            // Nothing is processed or disabled when m_Pds is null.
            if (null != m_Pds)
            {
                base.ProcessPds();
                foreach (PathPdCollection pc in m_PdLists)
                {
                    foreach (CGraphElement pd in pc.ShortCircuitPdList)
                    {
                        // A short-circuit device is disabled and recorded only if it is enabled, and
                        // it is taken out of the overload list too.
                        if (pd.Enabled)
                        {
                            if (disabledList == null)
                            {
                                disabledList = new List<CGraphElement>();
                            }

                            pd.Enabled = false;
                            disabledList.Add(pd);
                        }
                        // Taking the device out of the overload list keeps the next loop from
                        // handling it twice. The short-circuit list is not changed while it is
                        // being enumerated.
                        pc.OverLoadPdList.Remove(pd);
                    }
                    foreach (CGraphElement pd in pc.OverLoadPdList)
                    {
                        if (pd.Enabled)
                        {
                            if (disabledList == null)
                            {
                                disabledList = new List<CGraphElement>();
                            }

                            pd.Enabled = false;
                            disabledList.Add(pd);
                        }
                    }
                    // Both lists end empty on every path, so the composite count getters report 0
                    // for each path afterwards.
                    pc.ShortCircuitPdList.Clear();
                    pc.OverLoadPdList.Clear();
                }
                
            }
        }        
        
        /// <summary>
        /// Does nothing before the first disable. Clearing the list makes a second call a no-op
        /// until ProcessPds disables devices again.
        /// </summary>
        public override void EnableRelays()
        {
            if (disabledList != null)
            {
                foreach (CGraphElement pd in disabledList)
                {
                    pd.Enabled = true;
                }
                disabledList.Clear();
            }
        }
        /// <summary>
        /// Uses the same lowest-pickup rule as the load visitor. The device goes to whichever
        /// collection is current, which during the base ProcessPds is the path that SetCollection
        /// selected.
        /// </summary>
        protected override void AddOlScPd(IAutoStarPdCurve Pd)
        {
            m_PdCollection.AddOlScPd(Pd);
            if (CMathLib.ValidLogFloat(Pd.Amps) && Pd.Amps < m_LowerOlScPickup)
            {
                m_LowerOlScPickup = Pd.Amps;
                m_LowestPickupOlScPd = Pd;
            }

        }
        public IAutoStarPdCurve LowestPickupOlScPd { get { return m_LowestPickupOlScPd; } }
    }
}
