/*
 * Builds, on first read, one shared list that pairs three alarm types with localized display
 * names, and finds an entry by its alarm type. Lookups and direct reads share the same static
 * cache, and the setter can replace that cache.
 */
using System.Collections.Generic;

using static VALVOBEX.LiveNET.Alarms;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    public class GUIAlarmType
    {
        private static IList<GUIAlarmType> _items;
        private AlarmType _alarmType;
        private string _friendlyName;

        public GUIAlarmType(AlarmType alarmType, string friendlyName)
        {
            _alarmType = alarmType;
            _friendlyName = friendlyName;
        }

        public AlarmType AlarmType { get { return _alarmType; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIAlarmType> Items
        {
            get
            {
                // The resource strings are read only here. The names stay as first read until
                // Items is set to null, which makes the next read rebuild all three entries.
                if (_items == null)
                {
                    _items = new List<GUIAlarmType>();
                    _items.Add(new GUIAlarmType(AlarmType.Above, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.ALARM_TYPE_ABOVE));
                    _items.Add(new GUIAlarmType(AlarmType.Below, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.ALARM_TYPE_BELOW));
                    _items.Add(new GUIAlarmType(AlarmType.Match, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.ALARM_TYPE_MATCH));
                }

                return _items;
            }

            set
            {
                _items = value;
            }
        }

        public static GUIAlarmType GetForType(AlarmType type)
        {
            // Scans in list order and returns the first match. Returns null when no entry matches.
            foreach (GUIAlarmType format in GUIAlarmType.Items)
            {
                if (format.AlarmType == type)
                {
                    return format;
                }
            }

            return null;
        }
    }
}
