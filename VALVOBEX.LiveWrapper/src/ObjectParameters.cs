/*
 * Wraps the camera's global object parameters behind a raw pointer. These are ambient and
 * atmospheric temperature, emissivity, estimated atmospheric transmission, external optics
 * temperature and transmission, object distance and relative humidity. Each is a double with a
 * getter and setter forwarded to Module1, with no range checks here. Dispose releases nothing; the
 * pointer comes from the Commander constructor.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;

namespace VALVOBEX.LiveWrapper
{
    /// <summary>
    /// Wrapper class for management of object parameters.
    /// </summary>
    unsafe public class ObjectParameters : IDisposable
    {
        #region constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name = "objectParameters"> Native measurement object </param>
        public unsafe ObjectParameters(SWPlatform.Live.ObjectParameters* objectParameters)
        {
            // Stored as given and never deleted by this class.
            objectParameters_ = objectParameters;
        }
        #endregion //constructor

        #region public methods

        /// <summary>
        /// Unlike Spots and Boxes, these calls take no index, so they address one set of values per
        /// native object.
        /// </summary>
        public unsafe double GetAmbientTemperature()
        {
            double result = Module1.ObjectParametersGetAmbientTemperature(objectParameters_);
            return result;
        }

        public unsafe void SetAmbientTemperature(double value)
        {
            Module1.ObjectParametersSetAmbientTemperature(objectParameters_, value);
        }

        public unsafe double GetAtmosphericTemperature()
        {
            double result = Module1.ObjectParametersGetAtmosphericTemperature(objectParameters_);
            return result;
        }

        public unsafe void SetAtmosphericTemperature(double value)
        {
            Module1.ObjectParametersSetAtmosphericTemperature(objectParameters_, value);
        }

        /// <summary>
        /// Passed unchanged. An emissivity outside 0 to 1 would reach the native side as is.
        /// </summary>
        public unsafe double GetEmissivity()
        {
            double result = Module1.ObjectParametersGetEmissivity(objectParameters_);
            return result;
        }

        public unsafe void SetEmissivity(double value)
        {
            Module1.ObjectParametersSetEmissivity(objectParameters_, value);
        }

        /// <summary>
        /// Both transmission values are doubles passed through without clamping.
        /// </summary>
        public unsafe double GetEstimatedAtmosphericTransmission()
        {
            double result = Module1.ObjectParametersGetEstimatedAtmosphericTransmission(objectParameters_);
            return result;
        }

        public unsafe void SetEstimatedAtmosphericTransmission(double value)
        {
            Module1.ObjectParametersSetEstimatedAtmosphericTransmission(objectParameters_, value);
        }

        public unsafe double GetExternalOpticsTemperature()
        {
            double result = Module1.ObjectParametersGetExternalOpticsTemperature(objectParameters_);
            return result;
        }

        public unsafe void SetExternalOpticsTemperature(double value)
        {
            Module1.ObjectParametersSetExternalOpticsTemperature(objectParameters_, value);
        }

        public unsafe double GetExternalOpticsTransmission()
        {
            double result = Module1.ObjectParametersGetExternalOpticsTransmission(objectParameters_);
            return result;
        }

        public unsafe void SetExternalOpticsTransmission(double value)
        {
            Module1.ObjectParametersSetExternalOpticsTransmission(objectParameters_, value);
        }

        /// <summary>
        /// The same name exists per spot and per box, but those are separate native calls on other
        /// objects.
        /// </summary>
        public unsafe double GetObjectDistance()
        {
            double result = Module1.ObjectParametersGetObjectDistance(objectParameters_);
            return result;
        }

        public unsafe void SetObjectDistance(double value)
        {
            Module1.ObjectParametersSetObjectDistance(objectParameters_, value);
        }

        /// <summary>
        /// Passed unchanged; the wrapper applies no unit conversion.
        /// </summary>
        public unsafe double GetRelativeHumidity()
        {
            double result = Module1.ObjectParametersGetRelativeHumidity(objectParameters_);
            return result;
        }

        public unsafe void SetRelativeHumidity(double value)
        {
            Module1.ObjectParametersSetRelativeHumidity(objectParameters_, value);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// The body is empty; disposing leaves objectParameters_ and the native object alone.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
        }
        #endregion //protected methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        public void Dispose()
        {
            // Safe to repeat, since no step releases anything.
            Dispose(true);

            GC.SuppressFinalize(this);
        }   
        #endregion

        #region data members

        /// <summary>
        /// A raw pointer held for the wrapper's lifetime.
        /// </summary>
        unsafe private SWPlatform.Live.ObjectParameters* objectParameters_;  /// Native measurement objects
        #endregion //data members
    }

}
