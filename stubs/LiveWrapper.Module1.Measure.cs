// Stand-in for the native functions of the camera's SDK (SWPlatform.Live) that 007's Module1 calls
// for the camera connection, the commander, the finder, the measurement objects (spots, boxes, grid,
// diffs, reference temperatures, isotherms), object parameters and alarms. Compiled into 007. Each
// reads the stand-in camera of its native object (StandInCamera.All[object->Camera]) and keeps the
// values in it under "<Facility>.<index>.<Name>"; measured values come from the camera's scene.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using Stubs;
using SWPlatform.Live;

internal unsafe partial class Module1
{
    static StandInCamera Camera(void* facility)
    {
        return StandInCamera.All[*(int*)facility];
    }

    static T Get<T>(void* facility, string facilityName, int index, string name, T defaultValue)
    {
        return Camera(facility).Get(facilityName + "." + index + "." + name, defaultValue);
    }

    static void Set(void* facility, string facilityName, int index, string name, object value)
    {
        Camera(facility).Set(facilityName + "." + index + "." + name, value);
    }

    /// <summary>A new native object of the camera: zeroed memory, the camera index first.</summary>
    static T* Block<T>(int camera) where T : unmanaged
    {
        T* block = (T*)Marshal.AllocHGlobal(sizeof(T));
        *block = default(T);
        *(int*)block = camera;
        return block;
    }

    /// <summary>The object a shared pointer points to (its first 8 bytes, read unaligned).</summary>
    static T* Slot<T>(void* sharedPtr) where T : unmanaged
    {
        return (T*)Marshal.ReadIntPtr((IntPtr)sharedPtr);
    }

    // The connection.

    internal static SWPlatform.Live.LiveCamera* CreateLiveCamera(string address)
    {
        return Block<SWPlatform.Live.LiveCamera>(StandInCamera.All.IndexOf(StandInCamera.Find(address)));
    }

    internal static void* DisposeLiveCamera(SWPlatform.Live.LiveCamera* camera, uint flags)
    {
        Marshal.FreeHGlobal((IntPtr)camera);
        return camera;
    }

    internal static void LiveCameraConnect(SWPlatform.Live.LiveCamera* camera)
    {
        if (camera->Camera < 0)
            throw new Exception("Connect failed: no camera answers at this address");
        camera->Connected = 1;
    }

    internal static void LiveCameraDisconnect(SWPlatform.Live.LiveCamera* camera)
    {
        camera->Connected = 0;
        camera->Grabbing = 0;
        AlarmsUnRegisterHandler((SWPlatform.Live.Alarms*)((SWPlatform.Live.Commander*)camera->Commander)->Alarms);
    }

    internal static bool LiveCameraIsConnected(SWPlatform.Live.LiveCamera* camera) => camera->Connected != 0;
    internal static bool LiveCameraIsRtpReady(SWPlatform.Live.LiveCamera* camera) => camera->Connected != 0;
    internal static bool LiveCameraIsGrabbing(SWPlatform.Live.LiveCamera* camera) => camera->Grabbing != 0;
    internal static void LiveCameraStartGrabbing(SWPlatform.Live.LiveCamera* camera, int window) => camera->Grabbing = camera->Connected;
    internal static void LiveCameraStopGrabbing(SWPlatform.Live.LiveCamera* camera) => camera->Grabbing = 0;
    internal static void LiveCameraFreeze(SWPlatform.Live.LiveCamera* camera) => camera->Grabbing = 0;
    internal static void LiveCameraContinue(SWPlatform.Live.LiveCamera* camera) => camera->Grabbing = camera->Connected;
    // The stand-in draws into no window: setting it, or a resize or repaint of it, has nothing to do.
    internal static void LiveCameraSetDisplayWindow(SWPlatform.Live.LiveCamera* camera, int window) { }
    internal static void LiveCameraResize(SWPlatform.Live.LiveCamera* camera) { }
    internal static void LiveCameraRepaint(SWPlatform.Live.LiveCamera* camera) { }
    internal static string LiveCameraGetSupportedFrameRates(SWPlatform.Live.LiveCamera* camera) => StandInCamera.FrameRates;
    internal static int LiveCameraGetFrameRate(SWPlatform.Live.LiveCamera* camera) => Camera(camera).Get("LiveCamera.FrameRate", 0);
    internal static void LiveCameraSetFrameRate(SWPlatform.Live.LiveCamera* camera, int index) => Camera(camera).Set("LiveCamera.FrameRate", index);

