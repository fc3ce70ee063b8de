/*
 * Holds one train configuration: an id, a name, an active flag, acceleration and deceleration
 * values, and an ordered list of members. Its persistence actions (move, delete, add, modify) are
 * passed on to static DatabaseTrainConfig methods, with the config itself as the argument. New
 * configs come from DatabaseTrainConfig.m_callback when one is registered, and are built locally
 * otherwise. ConsistsCount is worked out from the member list each time it is read.
 */
using System.Collections.Generic;

namespace RaldeLia
{
    public class TrainConfig
    {
        /// <summary>
        /// Every new config starts Active, and Acceleration and Deceleration stay 0 until set. Id
        /// can only be assigned here because its setter is private.
        /// </summary>
        public TrainConfig(ulong id, string name)
        {
            Name = name;
            Id = id;
            Active = true;
        }

        // Database commands
        public void MoveSelf(bool up)
        {
            DatabaseTrainConfig.MoveTrainConfig(this, up);
        }

        public void DeleteSelf()
        {
            DatabaseTrainConfig.DeleteTrainConfig(this);
        }

        public void InsertSelf(int insertAt)
        {
            DatabaseTrainConfig.AddTrainConfig(this);
        }

        public void UpdateSelf()
        {
            DatabaseTrainConfig.ModifyTrainConfig(this);
        }

        /// <summary>
        /// With no callback registered, the result is a plain config with id 0 named "ABC".
        /// Otherwise the callback creates it.
        /// </summary>
        public static TrainConfig NewConfig()
        {
            if (DatabaseTrainConfig.m_callback == null)
            {
                return new TrainConfig(0, "ABC");
            }
            else
            {
                return DatabaseTrainConfig.m_callback.NewConfig();
            }
        }

        public void NormalizeTrainConfig()
        {
            DatabaseTrainConfig.m_callback.NormalizeTrainConfig(this);
        }

        public void AddMember(TrainConfigMember member)
        {
            members.Add(member);
        }

        /// <summary>
        /// A negative insertAt appends, so -1 on a list of 3 places the member at index 3. Any
        /// other value goes to List.Insert, which throws ArgumentOutOfRangeException when insertAt
        /// is greater than Count.
        /// </summary>
        public void InsertMember(TrainConfigMember member, int insertAt)
        {
            if (insertAt >= 0)
            {
                members.Insert(insertAt, member);
            }
            else
            {
                members.Add(member);
            }
        }

        /// <summary>
        /// Only the first matching entry is removed, and nothing happens if the member is absent.
        /// </summary>
        public void RemoveMember(TrainConfigMember member)
        {
            members.Remove(member);
        }

        public ulong Id { get; private set; }
        public string Name { get; set; }
        public bool Active { get; set; }

        public float Acceleration { get; set; }
        public float Deceleration { get; set; }

        /// <summary>
        /// Sums Quantity rather than counting entries: members with quantities 2 and 3 give 5, and
        /// an empty list gives 0.
        /// </summary>
        public int ConsistsCount
        {
            get
            {
                int total = 0;
                foreach (TrainConfigMember member in members)
                {
                    total += member.Quantity;
                }
                return total;
            }
        }

        private readonly List<TrainConfigMember> members = new List<TrainConfigMember>();
        /// <summary>
        /// Returns the live list, so changes made through it bypass AddMember and InsertMember.
        /// </summary>
        public List<TrainConfigMember> Members { get { return members; } }
    }
}
