/*
 * Splits protective-device classification across the separate device lists that a
 * ZoneClassificationVisitor recorded. Each list becomes one PathPdCollection with its index,
 * direction and tie flag. Per-path work points the inherited m_Pds and m_PdCollection at one path
 * through SetCollection and then calls the base method. ProcessPds ends by making m_Original
 * current again. The indexed getters fall back to the single base collection when no path lists
 * exist, and return null or -1 for an index outside the paths.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using FenbeRex;

namespace LorraTix
{
    public class CompositePdClassificationVisitor : PdClassificationVisitor
    {
        /// <summary>
        /// The collection ProcessPds makes current at the end. It starts as the base collection,
        /// and derived constructors may replace it with one of the path collections.
        /// </summary>
        protected PathPdCollection m_Original;
        protected List<PathPdCollection> m_PdLists = new List<PathPdCollection>();

        protected HashSet<DBID> m_UniqueDbids = new HashSet<DBID>();

        public CompositePdClassificationVisitor(ZoneClassificationVisitor Other, AutoStarRuleBase ZoneRule)
            : base(Other, ZoneRule)
        {
            m_Original = m_PdCollection;
            // Cleared so that nothing uses the base collection until SetCollection picks a path.
            // With no path lists it keeps the base collection.
            if (0 < Other.GetPdListCount())
            {
                m_PdCollection = null;
            }
            for (int i = 0; i < Other.GetPdListCount(); ++i)
            {
                // The path index, device list, direction and tie flag are read in the order
                // StartPdList recorded them, so m_PdLists[i] matches the zone visitor's path i.
                m_PdLists.Add(new PathPdCollection(i, Other.GetPdList(i), Other.GetPdListDirection(i), Other.GetIsTie(i)));
            }
        }

        /// <summary>
        /// Runs the base cleanup once for each non-null path, making that path current first. When
        /// it returns, the last path is still current because m_Original is not restored here.
        /// </summary>
        internal override void ClearDisabledElements()
        {
            foreach (PathPdCollection pc in m_PdLists)
            {
                if (pc == null)
                {
                    continue;
                }
                SetCollection(pc);
                base.ClearDisabledElements();
            }
        }

        /// <summary>
        /// Returns the number of paths. With no path lists, the base collection counts as one
        /// connection only if its overload list has entries: 3 overload devices give 1, and none
        /// give 0.
        /// </summary>
        public int ConnectionCount
        {
            get
            {
                if (m_PdLists.Count == 0 && 0 < m_PdCollection.OverLoadPdList.Count)
                {
                    return 1;
                }
                return m_PdLists.Count;
            }
        }

        /// <summary>
        /// With no path lists, the inherited Direction is returned whatever i is. Otherwise an
        /// index outside the paths yields Unknown rather than throwing.
        /// </summary>
        public AutoPathSourceDirection GetDirection(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return Direction;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i].PdDirection;
            }
            return AutoPathSourceDirection.Unknown;
        }

        public List<CGraphElement> GetPdList(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return m_PdCollection.OverLoadPdList;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i].OverLoadPdList;
            }
            return null;
        }

        public int GetShortCircuitCount(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return m_PdCollection.ShortCircuitPdList.Count;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i].ShortCircuitPdList.Count;
            }
            return -1;
        }

        public int GetOverloadCount(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return m_PdCollection.OverLoadPdList.Count;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i].OverLoadPdList.Count;
            }
            return -1;
        }
        /// <summary>
        /// In the no-path case this reads the inherited m_OlSc list, not a list on m_PdCollection.
        /// </summary>
        public int GetOlScCount(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return m_OlSc.Count;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i].OverloadShortCircuitPdList.Count;
            }
            return -1;
        }

        public PathPdCollection GetPdCollection(int i)
        {
            if (m_PdLists.Count == 0)
            {
                return m_PdCollection;
            }
            if (CMathLib.ValidArrayIndex(m_PdLists, i))
            {
                return m_PdLists[i];
            }
            return null;
        }

        /// <summary>
        /// Each non-null path is made current and passed through the base processing, then
        /// m_Original is made current. The base also runs on m_Original itself only when there are
        /// no path lists. So with two paths the base runs twice, and with none it runs once.
        /// </summary>
        public override void ProcessPds()
        {
            foreach (PathPdCollection pc in m_PdLists)
            {
                if (pc == null)
                {
                    continue;
                }
                SetCollection(pc);
                base.ProcessPds();
            }
            SetCollection(m_Original);
            if (m_PdLists.Count == 0)
            {
                base.ProcessPds();
            }
        }
        /// <summary>
        /// Both fields change together so that m_Pds and m_PdCollection always describe the same
        /// path. A null PC throws on the first line.
        /// </summary>
        public void SetCollection(PathPdCollection PC)
        {
            m_Pds = PC.ProtectiveDevices();
            m_PdCollection = PC;
        }
    }
}
