/*
 * Gathers data about a protective-device zone and the zones below it: downstream protection and
 * missing-downstream flags, Fuses, DownstreamAmps, per-zone fuse counts and shapes keyed by zone
 * key, all devices, and a MaxLimit that starts at float.MaxValue. The zone-taking constructor also
 * lists that zone as the first downstream zone. As a result, IsMultiFeed becomes true only once a
 * second zone is added.
 */
using FenbeRex;
using System.Collections.Generic;

namespace LorraTix
{
    public class TransformerPdZoneInfo
    {
        public AutoStarPdZone PdZone;
        public bool HasDownstreamProtection;
        public int Fuses;
        public float DownstreamAmps;
        public bool MissingDownstream;
        public List<AutoStarPdZone> DownstreamZones = new List<AutoStarPdZone>();
        public Dictionary<AutoStarZoneKey, int> DownstreamNECFuse = new Dictionary<AutoStarZoneKey, int>();

        public Dictionary<AutoStarZoneKey, IntegratedShape> DownstreamShape = new Dictionary<AutoStarZoneKey, IntegratedShape>();

        public List<CGraphElement> AllPds = new List<CGraphElement>();
        public float MaxLimit = float.MaxValue;
        public TransformerPdZoneInfo()
        {
        }
        public TransformerPdZoneInfo(AutoStarPdZone zone)
        {
            this.PdZone = zone;
            DownstreamZones.Add(zone);
        }

        public bool IsMultiFeed
        {
            get { return DownstreamZones.Count > 1; }
        }
    }
}
