// Stand-in for the native Bonjour (mDNS) scanner that 001 (LormeFen) links: CBonjourScanner, the
// DeviceInfo and ResolveInfo records it hands to its callbacks, and the native string they hold.
// It browses the stand-in cameras of StandInCameras.xml (each advertises the service type of its
// "service") and resolves one to its address, MAC, model and family. As the native scanner, whose
// replies come through the message loop of the thread that asked, it posts its callbacks to that
// thread's synchronization context, or calls them from its worker thread where there is none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using Stubs;

namespace LormeFen
{
    /// <summary>Native string (28 bytes): a pointer to its NUL-terminated characters.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct BonjourString
    {
        [FieldOffset(0)] public IntPtr Chars;

        public static unsafe void Assign(BonjourString* s, string value)
        {
            Free(s);
            s->Chars = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
        }

        public static unsafe void Free(BonjourString* s)
        {
            if (s->Chars != IntPtr.Zero) Marshal.FreeHGlobal(s->Chars);
            s->Chars = IntPtr.Zero;
        }
    }

    /// <summary>A browse reply: index at 0, three strings at 4, 32 and 60, flags at 88 and 89.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 92)]
    public struct DeviceInfo
    {
        [FieldOffset(0)] public int InterfaceIndex;
        [FieldOffset(4)] public BonjourString DisplayName;
        [FieldOffset(32)] public BonjourString ReplyType;
        [FieldOffset(60)] public BonjourString ReplyDomain;
        [FieldOffset(88)] public byte Added;
        [FieldOffset(89)] public byte MoreComing;
    }

    /// <summary>A resolve reply: index at 0, then eleven strings of 28 bytes from 4.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 312)]
    public struct ResolveInfo
    {
        [FieldOffset(0)] public int InterfaceIndex;
        [FieldOffset(4)] public BonjourString Name;
        [FieldOffset(32)] public BonjourString HostName;
        [FieldOffset(60)] public BonjourString IPAddress;
        [FieldOffset(88)] public BonjourString MACAddress;
        [FieldOffset(116)] public BonjourString ModelID;
        [FieldOffset(144)] public BonjourString FamilyID;
        [FieldOffset(172)] public BonjourString Model;
        [FieldOffset(200)] public BonjourString Family;
        [FieldOffset(228)] public BonjourString CameraID;
        [FieldOffset(256)] public BonjourString Description;
        [FieldOffset(284)] public BonjourString Category;
    }

    /// <summary>The scanner: its two callbacks and the browse running (0 when stopped).</summary>
    public struct CBonjourScanner
    {
        public IntPtr ResolveCallback, ResolveContext, DeviceCallback, DeviceContext;
        public int Browse;

        unsafe delegate void DeviceCallbackFn(DeviceInfo* info, void* context);
        unsafe delegate void ResolveCallbackFn(ResolveInfo* info, void* context);

        /// <summary>Service types by the scanner's service number (0 mDNS, 1 Axis), and what each camera's "service" advertises.</summary>
        static readonly string[] ServiceTypes = { "_valvobex-ircam._tcp", "_axis-video._tcp" };
        static readonly Dictionary<string, string> Advertised = new Dictionary<string, string> { { "thermal", ServiceTypes[0] }, { "axis", ServiceTypes[1] } };
        static int browses_;

        public static unsafe CBonjourScanner* Create()
        {
            var s = (CBonjourScanner*)Marshal.AllocHGlobal(sizeof(CBonjourScanner));
            *s = default(CBonjourScanner);
            return s;
        }

        public static unsafe void SetResolveCallback(CBonjourScanner* s, void* callback, void* context)
        {
            s->ResolveCallback = (IntPtr)callback; s->ResolveContext = (IntPtr)context;
        }

        public static unsafe void SetDeviceCallback(CBonjourScanner* s, void* callback, void* context)
        {
            s->DeviceCallback = (IntPtr)callback; s->DeviceContext = (IntPtr)context;
        }

        public static unsafe void Stop(CBonjourScanner* s) { s->Browse = 0; }

        /// <summary>Browses for a service: one added-reply per camera advertising it.</summary>
        public static unsafe void Scan(CBonjourScanner* s, int service)
        {
            string type = service >= 0 && service < ServiceTypes.Length ? ServiceTypes[service] : string.Empty;
            int browse = s->Browse = Interlocked.Increment(ref browses_);
            IntPtr scanner = (IntPtr)s;
            Run(() =>
            {
                var cameras = StandInCamera.All.Where(c => Advertises(c, type)).ToList();
                for (int i = 0; i < cameras.Count; i++)
                {
                    var p = (CBonjourScanner*)scanner;
                    if (p->Browse != browse || p->DeviceCallback == IntPtr.Zero) return;
                    DeviceInfo info = default(DeviceInfo);
                    info.InterfaceIndex = NetworkInterface.LoopbackInterfaceIndex;
                    BonjourString.Assign(&info.DisplayName, cameras[i].Name);
                    BonjourString.Assign(&info.ReplyType, type + ".");
                    BonjourString.Assign(&info.ReplyDomain, "local.");
                    info.Added = 1;
                    info.MoreComing = (byte)(i < cameras.Count - 1 ? 1 : 0);
                    Callback<DeviceCallbackFn>(p->DeviceCallback)(&info, (void*)p->DeviceContext);
                    BonjourString.Free(&info.DisplayName); BonjourString.Free(&info.ReplyType); BonjourString.Free(&info.ReplyDomain);
                }
            });
        }

        /// <summary>Resolves a browsed service instance; no reply where no camera of that name advertises it.</summary>
        public static unsafe void Resolve(CBonjourScanner* s, int interfaceIndex, sbyte* name, sbyte* type, sbyte* domain)
        {
            string n = new string(name), t = new string(type).TrimEnd('.');
            IntPtr scanner = (IntPtr)s;
            Run(() =>
            {
                var p = (CBonjourScanner*)scanner;
                StandInCamera c = StandInCamera.All.FirstOrDefault(x => x.Name == n && Advertises(x, t));
                if (c == null || p->ResolveCallback == IntPtr.Zero) return;
                ResolveInfo info = default(ResolveInfo);
                info.InterfaceIndex = interfaceIndex;
                BonjourString* fields = &info.Name;
                // Host name: the stand-in cameras have no DNS names, so their host is their address.
                string[] values = { c.Name, c.Address, c.Address, c.Mac, c.ModelId, c.FamilyId, c.Model, c.Family, c.Serial, "", "" };
                for (int i = 0; i < values.Length; i++) BonjourString.Assign(fields + i, values[i]);
                Callback<ResolveCallbackFn>(p->ResolveCallback)(&info, (void*)p->ResolveContext);
                for (int i = 0; i < values.Length; i++) BonjourString.Free(fields + i);
            });
        }

        static bool Advertises(StandInCamera c, string type)
        {
            string t;
            return c.Service != null && Advertised.TryGetValue(c.Service, out t) && t == type;
        }

        /// <summary>The function behind a callback pointer (the runtime may hand back the delegate it came from).</summary>
        static T Callback<T>(IntPtr function) where T : Delegate
        {
            Delegate d = Marshal.GetDelegateForFunctionPointer(function, typeof(T));
            return d as T ?? (T)Delegate.CreateDelegate(typeof(T), d.Target, d.Method);
        }

        /// <summary>Runs the network work on a worker thread and its replies on the asking thread's loop.</summary>
        static void Run(Action reply)
        {
            SynchronizationContext caller = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                if (caller != null) caller.Post(__ => reply(), null);
                else reply();
            });
        }
    }
}
