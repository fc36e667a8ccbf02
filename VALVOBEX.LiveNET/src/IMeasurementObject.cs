using System;
using System.Collections.Generic;
using System.Drawing;
namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// Represents an underlaying camera object:
    /// Spot, Box, Grid, Diff, RefTemp, 
    /// </summary>
    public interface IMeasurementObject
    {
        /// <summary>
        /// Index identifies the object on the camera, while Label is user editable and FriendlyName
        /// is read only.
        /// </summary>
        int Index { get; }
        bool Active { get; set; }
        string Label { get; set; }
        string FriendlyName { get; }
        Point Position { get; set; }
        DateTime TimeStamp { get; }

        /// <summary>
        /// Distance, ambient temperature and emissivity are the local object parameters, as opposed
        /// to the global ones, selected through UsingLocalObjParams.
        /// </summary>
        double ObjectDistance { get; set; }
        double AmbientTemperature { get; set; }
        double Emissivity { get; set; }
        bool UsingLocalObjParams { get; set; }
        void Apply();
        void Retrieve();
        /// <summary>
        /// RetrieveValue is separate from Retrieve and updates the measured value and TimeStamp.
        /// </summary>
        void RetrieveValue();
    }
    /// <summary>
    /// Represents the object tree of the underlaying 
    /// camera object model responsible for handling the measurement objects:
    /// Spot, Box, Grid, Diff, RefTemp.
    /// </summary>
    public interface IMeasurementObjects
    {
        List<Spot> Spots { get; }
        List<Box> Boxes { get; }
        /// <summary>
        /// Only one grid exists, so it is a single object rather than a list.
        /// </summary>
        Grid Grid { get; }
        List<Diff> Diffs { get; }
        List<RefTemp> RefTemps { get; }
        List<Isotherm> Isotherms { get; }
        void Retrieve();
    }
}