    /// <summary>The current frame, drawn with the camera control's palette, level and span.</summary>
    internal static Bitmap LiveCameraGrab(SWPlatform.Live.LiveCamera* camera)
    {
        return Camera(camera).LiveFrame();
    }

    /// <summary>The commander of a connection, with its nine facilities and the six measurement objects.</summary>
    internal static SWPlatform.Live.Commander* LiveCameraGetCommander(SWPlatform.Live.LiveCamera* camera)
    {
        int c = camera->Camera;
        SWPlatform.Live.Commander* commander = (SWPlatform.Live.Commander*)Marshal.AllocHGlobal(sizeof(SWPlatform.Live.Commander));
        commander->IPSettings = (IntPtr)Block<SWPlatform.Live.IPSettings>(c);
        commander->CameraControl = (IntPtr)Block<SWPlatform.Live.CameraControl>(c);
        SWPlatform.Live.MeasurementObjects* measurementObjects = Block<SWPlatform.Live.MeasurementObjects>(c);
        measurementObjects->Spots = (long)Block<SWPlatform.Live.Spots>(c);
        measurementObjects->Boxes = (long)Block<SWPlatform.Live.Boxes>(c);
        measurementObjects->Grid = (long)Block<SWPlatform.Live.Grid>(c);
        measurementObjects->Isotherm = (long)Block<SWPlatform.Live.Isotherm>(c);
        measurementObjects->Diff = (long)Block<SWPlatform.Live.Diff>(c);
        measurementObjects->RefTemp = (long)Block<SWPlatform.Live.RefTemp>(c);
        commander->MeasurementObjects = (IntPtr)measurementObjects;
        commander->Alarms = (IntPtr)Block<SWPlatform.Live.Alarms>(c);
        commander->ObjectParameters = (IntPtr)Block<SWPlatform.Live.ObjectParameters>(c);
        commander->CameraSettings = (IntPtr)Block<SWPlatform.Live.CameraSettings>(c);
        commander->Scheduling = (IntPtr)Block<SWPlatform.Live.Scheduling>(c);
        commander->AlarmSettings = (IntPtr)Block<SWPlatform.Live.AlarmSettings>(c);
        commander->OverlayGraphics = (IntPtr)Block<SWPlatform.Live.OverlayGraphics>(c);
        camera->Commander = (IntPtr)commander;
        return commander;
    }

    internal static void* DeleteCommander(SWPlatform.Live.Commander* commander, uint flags)
    {
        AlarmsUnRegisterHandler((SWPlatform.Live.Alarms*)commander->Alarms);
        SWPlatform.Live.MeasurementObjects* m = (SWPlatform.Live.MeasurementObjects*)commander->MeasurementObjects;
        foreach (long p in new[] { m->Spots, m->Boxes, m->Grid, m->Isotherm, m->Diff, m->RefTemp })
            Marshal.FreeHGlobal((IntPtr)p);
        foreach (IntPtr p in new[] { commander->IPSettings, commander->CameraControl, commander->MeasurementObjects, commander->Alarms, commander->ObjectParameters, commander->CameraSettings, commander->Scheduling, commander->AlarmSettings, commander->OverlayGraphics })
            Marshal.FreeHGlobal(p);
        Marshal.FreeHGlobal((IntPtr)commander);
        return commander;
    }

