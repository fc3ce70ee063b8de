/*
 * Decides, for each new measurement reading, whether an alarm action fires, and logs fired alarms
 * as BSON documents. Setup code fills the dictionaries through the Add methods: alarm groups per
 * device, notification groups, actions by name, and associations by component and measurement.
 * AlarmCheck finds the association for a reading, TestAlarmMeasurement places the values into
 * ranges with TestAlarmRanges, and a change of range selects an enter or exit action name. When
 * that name is a registered action, WriteAlarmToEventLog builds the event document from the action
 * and the association. Actions must be registered, and each measurement's ranges sorted by
 * SortAlarmRanges, before readings are checked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelriRel;

namespace ZalleTor
{
    public class AlarmManager
    {
        public const string NO_ALARM = "No Alarm";
        /// <summary>
        /// Written to the Cat field of every logged alarm.
        /// </summary>
        public const string AlertCategory = "Alert";

        /// <summary>
        /// Each device keeps a list of groups. Adding the same group name twice keeps both entries,
        /// and lookups return the first.
        /// </summary>
        private Dictionary<string, List<AlarmGroup>> _alarmGroupDict;
        private Dictionary<string, AlarmNotificationGroup> _notificationDict;
        private Dictionary<string, AlarmActionEntry> _alarmActionDict;
        /// <summary>
        /// Keyed by CreateAssociationKey, so each pair of component and measurement holds one
        /// association.
        /// </summary>
        private Dictionary<string, AlarmAssociation> _alarmAssociationDict;

        /// <summary>
        /// May be null; alarms are then still detected but nothing is logged.
        /// </summary>
        private NorritixEventLogging _norritixEventLogging;

        public AlarmManager(NorritixEventLogging norritixEventLogging)
        {
            _alarmGroupDict = new Dictionary<string, List<AlarmGroup>>();
            _notificationDict = new Dictionary<string, AlarmNotificationGroup>();
            _alarmActionDict = new Dictionary<string, AlarmActionEntry>();
            _alarmAssociationDict = new Dictionary<string, AlarmAssociation>();
            _norritixEventLogging = norritixEventLogging;
        }

        public void AddAlarmGroup(string deviceName, AlarmGroup alarmGroup)
        {
            List<AlarmGroup> list;

            if ( _alarmGroupDict.TryGetValue(deviceName, out list) )
            {
                list.Add(alarmGroup);
            }
            else
            {
                list = new List<AlarmGroup>();
                list.Add(alarmGroup);
                _alarmGroupDict.Add(deviceName, list);
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the name is already present; the same holds
        /// for AddAlarmAction and AddAlarmAssociation.
        /// </summary>
        public void AddNotificationGroup(string name, AlarmNotificationGroup notificationGroup)
        {
            _notificationDict.Add(name, notificationGroup);
        }

        public void AddAlarmAction(string name, AlarmActionEntry alarmAction)
        {
            _alarmActionDict.Add(name, alarmAction);
        }

        public void AddAlarmAssociation(AlarmAssociation alarmAssociation) 
        {
            var associationKey = CreateAssociationKey(alarmAssociation.ComponentName, alarmAssociation.MeasurementName);
            _alarmAssociationDict.Add(associationKey, alarmAssociation);
        }

        /// <summary>
        /// Unknown pairs of component and measurement return false. When noPreviousValue is true,
        /// previousValue is ignored and the reading is treated as coming from outside every range,
        /// so landing in a range can fire that range's enter action.
        /// </summary>
        public bool AlarmCheck(string componentName, string measurementName, double previousValue, double newValue, bool noPreviousValue)
        {
            bool alarmEvent = false;

            var associationKey = CreateAssociationKey(componentName, measurementName);
            AlarmAssociation alarmAssociation = null;
            if (_alarmAssociationDict.TryGetValue(associationKey, out alarmAssociation))
            {
                var alarmMeasurement = alarmAssociation.AlarmMeasurement;
                AlarmActionEntry alarmAction = null;
                if (TestAlarmMeasurement(alarmMeasurement, previousValue, newValue, noPreviousValue, out alarmAction))
                {
                    // alarmAction is set here only when the action name is registered, so the log
                    // write can dereference it.
                    WriteAlarmToEventLog(alarmAction, alarmAssociation, newValue);
                    alarmEvent = true;
                }
            }

            return alarmEvent;
        }
        private string WriteAlarmToEventLog(AlarmActionEntry alarmAction, AlarmAssociation alarmAssociation, double newValue)
        {
            string error = string.Empty;

            if ( _norritixEventLogging == null )
            {
                error = "AlarmManager.WriteAlarmToEventLog: null NorritixEventLogging";
                return error;
            }

            // A count of 100-nanosecond intervals in Windows file time format.
            var alarmTime = DateTime.UtcNow.ToFileTimeUtc();
            // The user account running this process.
            var loggedInUser = System.Environment.UserName;
            var alarmCategory = AlertCategory;
            var alarmSubCategory = alarmAction.Category;
            var assetType = alarmAssociation.DeviceModelName;
            var assetName = alarmAssociation.ComponentName;
            var tagName = alarmAssociation.MeasurementName;
            var tagValue = newValue;
            var message = alarmAction.Message;
            var alarmActionName = alarmAction.Name;
            var priority = alarmAction.Priority;
            var sms = alarmAction.Sms;
            var email = alarmAction.Email;

            var alarmDoc = new MongoDB.Bson.BsonDocument
            {
                {"EvTime", alarmTime},
                {"WUser", loggedInUser },
                {"Cat", alarmCategory },
                {"SubCat", alarmSubCategory },
                {"CompType", assetType },
                {"CompName", assetName },
                {"tagName", tagName },
                {"alarmTagValue", tagValue },
                {"Msg", message },
                {"alarmAction", alarmActionName },
                {"alarmPriority", priority },
                {"alarmSms", sms },
                {"alarmEmail", email },
            };
            // Passes on the message that LogEvent returns.
            error = _norritixEventLogging.LogEvent(alarmDoc);

            return error;
        }
        /// <summary>
        /// Example: component "pump1" and measurement "flow" give the key "pump1-flow".
        /// </summary>
        private string CreateAssociationKey(string componentName, string measurementName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(componentName).Append("-").Append(measurementName);
            string key = sb.ToString();
            return key;
        }
        /// <summary>
        /// Device names are matched case-sensitively here, while TryGetDeviceAlarmGroup matches
        /// group names ignoring case.
        /// </summary>
        public bool TryGetDeviceAlarmGroupList(string deviceName, out List<AlarmGroup> alarmGroups)
        {
            return _alarmGroupDict.TryGetValue(deviceName, out alarmGroups);
        }

        /// <summary>
        /// Returns the first group in the device's list whose name matches; alarmGroup is null when
        /// the result is false.
        /// </summary>
        public bool TryGetDeviceAlarmGroup(string deviceName, string alarmGroupName, out AlarmGroup alarmGroup) 
        {
            List<AlarmGroup> alarmGroups;
            if (TryGetDeviceAlarmGroupList(deviceName, out alarmGroups))
            {
                foreach (var group in alarmGroups)
                {
                    if ( group.Name.Equals(alarmGroupName, StringComparison.OrdinalIgnoreCase) )
                    {
                        alarmGroup = group;
                        return true;
                    }
                }
            }
            alarmGroup = null;
            return false;
        }

        public bool TryGetAlarmAction(string name, out AlarmActionEntry alarmAction)
        {
            return _alarmActionDict.TryGetValue(name, out alarmAction);
        }

        public bool TryGetAlarmAssociation(string componentName, string measurementName, out AlarmAssociation alarmAssociation)
        {
            var key = CreateAssociationKey(componentName, measurementName);
            return _alarmAssociationDict.TryGetValue(key, out alarmAssociation);
        }

        /// <summary>
        /// Counts devices that have alarm groups, not the groups themselves.
        /// </summary>
        public int Count { get { return _alarmGroupDict.Count; } }


        /// <summary>
        /// The outer list is new, but its inner lists are the stored ones, so changing them changes
        /// this manager's groups.
        /// </summary>
        public List<List<AlarmGroup>> GetAlarmGroups()
        {
            Dictionary<string, List<AlarmGroup>>.ValueCollection groupsDict = _alarmGroupDict.Values;
            var groups = new List<List<AlarmGroup>>();
            foreach (var alarmGroupList in groupsDict)
            {
                groups.Add(alarmGroupList);
            }
            return groups;
        }

        /// <summary>
        /// Finds the range holding the previous value and the range holding the new value, and
        /// chooses an action name only when they differ. The new range's EnterAction is preferred;
        /// when that is empty, the previous range's ExitAction is used. Example with ranges at 80
        /// and 90 above set point 50: 70 then 85 enters range 80 and uses its EnterAction. 85 then
        /// 60 leaves range 80 for no range and uses 80's ExitAction. 82 then 86 stays in range 80
        /// and fires nothing.
        /// </summary>
        private bool TestAlarmMeasurement(AlarmMeasurementEntry alarmMeasurement, double previousValue, double newValue, bool noPreviousValue, out AlarmActionEntry alarmAction)
        {
            alarmAction = null;
            var setPont = alarmMeasurement.SetPoint;

            AlarmRangeEntry alarmRangeEntryPrevious;
            if (noPreviousValue)
            { 
                alarmRangeEntryPrevious = null;
            }
            else
            {
                alarmRangeEntryPrevious = TestAlarmRanges(previousValue, setPont, alarmMeasurement.AlarmRanges);
            }

            AlarmRangeEntry alarmRangeEntryNew = TestAlarmRanges(newValue, setPont, alarmMeasurement.AlarmRanges);

            string actionName = null;
            // This is a reference comparison: two values in the same range return the same entry
            // object.
            if ( alarmRangeEntryPrevious != alarmRangeEntryNew)
            {
                if (alarmRangeEntryNew != null)
                {
                    actionName = alarmRangeEntryNew.EnterAction;
                }
                if ( string.IsNullOrEmpty(actionName) && alarmRangeEntryPrevious != null )
                {
                    actionName = alarmRangeEntryPrevious.ExitAction;
                }
            }
            if ( ! string.IsNullOrEmpty(actionName) )
            {
                // A name that is set but not registered as an action returns false, with
                // alarmAction null.
                return _alarmActionDict.TryGetValue(actionName, out alarmAction);
            }
            return false;
        }

        /// <summary>
        /// Assumes alarmRanges is sorted ascending by Value, as SortAlarmRanges leaves it. A value
        /// at or above the set point matches the highest range whose Value lies between the set
        /// point and the value. A value below the set point matches the lowest range that is below
        /// the set point and at or above the value. Example with set point 50 and ranges 10, 20,
        /// 80, 90: 85 gives 80, 95 gives 90, 60 gives none, 15 gives 20, 5 gives 10 and 30 gives
        /// none.
        /// </summary>
        private AlarmRangeEntry TestAlarmRanges(Double value, Double setPoint, List<AlarmRangeEntry> alarmRanges)
        {
            AlarmRangeEntry result = null;

            if (value >= setPoint)
            {
                // Walks down from the top and stops at the first range below the set point.
                for (int i = alarmRanges.Count - 1; i >= 0; i--)
                {
                    AlarmRangeEntry item = alarmRanges[i];
                    if (item.Value < setPoint)
                    {
                        break;
                    }
                    else if (value >= item.Value)
                    {
                        result = item;
                        break;
                    }
                }
            }
            else
            {
                // Walks up from the bottom and stops at the first range at or above the set point.
                foreach (var item in alarmRanges)
                {
                    if (item.Value >= setPoint)
                    {
                        break;
                    }
                    else if (value <= item.Value)
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Links a component's measurement to the measurement entry whose ranges AlarmCheck tests. Its
    /// device model, component and measurement names go into the logged document. All values are
    /// fixed at construction.
    /// </summary>
    public class AlarmAssociation
    {
        public AlarmAssociation(string deviceModelName, string componentName, string measurementName, long iid, string alarmGroupName, AlarmGroup alarmGroup, AlarmMeasurementEntry alarmMeasurement)
        {
            DeviceModelName = deviceModelName;
            ComponentName = componentName;
            MeasurementName = measurementName;
            Iid = iid;
            AlarmGroupName = alarmGroupName;
            AlarmGroup = alarmGroup;
            AlarmMeasurement = alarmMeasurement;
        }

        public long Iid { get; private set; }
        public string DeviceModelName { get; private set; }
        public string ComponentName { get; private set; }
        public string MeasurementName { get; private set; }

        public string AlarmGroupName { get; private set; }
        public AlarmGroup AlarmGroup { get; private set; }
        public AlarmMeasurementEntry AlarmMeasurement { get; private set; }
    }

    /// <summary>
    /// Holds a named set of measurement entries keyed by measurement name; AddMeasurement throws on
    /// a duplicate name.
    /// </summary>
    public class AlarmGroup
    {
        public AlarmGroup(string alarmGroupName)
        {
            Name = alarmGroupName;
            Measurements = new Dictionary<string, AlarmMeasurementEntry>();
        }

        public string Name { get; private set; }
        public void AddMeasurement(string name, AlarmMeasurementEntry measurement)
        {
            Measurements.Add(name, measurement);
        }

        public bool TryGetMeasurement(string measurementName, out AlarmMeasurementEntry measurement)
        {
            return Measurements.TryGetValue(measurementName, out measurement);
        }

        public Dictionary<string, AlarmMeasurementEntry> Measurements { get; private set; }
    }

    public class AlarmMeasurementEntry
    {
        public AlarmMeasurementEntry(string measurement, Double minimum, Double setPoint, Double maximum)
        {
            Measurement = measurement;
            Minimum = minimum;
            SetPoint = setPoint;
            Maximum = maximum;

            AlarmRanges = new List<AlarmRangeEntry>();
        }

        public string Measurement { get; private set; }
        public Double Minimum { get; private set; }
        /// <summary>
        /// Splits the ranges into those that apply above the set point and those that apply below
        /// it.
        /// </summary>
        public Double SetPoint { get; private set; }
        public Double Maximum { get; private set; }

        public List<AlarmRangeEntry> AlarmRanges { get; private set; }
        /// <summary>
        /// Orders ranges ascending by Value, the order TestAlarmRanges relies on. Call it after all
        /// ranges are added and before readings are checked.
        /// </summary>
        public void SortAlarmRanges()
        {
            if (AlarmRanges == null)
            {
                return;
            }

            AlarmRanges.Sort(delegate(AlarmRangeEntry range1, AlarmRangeEntry range2)
            {
                return range1.Value.CompareTo(range2.Value);
            });
        }
    }

    /// <summary>
    /// A threshold in a measurement's range list, with actions for entering and leaving it and a
    /// WPF colour. Above the set point, an entry at 80 covers values from 80 up to the next higher
    /// threshold. Below the set point, an entry at 20 covers values above the next lower threshold
    /// up to 20.
    /// </summary>
    public class AlarmRangeEntry
    {
        public AlarmRangeEntry(Double value, string enterAction, string exitAction, System.Windows.Media.Color color)
        {
            Value = value;
            EnterAction = enterAction;
            ExitAction = exitAction;
            Color = color;
        }

        public Double Value { get; private set; }
        public string EnterAction { get; private set; }
        public string ExitAction { get; private set; }
        public System.Windows.Media.Color Color { get; private set; }
    }

    /// <summary>
    /// Plain record of a name, an email address and an SMS address.
    /// </summary>
    public class AlarmNotificationEntry
    {
        public AlarmNotificationEntry(string name, string email, string sms)
        {
            Name = name;
            Email = email;
            Sms = sms;
        }

        public string Name { get; private set; }

        public string Email { get; private set; }

        public string Sms { get; private set; }
    }

    /// <summary>
    /// Describes what a fired alarm records: every value except Audible is copied into the logged
    /// event document.
    /// </summary>
    public class AlarmActionEntry
    {
        public AlarmActionEntry(string name, string category, string message, string sms, string email, int priority, string audible)
        {
            Name = name;
            Category = category;
            Message = message;
            Sms = sms;
            Email = email;
            Priority = priority;
            Audible = audible;
        }

        public string Name { get; private set; }

        public string Category { get; private set; }

        public string Message { get; private set; }

        public string Sms { get; private set; }

        public string Email { get; private set; }

        public int Priority { get; private set; }

        public string Audible { get; private set; }
    }
}
