/*
 * Holds one vehicle entry of a train config and sends its own insert, delete, update and move to
 * DatabaseTrainConfig, with the parent config's id supplied by the caller. Its position is never
 * stored; Ordinal and DeleteSelf look it up in the parent's Members list each time.
 * CreateFromClipboardData rebuilds a member from an array of clipboard fields and copies the
 * storage path from a sibling with the same manufacturer and model.
 */
using System;
using System.Collections.Generic;

namespace RaldeLia
{
    public class TrainConfigMember
    {
        private TrainConfig m_parent;

        public enum MemberType
        {
            Locomotive,
            Slugs,
            Passenger,
            Coach,
            Wagon
        };

        #region Properties

        public int Quantity { set; get; }
        public string Type { set; get; }
        public string Manufacturer { set; get; }
        public string Model { set; get; }
        public float Weight { set; get; }
        public float Length { set; get; }
        public string LibFullStgPath { get; set; }
        public int PercentLoaded { set; get; }
        public float LoadLimit { set; get; }
        public float LightWeight { set; get; }
        /// <summary>
        /// IndexOf is a linear search and gives -1 when this member is not in the parent's list;
        /// that -1 would then be passed on as the member index.
        /// </summary>
        public int Ordinal { get { return m_parent.Members.IndexOf(this); }}

        #endregion

        public TrainConfigMember(TrainConfig parent)
        {
            m_parent = parent;
        }

        /// <summary>
        /// Copies every property from other but takes the parent from the argument, so the copy
        /// belongs to the given config.
        /// </summary>
        public TrainConfigMember(TrainConfig parent, TrainConfigMember other)
        {
            m_parent = parent;
            Quantity = other.Quantity;
            Type = other.Type;
            Manufacturer = other.Manufacturer;
            Model = other.Model;
            Weight = other.Weight;
            Length = other.Length;
            LibFullStgPath = other.LibFullStgPath;
            PercentLoaded = other.PercentLoaded;
            LoadLimit = other.LoadLimit;
            LightWeight = other.LightWeight;
        }

        public void InsertSelf(ulong parentId, int insertAt)
        {
            DatabaseTrainConfig.InsertTrainConfigMember(parentId, insertAt, this);
        }

        public void DeleteSelf(ulong parentId)
        {
            DatabaseTrainConfig.DeleteTrainConfigMember(parentId, m_parent.Members.IndexOf(this));
        }

        public void UpdateSelf(ulong parentId)
        {
            DatabaseTrainConfig.ModifyTrainConfigMember(parentId, this);
        }

        public void MoveSelf(ulong parentId, bool up)
        {
            DatabaseTrainConfig.MoveTrainConfigMember(parentId, this, up);
        }

        public void TrackGroupList(string platform1, string platform2, List<string> trackList)
        {
            DatabaseTrackGroup.TrackGroupList(platform1, platform2, trackList);
        }

        /// <summary>
        /// Needs at least 11 fields; indexes 0 and 8 are never read. An empty quantity or any
        /// numeric field Convert rejects, parsed with the current culture, returns null instead of
        /// a partial member. Example: {"", "2", "Coach", "M", "X", "40.5", "50", "20", "", "60",
        /// "30"} gives Quantity 2, Weight 40.5, PercentLoaded 50, Length 20, LoadLimit 60,
        /// LightWeight 30 where '.' is the decimal separator.
        /// </summary>
        public static TrainConfigMember CreateFromClipboardData(TrainConfig parent, string[] data)
        {
            if (data == null)
                return null;
            if (data.Length < 11)
                return null;

            var member = new TrainConfigMember(parent);
            if (data[1].Length == 0)
                return null;

            try
            {
                member.Quantity = Convert.ToInt32(data[1]);
            }
            catch
            {
                return null;
            }
            member.Type = data[2];
            member.Manufacturer = data[3];
            member.Model = data[4];

            try
            {
                member.Weight = Convert.ToSingle(data[5]);
            }
            catch
            {
                return null;
            }

            try
            {
                member.PercentLoaded = Convert.ToInt32(data[6]);
            }
            catch
            {
                return null;
            }

            try
            {
                member.Length = Convert.ToSingle(data[7]);
            }
            catch
            {
                return null;
            }

            try
            {
                member.LoadLimit = Convert.ToSingle(data[9]);
            }
            catch
            {
                return null;
            }

            try
            {
                member.LightWeight = Convert.ToSingle(data[10]);
            }
            catch
            {
                return null;
            }

            //   Lookup the path for this model (copy it)
            foreach (var item in parent.Members)
            {
                if (item.Manufacturer == member.Manufacturer && item.Model == member.Model)
                    member.LibFullStgPath = item.LibFullStgPath;
            }

            return member;
        }
    }
}