    internal static SWPlatform.Live.IPSettings* GetIPSettingsPtr(boost.IPSettingsSharedPtr* p) => Slot<SWPlatform.Live.IPSettings>(p);
    internal static SWPlatform.Live.CameraControl* GetCameraControlPtr(boost.CameraControlSharedPtr* p) => Slot<SWPlatform.Live.CameraControl>(p);
    internal static SWPlatform.Live.MeasurementObjects* GetMeasurementObjectsPtr(boost.MeasurementObjectsSharedPtr* p) => Slot<SWPlatform.Live.MeasurementObjects>(p);
    internal static SWPlatform.Live.Alarms* GetAlarmsPtr(boost.AlarmsSharedPtr* p) => Slot<SWPlatform.Live.Alarms>(p);
    internal static SWPlatform.Live.ObjectParameters* GetObjectParametersPtr(boost.ObjectParametersSharedPtr* p) => Slot<SWPlatform.Live.ObjectParameters>(p);
    internal static SWPlatform.Live.CameraSettings* GetCameraSettingsPtr(boost.CameraSettingsSharedPtr* p) => Slot<SWPlatform.Live.CameraSettings>(p);
    internal static SWPlatform.Live.Scheduling* GetSchedulingPtr(boost.SchedulingSharedPtr* p) => Slot<SWPlatform.Live.Scheduling>(p);
    internal static SWPlatform.Live.AlarmSettings* GetAlarmSettingsPtr(boost.AlarmSettingsSharedPtr* p) => Slot<SWPlatform.Live.AlarmSettings>(p);
    internal static SWPlatform.Live.OverlayGraphics* GetOverlayGraphicsPtr(boost.OverlayGraphicsSharedPtr* p) => Slot<SWPlatform.Live.OverlayGraphics>(p);
    internal static SWPlatform.Live.Spots* GetSpotsPtr(boost.SpotsSharedPtr* p) => Slot<SWPlatform.Live.Spots>(p);
    internal static SWPlatform.Live.Boxes* GetBoxesPtr(boost.BoxesSharedPtr* p) => Slot<SWPlatform.Live.Boxes>(p);
    internal static SWPlatform.Live.Grid* GetGridPtr(boost.GridSharedPtr* p) => Slot<SWPlatform.Live.Grid>(p);
    internal static SWPlatform.Live.Diff* GetDiffPtr(boost.DiffSharedPtr* p) => Slot<SWPlatform.Live.Diff>(p);
    internal static SWPlatform.Live.RefTemp* GetRefTempPtr(boost.RefTempSharedPtr* p) => Slot<SWPlatform.Live.RefTemp>(p);
    internal static SWPlatform.Live.Isotherm* GetIsothermPtr(boost.IsothermSharedPtr* p) => Slot<SWPlatform.Live.Isotherm>(p);

    // The finder: finds the stand-in cameras that offer its service.

    internal static SWPlatform.Live.Finder* CreateFinder(string service)
    {
        SWPlatform.Live.Finder* finder = (SWPlatform.Live.Finder*)Marshal.AllocHGlobal(sizeof(SWPlatform.Live.Finder));
        *finder = default(SWPlatform.Live.Finder);
        finder->Service = service == "_valvobex-ircam._tcp" ? 1 : service == "_axis-video._tcp" ? 2 : 0;
        return finder;
    }

    internal static void DeleteFinder(SWPlatform.Live.Finder* finder) => Marshal.FreeHGlobal((IntPtr)finder);
    internal static bool FinderStartFinding(SWPlatform.Live.Finder* finder, int mode, int timeout) { finder->Finding = 1; finder->Next = 0; return true; }
    internal static void FinderStopFinding(SWPlatform.Live.Finder* finder) => finder->Finding = 0;
    internal static bool FinderIsFinding(SWPlatform.Live.Finder* finder) => finder->Finding != 0;

    /// <summary>The next camera found, if any: fills the identity.</summary>
    internal static bool FinderGetOne(SWPlatform.Live.Finder* finder, VALVOBEX.LiveWrapper.Identity id)
    {
        while (finder->Finding != 0 && finder->Next < StandInCamera.All.Count)
        {
            StandInCamera camera = StandInCamera.All[finder->Next++];
            if ((camera.Service == "thermal" ? 1 : camera.Service == "axis" ? 2 : 0) != finder->Service) continue;
            FillIdentity(id, camera);
            return true;
        }
        return false;
    }

    /// <summary>The identity of a camera of the given model at an address, without searching; filled from the camera where one answers there.</summary>
    internal static void FinderCreateCameraIdentity(SWPlatform.Live.Finder* finder, string address, string modelId, VALVOBEX.LiveWrapper.Identity id)
    {
        StandInCamera camera = StandInCamera.Find(address);
        if (camera != null)
            FillIdentity(id, camera);
        else
            id.Name = id.ExtInfo.IpInfo.Name = id.ExtInfo.IpInfo.IPAddress = address;
        id.ModelID = modelId;
        id.FamilyID = "A";
    }

    static void FillIdentity(VALVOBEX.LiveWrapper.Identity id, StandInCamera camera)
    {
        id.Name = id.Description = id.ExtInfo.IpInfo.Name = camera.Name;
        id.CameraID = camera.Serial;
        id.ModelID = camera.ModelId;
        id.FamilyID = camera.FamilyId;
        id.Model = camera.Model;
        id.Family = camera.Family;
        id.Category = camera.Service == "axis" ? "C_VC" : "C_IRI";
        id.ExtInfo.IpInfo.MACAddress = camera.Mac;
        id.ExtInfo.IpInfo.IPAddress = camera.Address;
    }

    // Spots.

