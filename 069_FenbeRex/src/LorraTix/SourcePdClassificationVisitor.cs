/*
 * Classifies protective devices for a generator zone with the composite per-path handling. The
 * first downstream path becomes the collection that ProcessPds restores at the end. If no path is
 * downstream, the base collection stays.
 */
using System;
using FenbeRex;

namespace LorraTix
{
    public class SourcePdClassificationVisitor : CompositePdClassificationVisitor
    {
        public SourcePdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other, ZoneRule)
        {
            if (0 < m_PdLists.Count)
            {
                for (int i = 0; i < m_PdLists.Count; ++i)
                {
                    if (AutoPathSourceDirection.Downstream == m_PdLists[i].PdDirection)
                    {
                        m_Original = m_PdLists[i];
                        break;
                    }
                }
            }
        }
    }
}
