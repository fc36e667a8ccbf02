using System;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    /// <summary>
    /// Enum specifying how the measurement functions can be accessed
    /// </summary>
    public enum MeasurementAccessType
    {
        /// <summary>
        /// The two ways measurement functions can be accessed: applied or retrieved.
        /// </summary>
        Apply,
        Retrieve
    }
}
