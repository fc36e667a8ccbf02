/*
 * Holds a lazily built, replaceable list of seven Alarms measurement result types with their
 * localized names, and returns the entry that matches a given type. Items builds the default list
 * on its first read if nothing was assigned. GetForType always searches whatever Items returns at
 * that moment, so assigning a custom list changes what lookups find.
 */
using System.Collections.Generic;

using static VALVOBEX.LiveNET.Alarms;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Pairs a measurement result type from VALVOBEX.LiveNET.Alarms with its localized display name.
    /// GUIDiffResultType mirrors it for the VALVOBEX.LiveNET.Diff type.
    /// </summary>
    public class GUIResultType
    {
        /// <summary>
        /// Shared by every caller. Holds either the default list built by the getter or a list
        /// assigned through the setter.
        /// </summary>
        private static IList<GUIResultType> _items;
        private MeasurementResultType _measurementResultType;
        private string _friendlyName;

        public GUIResultType(MeasurementResultType measurementResultType, string friendlyName)
        {
            _measurementResultType = measurementResultType;
            _friendlyName = friendlyName;
        }

        public MeasurementResultType MeasurementResultType { get { return _measurementResultType; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIResultType> Items
        {
            get
            {
                // Null covers both first use and an explicit assignment of null. Setting Items to
                // null therefore restores the seven defaults on the next read.
                if (_items == null)
                {
                    _items = new List<GUIResultType>();
                    _items.Add(new GUIResultType(MeasurementResultType.Average, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_AVERAGE));
                    _items.Add(new GUIResultType(MeasurementResultType.ISO_Coverage, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_ISO_COVERAGE));
                    _items.Add(new GUIResultType(MeasurementResultType.Max, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MAX));
                    _items.Add(new GUIResultType(MeasurementResultType.Min, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MIN));
                    _items.Add(new GUIResultType(MeasurementResultType.Median, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MEDIAN));
                    _items.Add(new GUIResultType(MeasurementResultType.Std, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_STD_DEV));
                    _items.Add(new GUIResultType(MeasurementResultType.Value, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_VALUE));
                }

                return _items;
            }

            set
            {
                _items = value;
            }
        }

        public static GUIResultType GetForType(MeasurementResultType type)
        {
            // Searches in list order. For Std it checks Average, ISO_Coverage, Max, Min and Median
            // first, then returns the sixth entry. Returns null when the type is absent from the
            // current list.
            foreach (GUIResultType format in GUIResultType.Items)
            {
                if (format.MeasurementResultType == type)
                {
                    return format;
                }
            }

            return null;
        }
    }
}
