// Stand-in for the camera's native SDK (SWPlatform.Live) that 007 links: its native objects, as
// 007 holds them by pointer. Each is a block of unmanaged memory (Marshal.AllocHGlobal) whose first
// field is the index of its camera in StandInCamera.All; the native functions 007's Module1 calls
// (stubs/LiveWrapper.Module1.*.cs) read that camera and forward to it.
using System;
using System.Runtime.InteropServices;

namespace SWPlatform.Live
{
    /// <summary>The camera connection. Holds the commander it hands out.</summary>
    public struct LiveCamera
    {
        public int Camera;
        public int Connected;
        public int Grabbing;
        public IntPtr Commander;
    }

    /// <summary>
    /// The commander: nine 8-byte slots, each holding the pointer to a facility, in the order
    /// Commander.cs reads them.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Commander
    {
        [FieldOffset(0)] public IntPtr IPSettings;
        [FieldOffset(8)] public IntPtr CameraControl;
        [FieldOffset(16)] public IntPtr MeasurementObjects;
        [FieldOffset(24)] public IntPtr Alarms;
        [FieldOffset(32)] public IntPtr ObjectParameters;
        [FieldOffset(40)] public IntPtr CameraSettings;
        [FieldOffset(48)] public IntPtr Scheduling;
        [FieldOffset(56)] public IntPtr AlarmSettings;
        [FieldOffset(64)] public IntPtr OverlayGraphics;
    }

    /// <summary>
    /// The measurement objects: the camera, then six 8-byte slots from offset 4 (unaligned), in the
    /// order MeasurementObjects.cs reads them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MeasurementObjects
    {
        public int Camera;
        public long Spots, Boxes, Grid, Isotherm, Diff, RefTemp;
    }

    public struct Spots { public int Camera; }
    public struct Boxes { public int Camera; }
    public struct Grid { public int Camera; }
    public struct RefTemp { public int Camera; }
    public struct Isotherm { public int Camera; }
    public struct ObjectParameters { public int Camera; }
    public struct Alarms { public int Camera; }

    public struct Diff
    {
        public int Camera;

        /// <summary>Result of a measurement function, as the camera numbers it.</summary>
        public enum MEASUREMENT_RESULT_TYPE { VALUE, MAX, MIN, AVERAGE, STDDEV, MEDIAN, ISO_COVERAGE }

        /// <summary>Kind of measurement function, as the camera numbers it.</summary>
        public enum MEASUREMENT_FUNCTION_TYPE { SPOT, BOX, CIRCLE, LINE, REFTEMP, DIFF, SCRIPT }
    }

    /// <summary>A finder: the service it looks for and how far it has handed out what it found.</summary>
    public struct Finder
    {
        public int Service;
        public int Finding;
        public int Next;
    }
}

namespace boost
{
    // The SDK's shared pointers, as 007 reads them out of the commander and the measurement
    // objects: the first 8 bytes of each hold the pointer to the object.
    public struct IPSettingsSharedPtr { }
    public struct CameraControlSharedPtr { }
    public struct MeasurementObjectsSharedPtr { }
    public struct AlarmsSharedPtr { }
    public struct ObjectParametersSharedPtr { }
    public struct CameraSettingsSharedPtr { }
    public struct SchedulingSharedPtr { }
    public struct AlarmSettingsSharedPtr { }
    public struct OverlayGraphicsSharedPtr { }
    public struct SpotsSharedPtr { }
    public struct BoxesSharedPtr { }
    public struct GridSharedPtr { }
    public struct DiffSharedPtr { }
    public struct RefTempSharedPtr { }
    public struct IsothermSharedPtr { }
}