    internal static int SpotsCount(SWPlatform.Live.Spots* p) => StandInCamera.Slots;
    internal static void SpotsActivate(SWPlatform.Live.Spots* p, int i, bool active) => Set(p, "Spots", i, "Active", active);
    internal static bool SpotsIsActive(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "Active", false);
    internal static double SpotsGetValue(SWPlatform.Live.Spots* p, int i) => Camera(p).MeasureFunction(0, i, 0);
    internal static Point SpotsGetPosition(SWPlatform.Live.Spots* p, int i) => Camera(p).Area("Spots", i).Location;
    internal static void SpotsSetPosition(SWPlatform.Live.Spots* p, int i, Point position) { Set(p, "Spots", i, "X", position.X); Set(p, "Spots", i, "Y", position.Y); }
    internal static string SpotsGetLabel(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "Label", i.ToString());
    internal static void SpotsSetLabel(SWPlatform.Live.Spots* p, int i, string label) => Set(p, "Spots", i, "Label", label);
    internal static double SpotsGetObjectDistance(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "ObjectDistance", 1.0);
    internal static void SpotsSetObjectDistance(SWPlatform.Live.Spots* p, int i, double value) => Set(p, "Spots", i, "ObjectDistance", value);
    internal static double SpotsGetAmbTemp(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "AmbTemp", 293.15);
    internal static void SpotsSetAmbTemp(SWPlatform.Live.Spots* p, int i, double value) => Set(p, "Spots", i, "AmbTemp", value);
    internal static double SpotsGetEmissivity(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "Emissivity", 1.0);
    internal static void SpotsSetEmissivity(SWPlatform.Live.Spots* p, int i, double value) => Set(p, "Spots", i, "Emissivity", value);
    internal static bool SpotsIsLocalObjectParametersEnabled(SWPlatform.Live.Spots* p, int i) => Get(p, "Spots", i, "LocalObjectParameters", false);
    internal static void SpotsEnableLocalObjectParameters(SWPlatform.Live.Spots* p, int i, bool enable) => Set(p, "Spots", i, "LocalObjectParameters", enable);

    // Boxes.

    internal static int BoxesCount(SWPlatform.Live.Boxes* p) => StandInCamera.Slots;
    internal static void BoxesActivate(SWPlatform.Live.Boxes* p, int i, bool active) => Set(p, "Boxes", i, "Active", active);
    // A camera whose configuration kit is for screening comes with its box 1 on.
    internal static bool BoxesIsActive(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "Active", i == 1 && Camera(p).ConfKit.Contains("SARS"));
    internal static double BoxesGetMinValue(SWPlatform.Live.Boxes* p, int i) => Camera(p).MeasureFunction(1, i, 2);
    internal static double BoxesGetMaxValue(SWPlatform.Live.Boxes* p, int i) => Camera(p).MeasureFunction(1, i, 1);
    internal static double BoxesGetAverageValue(SWPlatform.Live.Boxes* p, int i) => Camera(p).MeasureFunction(1, i, 3);
    internal static Point BoxesGetPosition(SWPlatform.Live.Boxes* p, int i) => Camera(p).Area("Boxes", i).Location;
    internal static void BoxesSetPosition(SWPlatform.Live.Boxes* p, int i, Point position) { Set(p, "Boxes", i, "X", position.X); Set(p, "Boxes", i, "Y", position.Y); }
    internal static Size BoxesGetSize(SWPlatform.Live.Boxes* p, int i) => Camera(p).Area("Boxes", i).Size;
    internal static void BoxesSetSize(SWPlatform.Live.Boxes* p, int i, Size size) { Set(p, "Boxes", i, "Width", size.Width); Set(p, "Boxes", i, "Height", size.Height); }
    internal static bool BoxesIsGridEnabled(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "Grid", false);
    internal static void BoxesEnableGrid(SWPlatform.Live.Boxes* p, int i, bool enable) => Set(p, "Boxes", i, "Grid", enable);
    internal static string BoxesGetLabel(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "Label", i.ToString());
    internal static void BoxesSetLabel(SWPlatform.Live.Boxes* p, int i, string label) => Set(p, "Boxes", i, "Label", label);
    internal static double BoxesGetObjectDistance(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "ObjectDistance", 1.0);
    internal static void BoxesSetObjectDistance(SWPlatform.Live.Boxes* p, int i, double value) => Set(p, "Boxes", i, "ObjectDistance", value);
    internal static double BoxesGetAmbTemp(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "AmbTemp", 293.15);
    internal static void BoxesSetAmbTemp(SWPlatform.Live.Boxes* p, int i, double value) => Set(p, "Boxes", i, "AmbTemp", value);
    internal static double BoxesGetEmissivity(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "Emissivity", 1.0);
    internal static void BoxesSetEmissivity(SWPlatform.Live.Boxes* p, int i, double value) => Set(p, "Boxes", i, "Emissivity", value);
    internal static bool BoxesIsLocalObjectParametersEnabled(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "LocalObjectParameters", false);
    internal static void BoxesEnableLocalObjectParameters(SWPlatform.Live.Boxes* p, int i, bool enable) => Set(p, "Boxes", i, "LocalObjectParameters", enable);
    internal static int BoxesGetAreaMinMaxPosition(SWPlatform.Live.Boxes* p, int i) => Get(p, "Boxes", i, "AreaMinMaxPosition", 0);
    internal static void BoxesSetAreaMinMaxPosition(SWPlatform.Live.Boxes* p, int i, int position) => Set(p, "Boxes", i, "AreaMinMaxPosition", position);

