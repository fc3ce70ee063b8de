/*
 * Acts as a static gateway between train-config objects and a storage backend supplied through the
 * callback interface. Each write method forwards to m_callback and silently does nothing while no
 * callback is set. Reading is the exception: with no callback, GetTrainConfigs returns one active
 * placeholder config with a single default member; otherwise it fetches the configs and fills each
 * with its stored members. Members are addressed by their parent config's id plus their position
 * in its list.
 */
using System.Collections.Generic;

namespace RaldeLia
{
    public class DatabaseTrainConfig
    {
        public interface DatabaseTrainConfigCallback
        {
            TrainConfig NewConfig();

            void NormalizeTrainConfig(TrainConfig config);

            void InsertTrainConfig(TrainConfig config);
            void UpdateTrainConfig(TrainConfig config);
            void DeleteTrainConfig(ulong configId);
            void MoveTrainConfig(TrainConfig config, bool up);
            List<TrainConfig> SelectTrainConfig();

            void UpdateTrainConfigMember(ulong configId, int memberIndex, TrainConfigMember member);
            void InsertTrainConfigMember(ulong configId, int insertAt, TrainConfigMember member);
            void DeleteTrainConfigMember(ulong configId, int memberIndex);
            List<TrainConfigMember> SelectTrainConfigMember(TrainConfig config);
            void MoveTrainConfigMember(ulong configId, int memberIndex, bool up);
        };

        /// <summary>
        /// Public and static; while it is null every write is a no-op and reads return the
        /// placeholder.
        /// </summary>
        public static DatabaseTrainConfigCallback m_callback = null;

        #region Train Config

        public static void AddTrainConfig(TrainConfig group)
        {
            if (m_callback == null)
                return;

            m_callback.InsertTrainConfig(group);
        }

        public static void DeleteTrainConfig(TrainConfig group)
        {
            if (m_callback == null)
                return;

            m_callback.DeleteTrainConfig(group.Id);
        }

        public static void ModifyTrainConfig(TrainConfig group)
        {
            if (m_callback == null)
                return;

            m_callback.UpdateTrainConfig(group);
        }

        public static void MoveTrainConfig(TrainConfig group, bool up)
        {
            if (m_callback == null)
                return;

            m_callback.MoveTrainConfig(group, up);
        }

        // For the configuration itself we'll have to iterate the members as we read them
        public static List<TrainConfig> GetTrainConfigs()
        {
            if(m_callback == null)
            {
                // Placeholder config with id 0, holding one default-constructed member and marked
                // Active.
                var temp = new List<TrainConfig>();

                var config = new TrainConfig(0, "ABC");
                config.AddMember(new TrainConfigMember(config));
                config.Active = true;
                temp.Add(config);
               

                return temp;
            }

            // Issues one member query per config, so N configs cost N+1 callback reads. Members
            // are added in the order the callback returns them.
            var configs = m_callback.SelectTrainConfig();
            foreach(var config in configs)
            {
                var members = m_callback.SelectTrainConfigMember(config);
                foreach(var member in members)
                {
                    config.AddMember(member);
                }
            }

            return configs;
        }

        #endregion Train Config

        #region Train Members

        public static void InsertTrainConfigMember(ulong groupId, int insertAt, TrainConfigMember newMember)
        {
            if (m_callback == null)
                return;

            m_callback.InsertTrainConfigMember(groupId, insertAt, newMember);
        }

        public static void DeleteTrainConfigMember(ulong groupId, int memberIndex)
        {
            if (m_callback == null)
                return;

            m_callback.DeleteTrainConfigMember(groupId, memberIndex);
        }

        public static void MoveTrainConfigMember(ulong groupId, TrainConfigMember member, bool up)
        {
            if (m_callback == null)
                return;

            // Ordinal is looked up in the parent's list at call time, so the index sent matches
            // the list as it stands at that moment.
            m_callback.MoveTrainConfigMember(groupId, member.Ordinal, up);
        }

        public static void ModifyTrainConfigMember(ulong groupId, TrainConfigMember member)
        {
            if (m_callback == null)
                return;

            // The index comes from Ordinal as it stands now, as in MoveTrainConfigMember.
            m_callback.UpdateTrainConfigMember(groupId, member.Ordinal, member);
        }
        #endregion Train Members
    }
}
