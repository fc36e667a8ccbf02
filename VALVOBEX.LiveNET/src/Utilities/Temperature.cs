/*
 * Static conversions among Kelvin, Celsius and Fahrenheit. The two Kelvin–Fahrenheit conversions
 * go through Celsius.
 */
namespace VALVOBEX.LiveNET.Utilities
{
   public class Temperature
   {
      public static double KelvinToCelsius(double kelvin)
      {
         return kelvin - 273.15;
      }

      /// <summary>
      /// 300 K gives 26.85 °C, then 1.8 × 26.85 + 32 = 80.33 °F.
      /// </summary>
      public static double KelvinToFahrenheit(double kelvin)
      {
         double celsius = KelvinToCelsius(kelvin);
         return CelsiusToFahrenheit(celsius);
      }

      public static double CelsiusToFahrenheit(double celsius)
      {
         const double ratio = 1.8;
         return ratio * celsius + 32;
      }

      /// <summary>
      /// Multiplies by the constant 1/1.8 instead of dividing: 212 °F gives 180 × 0.555… = 100 °C.
      /// Floating-point rounding can make a round trip differ in the last digits.
      /// </summary>
      public static double FahrenheitToCelsius(double fahrenheit)
      {
         const double ratio = (1 / 1.8);
         return (fahrenheit - 32) * ratio;
      }

      public static double CelsiusToKelvin(double celsius)
      {
         return celsius + 273.15;
      }

      public static double FahrenheitToKelvin(double fahrenheit)
      {
         double celsius = FahrenheitToCelsius(fahrenheit);
         return CelsiusToKelvin(celsius);
      }
   }
}
