// Stand-in for the native functions that 001 (LormeFen) calls through its Module1: the members of
// the native Bonjour scanner (CBonjourScanner), of its native strings and containers, and of the
// native camera (SCamera). Compiled into 001; each forwards to the stand-ins of the Stubs assembly.
using System;
using System.Runtime.InteropServices;
using LormeFen;
using Stubs;

internal static unsafe partial class Module1
{
    /// <summary>new CBonjourScanner().</summary>
    internal static CBonjourScanner* BonjourScannerNew() { return CBonjourScanner.Create(); }

    /// <summary>CBonjourScanner::SetResolveCallback.</summary>
    internal static void BonjourScannerSetResolveCallback(CBonjourScanner* scanner, void* callback, void* context) { CBonjourScanner.SetResolveCallback(scanner, callback, context); }

    /// <summary>CBonjourScanner::SetDeviceCallback.</summary>
    internal static void BonjourScannerSetDeviceCallback(CBonjourScanner* scanner, void* callback, void* context) { CBonjourScanner.SetDeviceCallback(scanner, callback, context); }

    /// <summary>CBonjourScanner::Stop.</summary>
    internal static void BonjourScannerStop(CBonjourScanner* scanner) { CBonjourScanner.Stop(scanner); }

    /// <summary>CBonjourScanner::Scan(service).</summary>
    internal static void BonjourScannerScan(CBonjourScanner* scanner, int service) { CBonjourScanner.Scan(scanner, service); }

    /// <summary>CBonjourScanner::Resolve(interface, name, type, domain).</summary>
    internal static void BonjourScannerResolve(CBonjourScanner* scanner, int interfaceIndex, sbyte* name, sbyte* type, sbyte* domain)
    {
        CBonjourScanner.Resolve(scanner, interfaceIndex, name, type, domain);
    }

    /// <summary>The characters of a native string (c_str).</summary>
    internal static sbyte* NativeStringChars(NativeStd.NativeString* s) { return (sbyte*)((BonjourString*)s)->Chars; }

    /// <summary>Move-constructs a native string: target takes the characters, source is left empty.</summary>
    internal static void NativeStringMoveConstruct(NativeStd.NativeString* target, NativeStd.NativeString* source)
    {
        *(BonjourString*)target = *(BonjourString*)source;
        ((BonjourString*)source)->Chars = IntPtr.Zero;
    }

    /// <summary>Destroys a native string.</summary>
    internal static void NativeStringDestroy(NativeStd.NativeString* target) { BonjourString.Free((BonjourString*)target); }

    internal static void NativeObjectAssign(NativeStd.NativeObject* target, NativeStd.NativeObject* source) { *target = *source; }

    internal static void NativeNodeSwap(NativeStd.NativeNode* target, NativeStd.NativeNode* source)
    {
        NativeStd.NativeNode t = *target; *target = *source; *source = t;
    }

    internal static void NativeListCopyAssign(NativeStd.NativeList* target, NativeStd.NativeList* source) { *target = *source; }

    internal static void NativeMapMoveAssign(NativeStd.NativeMap* target, NativeStd.NativeMap* source) { *target = *source; }

    /// <summary>SCamera::Disconnect.</summary>
    internal static void SCameraDisconnect(Native.Valvobex.SCamera* camera) { StandInCamera.All[camera->Camera].Set("SCamera.Connected", false); }

    /// <summary>SCamera's deleting destructor: disconnects, and frees the object where flags ask.</summary>
    internal static void SCameraDelete(Native.Valvobex.SCamera* camera, uint flags)
    {
        SCameraDisconnect(camera);
        if ((flags & 1) != 0) Marshal.FreeHGlobal((IntPtr)camera);
    }
}
