/*
 * Keeps one lazily built, process-wide list of seven Diff measurement result types with their
 * display names, and maps a result type back to its entry. Items builds the list on its first
 * read. GetForType reads Items, so the first lookup also triggers the build. There is no setter,
 * so once the list is built it can't be reset or replaced.
 */
using System.Collections.Generic;

using static VALVOBEX.LiveNET.Diff;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    /// <summary>
    /// Pairs a measurement result type from VALVOBEX.LiveNET.Diff with its localized display name.
    /// GUIResultType does the same for the VALVOBEX.LiveNET.Alarms type, using the same resource
    /// strings.
    /// </summary>
    public class GUIDiffResultType
    {
        /// <summary>
        /// Stays null until Items is first read. After that it holds the built list for the rest of
        /// the process.
        /// </summary>
        private static IList<GUIDiffResultType> _items;
        private MeasurementResultType _measurementResultType;
        private string _friendlyName;

        public GUIDiffResultType(MeasurementResultType measurementResultType, string friendlyName)
        {
            _measurementResultType = measurementResultType;
            _friendlyName = friendlyName;
        }

        public MeasurementResultType MeasurementResultType { get { return _measurementResultType; } }

        public string FriendlyName { get { return _friendlyName; } }

        public static IList<GUIDiffResultType> Items
        {
            get
            {
                // The display names are read from MonitorResources once, at this point. Every
                // later read returns the strings captured at that moment.
                if (_items == null)
                {
                    _items = new List<GUIDiffResultType>();
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Average, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_AVERAGE));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.ISO_Coverage, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_ISO_COVERAGE));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Max, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MAX));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Min, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MIN));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Median, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_MEDIAN));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Std, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_STD_DEV));
                    _items.Add(new GUIDiffResultType(MeasurementResultType.Value, VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources.RESULT_TYPE_VALUE));
                }

                return _items;
            }
        }

        public static GUIDiffResultType GetForType(MeasurementResultType type)
        {
            // Walks the seven entries in insertion order. For example, Median is found on the
            // fifth step. A type that was not added above returns null.
            foreach (GUIDiffResultType format in GUIDiffResultType.Items)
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
