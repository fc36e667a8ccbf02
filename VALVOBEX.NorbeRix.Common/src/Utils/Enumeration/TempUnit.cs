/*
 * Temperature units as shared instances (Celsius, Fahrenheit, Kelvin) with a degree-prefixed
 * display name. The selectable list contains only Celsius and Fahrenheit, and a mapping from the
 * camera library's TemperatureUnit enum covers those two.
 */
using System;
using System.Collections.Generic;
using VALVOBEX.LiveNET;

namespace VALVOBEX.NorbeRix.Common.Utils.Enumeration
{
    /// <summary>
    /// This Enumeration exposes values that represent
    /// the supported temperature unit for the application
    /// </summary>
    public class TempUnit
    {
        #region Fields

        /// <summary>
        /// Celsius
        /// </summary>
        public static TempUnit Celsius = new TempUnit("C");

        /// <summary>
        /// Fahrenheit
        /// </summary>
        public static TempUnit Fahrenheit = new TempUnit("F");

        /// <summary>
        /// Kelvin
        /// </summary>
        public static TempUnit Kelvin = new TempUnit("K");

        /// <summary>
        /// Built on first access and then reused.
        /// </summary>
        private static IList<TempUnit> _items = null;

        private String _name;

        #endregion

        #region Constructor

        public TempUnit(String name)
        {
            _name = name;
        }

        #endregion

        #region Properties
        public String Name
        {
            get { return _name; }
        }

        public String FriendlyName
        {
            get
            {
                // Prefixes the degree sign, e.g. "°C"; Kelvin gives "°K".
                return "°" + _name;
            }
        }

        /// <summary>
        /// Gets all temperature units.
        /// </summary>
        /// <value>The temperature units.</value>
        public static IList<TempUnit> RegionalTempUnits
        {
            get
            {
                return GetRegionalTempUnits();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Kelvin is left out. Every caller gets the same list instance.
        /// </summary>
        private static IList<TempUnit> GetRegionalTempUnits()
        {
            if (_items == null)
            {
                _items = new List<TempUnit>();

                _items.Add(TempUnit.Celsius);
                _items.Add(TempUnit.Fahrenheit);
            }

            return _items;
        }

        #endregion

        /// <summary>
        /// Celsius and Fahrenheit map to their instances; any other enum value returns null.
        /// </summary>
        public static TempUnit FromTemperatureUnit(TemperatureUnit unit)
        {
            switch (unit)
            {
                case TemperatureUnit.Celsius: return TempUnit.Celsius;
                case TemperatureUnit.Fahrenheit: return TempUnit.Fahrenheit;
            }
            return null;
        }
    }
}
