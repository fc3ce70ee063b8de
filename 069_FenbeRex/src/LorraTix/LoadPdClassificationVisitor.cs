/*
 * Classifies protective devices for a load or motor zone. The first upstream path becomes the
 * collection that ProcessPds ends on. Every overload-short-circuit device added is also checked to
 * track the one with the lowest valid pickup. After the shared per-path processing, lumped static
 * load rules drop TM-adjusted devices whose ValidRange is false from each path's overload and
 * short-circuit lists.
 */
using System;
using System.Collections.Generic;
using FenbeRex;

namespace LorraTix
{
    public class LoadPdClassificationVisitor : CompositePdClassificationVisitor
    {
        protected IAutoStarPdCurve m_LowestPickupOlScPd;
        /// <summary>
        /// Starts at float.MaxValue so the first device with a valid pickup always replaces it.
        /// </summary>
        protected float m_LowerOlScPickup;

        public LoadPdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other, ZoneRule)
        {
            m_LowerOlScPickup = float.MaxValue;
            // If no path is upstream, m_Original stays as the composite constructor set it.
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

        }

        /// <summary>
        /// Adds the device to the current collection, then keeps the device with the strictly
        /// lowest valid Amps. On a tie the earlier device stays: pickups 400, 250 and 250 keep the
        /// first 250.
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
        public override void ProcessPds()
        {
            // When m_Pds is null nothing is processed, including the TM-adjusted pruning below.
            if (null != m_Pds)
            {
                base.ProcessPds();

                if (m_ZoneRule.DeviceType == RuleBookDeviceType.LumpedStaticLoad)
                {
                    foreach (PathPdCollection pc in m_PdLists)
                    {
                        for (int i = 0; i < pc.OverLoadPdList.Count; ++i)
                        {
                            IAutoStarPdCurve pd = pc.OverLoadPdList[i] as IAutoStarPdCurve;
                            if (pd is TmAdjustedPdCurve && pd.AutoStarPdType == ProtectionDeviceType.TMAdjusted)
                            {
                                TmAdjustedPdCurve tm = pd as TmAdjustedPdCurve;
                                if (null != tm && !tm.ValidRange)
                                {
                                    pc.OverLoadPdList.Remove(tm);
                                    // Stepping i back after Remove makes the loop look at the
                                    // device that shifted into slot i. Without it, that device
                                    // would be skipped.
                                    --i;
                                }
                            }
                        }
                        for (int i = 0; i < pc.ShortCircuitPdList.Count; ++i)
                        {
                            IAutoStarPdCurve pd = pc.ShortCircuitPdList[i] as IAutoStarPdCurve;
                            if (pd is TmAdjustedPdCurve && pd.AutoStarPdType == ProtectionDeviceType.TMAdjusted)
                            {
                                TmAdjustedPdCurve tm = pd as TmAdjustedPdCurve;
                                if (null != tm && !tm.ValidRange)
                                {
                                    pc.ShortCircuitPdList.Remove(tm);
                                    --i;
                                }
                            }
                        }
                    }

                }
            }
        }
    }
}