    // The measurement mask.

    internal static void GridSet(SWPlatform.Live.Grid* p, int columns, int rows, byte[] grid)
    {
        Camera(p).Set("Grid.Columns", columns);
        Camera(p).Set("Grid.Rows", rows);
        Camera(p).Set("Grid.Data", (byte[])grid.Clone());
    }

    internal static byte[] GridGet(SWPlatform.Live.Grid* p, ref int columns, ref int rows)
    {
        columns = Camera(p).Get("Grid.Columns", 0);
        rows = Camera(p).Get("Grid.Rows", 0);
        return (byte[])Camera(p).Get("Grid.Data", new byte[0]).Clone();
    }

    internal static bool GridIsValid(SWPlatform.Live.Grid* p) => Camera(p).Get("Grid.Data", new byte[0]).Length == Camera(p).Get("Grid.Columns", 0) * Camera(p).Get("Grid.Rows", 0) && Camera(p).Get("Grid.Columns", 0) > 0;

    // Diffs: each the difference of two measurement functions (operand 0 minus operand 1).

    internal static int DiffCount(SWPlatform.Live.Diff* p) => StandInCamera.Slots;
    internal static void DiffActivate(SWPlatform.Live.Diff* p, int i, bool active) => Set(p, "Diffs", i, "Active", active);
    internal static bool DiffIsActive(SWPlatform.Live.Diff* p, int i) => Get(p, "Diffs", i, "Active", false);
    internal static double DiffGetValue(SWPlatform.Live.Diff* p, int i) => Camera(p).MeasureFunction(5, i, 0);
    internal static string DiffGetLabel(SWPlatform.Live.Diff* p, int i) => Get(p, "Diffs", i, "Label", i.ToString());
    internal static void DiffSetLabel(SWPlatform.Live.Diff* p, int i, string label) => Set(p, "Diffs", i, "Label", label);
    internal static int DiffGetMeasurementFunctionID(SWPlatform.Live.Diff* p, int i, int operand) => Get(p, "Diffs", i, "FunctionId." + operand, operand + 1);
    internal static void DiffSetMeasurementFunctionID(SWPlatform.Live.Diff* p, int i, int operand, int id) => Set(p, "Diffs", i, "FunctionId." + operand, id);
    internal static Diff.MEASUREMENT_FUNCTION_TYPE DiffGetMeasurementFunctionType(SWPlatform.Live.Diff* p, int i, int operand) => (Diff.MEASUREMENT_FUNCTION_TYPE)Get(p, "Diffs", i, "FunctionType." + operand, 0);
    internal static void DiffSetMeasurementFunctionType(SWPlatform.Live.Diff* p, int i, int operand, Diff.MEASUREMENT_FUNCTION_TYPE type) => Set(p, "Diffs", i, "FunctionType." + operand, (int)type);
    internal static Diff.MEASUREMENT_RESULT_TYPE DiffGetMeasurementResultType(SWPlatform.Live.Diff* p, int i, int operand) => (Diff.MEASUREMENT_RESULT_TYPE)Get(p, "Diffs", i, "ResultType." + operand, 0);
    internal static void DiffSetMeasurementResultType(SWPlatform.Live.Diff* p, int i, int operand, Diff.MEASUREMENT_RESULT_TYPE type) => Set(p, "Diffs", i, "ResultType." + operand, (int)type);

    // Reference temperatures.

