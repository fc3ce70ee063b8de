/*
 * Keeps a named list of alarm notification entries that grows in the order entries are added.
 */
using System.Collections.Generic;

namespace ZalleTor
{
    public class AlarmNotificationGroup
    {
        private List<AlarmNotificationEntry> _notifications = new List<AlarmNotificationEntry>();

        public AlarmNotificationGroup(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public void AddNotification(AlarmNotificationEntry notification)
        {
            _notifications.Add(notification);
        }

        public List<AlarmNotificationEntry> GetList()
        {
            // Returns the backing list itself, not a copy, so changes made through it show up in
            // this group.
            return _notifications;
        }
    }
}
