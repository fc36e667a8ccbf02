/*
 * Static conversions between the camera's internal units (kelvin, metres) and the user-selected
 * display units, plus symbol lookups and number and percent parsing. Display methods format with
 * the current culture.
 */
using System;
using System.Globalization;

using VALVOBEX.LiveNET;
using VALVOBEX.LiveNET.Utilities;

namespace VALVOBEX.NorbeRix.Common.Utils
{
    /// <summary>
    /// Helper class for conversion functions.
    /// </summary>
    public class Conversion
    {
        /// <summary>
        /// Metres per foot: 1 ft = 0.3048 m, so metres divided by it give feet.
        /// </summary>
        private static double METER_TO_FOOT_FACTOR = 0.3048;
        /// <summary>
        /// Size of one kelvin in Fahrenheit degrees, used only for temperature differences, not
        /// absolute values.
        /// </summary>
        private static double KELVIN_TO_FAHRENHEIT_FACTOR = 1.8;

        public static String GetTempInSelectedUnit(double kelvinTemp, TemperatureUnit unit)
        {
            if (unit == TemperatureUnit.Celsius)
            {
                double temp = Temperature.KelvinToCelsius(kelvinTemp);
                // One decimal with at least one integer digit, e.g. 0.04 prints "0.0". Any unit
                // other than Celsius or Fahrenheit throws.
                return temp.ToString("######0.0");
            }
            else if (unit == TemperatureUnit.Fahrenheit)
            {
                return Temperature.KelvinToFahrenheit(kelvinTemp).ToString("######0.0");
            }

            throw new System.ApplicationException("Undefined temperature unit: " + unit);
        }

        public static String GetTempInSelectedUnitTwoDecimals(double kelvinTemp, TemperatureUnit unit)
        {
            if (unit == TemperatureUnit.Celsius)
            {
                double temp = Temperature.KelvinToCelsius(kelvinTemp);
                return temp.ToString("######0.00");
            }
            else if (unit == TemperatureUnit.Fahrenheit)
            {
                return Temperature.KelvinToFahrenheit(kelvinTemp).ToString("######0.00");
            }

            throw new System.ApplicationException("Undefined temperature unit: " + unit);
        }

        public static String GetTempInSelectedUnitNoDecimals(double kelvinTemp, TemperatureUnit unit)
        {
            if (unit == TemperatureUnit.Celsius)
            {
                double temp = Temperature.KelvinToCelsius(kelvinTemp);
                return temp.ToString("######0");
            }
            else if (unit == TemperatureUnit.Fahrenheit)
            {
                return Temperature.KelvinToFahrenheit(kelvinTemp).ToString("######0");
            }

            throw new System.ApplicationException("Undefined temperature unit: " + unit);
        }

        public static double GetTempInKelvinFromSelectedUnit(string selectedUnitTemp, TemperatureUnit unit)
        {
            // Parsed with the current culture; a unit other than Celsius or Fahrenheit returns the
            // number unchanged instead of throwing.
            double tempInSelectedUnit = Convert.ToDouble(selectedUnitTemp);

            if (unit == TemperatureUnit.Celsius)
            {
                return Temperature.CelsiusToKelvin(tempInSelectedUnit);
            }
            else if (unit == TemperatureUnit.Fahrenheit)
            {
                return Temperature.FahrenheitToKelvin(tempInSelectedUnit);
            }

            return tempInSelectedUnit;
        }

        public static String GetTempSymbol(TemperatureUnit unit)
        {
            // Any unit other than Fahrenheit gets "°C".
            String symbol = "°";
            if (unit == TemperatureUnit.Fahrenheit)
                symbol += "F";
            else
                symbol += "C";

            return symbol;
        }

        public static String GetDistanceSymbol(DistUnit unit)
        {
            String symbol = "";
            // Any unit other than Foot gets "m".
            if (unit == DistUnit.Foot)
                symbol += "Ft";
            else
                symbol += "m";

            return symbol;
        }

        public static String GetDistanceInSelectedUnit(double d, DistUnit unit)
        {
            if (unit == DistUnit.Meter)
            {
                return d.ToString("######0.0");
            }
            else
            {
                //convert meter to foot
                double distFt = d / METER_TO_FOOT_FACTOR;
                // Example: 10 m / 0.3048 = 32.808... prints "32.8".
                return distFt.ToString("#####0.0");
            }
        }

        public static double GetDistanceInMeterFromSelectedUnit(string selectedUnitDist, DistUnit unit)
        {
            double distInSelectedUnit = Convert.ToDouble(selectedUnitDist);

            // Example: 10 ft * 0.3048 = 3.048 m.
            if (unit == DistUnit.Foot)
            {
                //convert foot to meter
                return distInSelectedUnit * METER_TO_FOOT_FACTOR;
            }

            return distInSelectedUnit;
        }

        public static String GetRelativeTempInSelectedUnit(double value, TemperatureUnit unit)
        {
            if (unit == TemperatureUnit.Fahrenheit)
            {
                // Scales a difference with no offset, e.g. a 10 K span prints "18.0".
                return (value * KELVIN_TO_FAHRENHEIT_FACTOR).ToString("#####0.0");
            }

            return value.ToString("#####0.0");
        }

        public static double GetStringAsDouble(String valueString, String decimalSeparator)
        {
            // A fresh NumberFormatInfo with only the decimal separator replaced, e.g. "3,5" with
            // "," parses to 3.5.
            NumberFormatInfo numberFormat = new NumberFormatInfo();
            numberFormat.NumberDecimalSeparator = decimalSeparator;

            double retVal = Double.Parse(valueString, numberFormat);
            return retVal;
        }


        public static double FromPercent(String p)
        {
            // Only whole numbers parse: "45" gives 0.45, while "45.5" throws FormatException.
            int temp = Int32.Parse(p);
            double retVal = temp / 100.0;
            return retVal;
        }

        public static String ToPercent(double p)
        {
            // Math.Round rounds midpoints to even, e.g. 0.456 gives "46" and 0.125 gives "12".
            String temp = ((int)Math.Round(p * 100.0, 0)).ToString();
            return temp;
        }
    }
}