    internal static int RefTempCount(SWPlatform.Live.RefTemp* p) => StandInCamera.Slots;
    internal static void RefTempActivate(SWPlatform.Live.RefTemp* p, int i, bool active) => Set(p, "RefTemps", i, "Active", active);
    internal static bool RefTempIsActive(SWPlatform.Live.RefTemp* p, int i) => Get(p, "RefTemps", i, "Active", false);
    internal static double RefTempGetValue(SWPlatform.Live.RefTemp* p, int i) => Camera(p).MeasureFunction(4, i, 0);
    internal static void RefTempSetValue(SWPlatform.Live.RefTemp* p, int i, double value) => Set(p, "RefTemps", i, "Value", value);
    internal static string RefTempGetLabel(SWPlatform.Live.RefTemp* p, int i) => Get(p, "RefTemps", i, "Label", i.ToString());
    internal static void RefTempSetLabel(SWPlatform.Live.RefTemp* p, int i, string label) => Set(p, "RefTemps", i, "Label", label);

    // Isotherms (type 0 below, 1 above the upper limit, 2 between the limits).

    internal static int IsothermCount(SWPlatform.Live.Isotherm* p) => StandInCamera.Slots;
    internal static void IsothermActivate(SWPlatform.Live.Isotherm* p, int i, bool active) => Set(p, "Isotherms", i, "Active", active);
    internal static bool IsothermIsActive(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "Active", false);
    internal static int IsothermGetCalcMask(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "CalcMask", 0);
    internal static void IsothermSetCalcMask(SWPlatform.Live.Isotherm* p, int i, int mask) => Set(p, "Isotherms", i, "CalcMask", mask);
    internal static int IsothermGetType(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "Type", 1);
    internal static void IsothermSetType(SWPlatform.Live.Isotherm* p, int i, int type) => Set(p, "Isotherms", i, "Type", type);
    internal static double IsothermGetLimitLow(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "LimitLow", 300.0);
    internal static void IsothermSetLimitLow(SWPlatform.Live.Isotherm* p, int i, double limit) => Set(p, "Isotherms", i, "LimitLow", limit);
    internal static double IsothermGetLimitUpper(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "LimitUpper", 310.0);
    internal static void IsothermSetLimitUpper(SWPlatform.Live.Isotherm* p, int i, double limit) => Set(p, "Isotherms", i, "LimitUpper", limit);
    internal static bool IsothermGetTransparent(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "Transparent", false);
    internal static void IsothermSetTransparent(SWPlatform.Live.Isotherm* p, int i, bool transparent) => Set(p, "Isotherms", i, "Transparent", transparent);
    internal static int IsothermGetColor(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "Color", 0);
    internal static void IsothermSetColor(SWPlatform.Live.Isotherm* p, int i, int color) => Set(p, "Isotherms", i, "Color", color);
    internal static string IsothermGetLabel(SWPlatform.Live.Isotherm* p, int i) => Get(p, "Isotherms", i, "Label", i.ToString());
    internal static void IsothermSetLabel(SWPlatform.Live.Isotherm* p, int i, string label) => Set(p, "Isotherms", i, "Label", label);
    internal static string IsothermGetSupportedIsothermTypes(SWPlatform.Live.Isotherm* p, int i) => StandInCamera.IsothermTypes;
    internal static string IsothermGetColors(SWPlatform.Live.Isotherm* p, int i) => StandInCamera.IsothermColors;

    // Object parameters.

    static double GetParameter(SWPlatform.Live.ObjectParameters* p, string name, double defaultValue) => Camera(p).Get("ObjectParameters." + name, defaultValue);
    static void SetParameter(SWPlatform.Live.ObjectParameters* p, string name, double value) => Camera(p).Set("ObjectParameters." + name, value);
    internal static double ObjectParametersGetAmbientTemperature(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "AmbientTemperature", 293.15);
    internal static void ObjectParametersSetAmbientTemperature(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "AmbientTemperature", value);
    internal static double ObjectParametersGetAtmosphericTemperature(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "AtmosphericTemperature", 293.15);
    internal static void ObjectParametersSetAtmosphericTemperature(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "AtmosphericTemperature", value);
    internal static double ObjectParametersGetEmissivity(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "Emissivity", 1.0);
    internal static void ObjectParametersSetEmissivity(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "Emissivity", value);
    internal static double ObjectParametersGetEstimatedAtmosphericTransmission(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "EstimatedAtmosphericTransmission", 1.0);
    internal static void ObjectParametersSetEstimatedAtmosphericTransmission(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "EstimatedAtmosphericTransmission", value);
    internal static double ObjectParametersGetExternalOpticsTemperature(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "ExternalOpticsTemperature", 293.15);
    internal static void ObjectParametersSetExternalOpticsTemperature(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "ExternalOpticsTemperature", value);
    internal static double ObjectParametersGetExternalOpticsTransmission(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "ExternalOpticsTransmission", 1.0);
    internal static void ObjectParametersSetExternalOpticsTransmission(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "ExternalOpticsTransmission", value);
    internal static double ObjectParametersGetObjectDistance(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "ObjectDistance", 1.0);
    internal static void ObjectParametersSetObjectDistance(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "ObjectDistance", value);
    internal static double ObjectParametersGetRelativeHumidity(SWPlatform.Live.ObjectParameters* p) => GetParameter(p, "RelativeHumidity", 0.5);
    internal static void ObjectParametersSetRelativeHumidity(SWPlatform.Live.ObjectParameters* p, double value) => SetParameter(p, "RelativeHumidity", value);

