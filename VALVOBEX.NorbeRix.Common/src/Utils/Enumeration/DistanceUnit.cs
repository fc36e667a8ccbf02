/*
 * Distance units as shared instances (metre "m", foot "ft") with name lookup and a fixed list of
 * both for selection lists.
 */
using System;
using System.Collections.Generic;

namespace VALVOBEX.NorbeRix.Common.Utils.Enumeration
{
    /// <summary>
    /// This Enumeration exposes values that represent
    /// the supported distance unit for the application
    /// </summary>
    public class DistanceUnit
    {
        #region Fields

        /// <summary>
        /// Meter
        /// </summary>
        public static DistanceUnit Meter = new DistanceUnit("m");

        /// <summary>
        /// Foot
        /// </summary>
        public static DistanceUnit Foot = new DistanceUnit("ft");

        /// <summary>
        /// Built on first access and then reused.
        /// </summary>
        private static IList<DistanceUnit> _items = null;

        private String _name;

        #endregion

        #region Constructor

        public DistanceUnit(String name)
        {
            _name = name;
        }

        #endregion

        #region Properties

        public String Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Same value as Name; no separate display text.
        /// </summary>
        public String FriendlyName
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Gets all distance units.
        /// </summary>
        /// <value>The distance units.</value>
        public static IList<DistanceUnit> RegionalDistanceUnits
        {
            get
            {
                return GetRegionalDistanceUnits();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Built once; every caller gets the same list instance, so changes to it are seen
        /// everywhere.
        /// </summary>
        private static IList<DistanceUnit> GetRegionalDistanceUnits()
        {
            if (_items == null)
            {
                _items = new List<DistanceUnit>();

                _items.Add(DistanceUnit.Meter);
                _items.Add(DistanceUnit.Foot);
            }

            return _items;
        }

        #endregion

        /// <summary>
        /// Case-sensitive: "M" or "feet" return null.
        /// </summary>
        public static DistanceUnit FromName(String name)
        {
            switch (name)
            {
                case "m": return Meter;
                case "ft": return Foot;
            }
            return null;
        }
    }
}