    // Alarms: the camera checks them (StandInCamera.CheckAlarms) and calls the registered handler.

    internal static int AlarmsGetMaximumNumberOfAlarms(SWPlatform.Live.Alarms* p) => StandInCamera.Slots;
    internal static void AlarmsActivate(SWPlatform.Live.Alarms* p, int i, bool active) => Set(p, "Alarms", i, "Active", active);
    internal static bool AlarmsIsActive(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "Active", false);
    internal static bool AlarmsIsTrigged(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "Trigged", false);
    internal static void AlarmsReinitialize(SWPlatform.Live.Alarms* p) => Camera(p).CheckAlarms();
    internal static int AlarmsGetMonitoringType(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MonitoringType", 0);
    internal static void AlarmsSetMonitoringType(SWPlatform.Live.Alarms* p, int i, int type) => Set(p, "Alarms", i, "MonitoringType", type);
    internal static int AlarmsGetAlarmType(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "AlarmType", 1);
    internal static void AlarmsSetAlarmType(SWPlatform.Live.Alarms* p, int i, int type) => Set(p, "Alarms", i, "AlarmType", type);
    internal static bool AlarmsGetVisualBeep(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "VisualBeep", false);
    internal static void AlarmsSetVisualBeep(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "VisualBeep", on);
    internal static bool AlarmsGetAudioBeep(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "AudioBeep", false);
    internal static void AlarmsSetAudioBeep(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "AudioBeep", on);
    internal static bool AlarmsGetActionsDisableNuc(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "DisableNuc", false);
    internal static void AlarmsSetActionsDisableNuc(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "DisableNuc", on);
    internal static bool AlarmsGetActionsEnableOverlay(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "EnableOverlay", false);
    internal static void AlarmsSetActionsEnableOverlay(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "EnableOverlay", on);
    internal static bool AlarmsGetActionsStoreImage(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "StoreImage", false);
    internal static void AlarmsSetActionsStoreImage(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "StoreImage", on);
    internal static bool AlarmsGetActionsMailImage(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MailImage", false);
    internal static void AlarmsSetActionsMailImage(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "MailImage", on);
    internal static bool AlarmsGetActionsSendImage(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "SendImage", false);
    internal static void AlarmsSetActionsSendImage(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "SendImage", on);
    internal static bool AlarmsGetActionsMailResult(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MailResult", false);
    internal static void AlarmsSetActionsMailResult(SWPlatform.Live.Alarms* p, int i, bool on) => Set(p, "Alarms", i, "MailResult", on);
    internal static int AlarmsGetActionsMarkImage(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MarkImage", 0);
    internal static void AlarmsSetActionsMarkImage(SWPlatform.Live.Alarms* p, int i, int mark) => Set(p, "Alarms", i, "MarkImage", mark);
    internal static int AlarmsGetActionsSetOutput(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "SetOutput", 0);
    internal static void AlarmsSetActionsSetOutput(SWPlatform.Live.Alarms* p, int i, int output) => Set(p, "Alarms", i, "SetOutput", output);
    internal static int AlarmsGetActionsPulseTime(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "PulseTime", 0);
    internal static void AlarmsSetActionsPulseTime(SWPlatform.Live.Alarms* p, int i, int time) => Set(p, "Alarms", i, "PulseTime", time);
    internal static uint AlarmsGetDuration(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "Duration", 0u);
    internal static void AlarmsSetDuration(SWPlatform.Live.Alarms* p, int i, uint duration) => Set(p, "Alarms", i, "Duration", duration);
    internal static double AlarmsGetHysteresis(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "Hysteresis", 0.0);
    internal static void AlarmsSetHysteresis(SWPlatform.Live.Alarms* p, int i, double hysteresis) => Set(p, "Alarms", i, "Hysteresis", hysteresis);
    internal static int AlarmsGetMeasurementFunctionId(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MeasurementFunctionId", 1);
    internal static void AlarmsSetMeasurementFunctionId(SWPlatform.Live.Alarms* p, int i, int id) => Set(p, "Alarms", i, "MeasurementFunctionId", id);
    internal static int AlarmsGetMeasurementFunctionType(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MeasurementFunctionType", 0);
    internal static void AlarmsSetMeasurementFunctionType(SWPlatform.Live.Alarms* p, int i, int type) => Set(p, "Alarms", i, "MeasurementFunctionType", type);
    internal static int AlarmsGetMeasurementResultType(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MeasurementResultType", 0);
    internal static void AlarmsSetMeasurementResultType(SWPlatform.Live.Alarms* p, int i, int type) => Set(p, "Alarms", i, "MeasurementResultType", type);
    internal static double AlarmsGetMeasurementThresholdTemperature(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "MeasurementThresholdTemperature", 0.0);
    internal static void AlarmsSetMeasurementThresholdTemperature(SWPlatform.Live.Alarms* p, int i, double threshold) => Set(p, "Alarms", i, "MeasurementThresholdTemperature", threshold);
    internal static int AlarmsGetDigitalInputNumber(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "DigitalInputNumber", 1);
    internal static void AlarmsSetDigitalInputNumber(SWPlatform.Live.Alarms* p, int i, int input) => Set(p, "Alarms", i, "DigitalInputNumber", input);
    internal static bool AlarmsGetDigitalInputHighVoltageTrig(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "DigitalInputHighVoltageTrig", false);
    internal static void AlarmsSetDigitalInputHighVoltageTrig(SWPlatform.Live.Alarms* p, int i, bool high) => Set(p, "Alarms", i, "DigitalInputHighVoltageTrig", high);
    internal static bool AlarmsGetTempSensorConditionAbove(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "TempSensorConditionAbove", true);
    internal static void AlarmsSetTempSensorConditionAbove(SWPlatform.Live.Alarms* p, int i, bool above) => Set(p, "Alarms", i, "TempSensorConditionAbove", above);
    internal static double AlarmsGetTempSensorHysteresis(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "TempSensorHysteresis", 0.0);
    internal static void AlarmsSetTempSensorHysteresis(SWPlatform.Live.Alarms* p, int i, double hysteresis) => Set(p, "Alarms", i, "TempSensorHysteresis", hysteresis);
    internal static uint AlarmsGetTempSensorDuration(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "TempSensorDuration", 0u);
    internal static void AlarmsSetTempSensorDuration(SWPlatform.Live.Alarms* p, int i, uint duration) => Set(p, "Alarms", i, "TempSensorDuration", duration);
    internal static double AlarmsGetTempSensorValue(SWPlatform.Live.Alarms* p, int i) => Get(p, "Alarms", i, "TempSensorValue", 0.0);
    internal static void AlarmsSetTempSensorValue(SWPlatform.Live.Alarms* p, int i, double value) => Set(p, "Alarms", i, "TempSensorValue", value);

    /// <summary>Who hears each native alarms object's messages: its handler, called with the message as a native string.</summary>
    static readonly Dictionary<IntPtr, Action<string>> alarmListeners_ = new Dictionary<IntPtr, Action<string>>();

    internal static void AlarmsRegisterHandler(SWPlatform.Live.Alarms* p, void* function, void* context)
    {
        AlarmsUnRegisterHandler(p);
        VALVOBEX.LiveWrapper.NativeHandler handler = (VALVOBEX.LiveWrapper.NativeHandler)Marshal.GetDelegateForFunctionPointer((IntPtr)function, typeof(VALVOBEX.LiveWrapper.NativeHandler));
        IntPtr handlerContext = (IntPtr)context;
        Action<string> listener = message =>
        {
            fixed (byte* text = Encoding.UTF8.GetBytes(message + "\0"))
            {
                std.NativeBlock block = new std.NativeBlock((sbyte*)text);
                handler(&block, (void*)handlerContext);
            }
        };
        lock (alarmListeners_) alarmListeners_[(IntPtr)p] = listener;
        Camera(p).Listen(listener, true);
    }

    internal static void AlarmsUnRegisterHandler(SWPlatform.Live.Alarms* p)
    {
        Action<string> listener;
        lock (alarmListeners_)
        {
            if (!alarmListeners_.TryGetValue((IntPtr)p, out listener)) return;
            alarmListeners_.Remove((IntPtr)p);
        }
        Camera(p).Listen(listener, false);
    }
}
