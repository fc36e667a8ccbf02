using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LormeFen;
using Stubs;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Discovery.Tests
{
    public class DiscoveryTests
    {
        public DiscoveryTests()
        {
            // CameraSelectionForm runs on the UI thread, whose message loop carries the finder's replies.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        static void Pump(Func<bool> done)
        {
            var start = DateTime.Now;
            while (!done() && (DateTime.Now - start).TotalSeconds < 5) Application.DoEvents();
        }

        [Fact]
        public void RefreshFindsEveryListedCameraAndResolvesItToItsCameraClass()
        {
            // The program's CameraFinder (internal to Monitor), used as CameraSelectionForm uses it.
            Type type = typeof(ResolvInfo).Assembly.GetType("VALVOBEX.NorbeRix.Monitor.Utils.CameraFinder");
            using (var finder = (IDisposable)Activator.CreateInstance(type, true))
            {
                var found = new List<VALVOBEX.NorbeRix.Monitor.Utils.DeviceInfo>();
                PropertyInfo info = typeof(CameraInfoEventArgs).GetProperty("Info", BindingFlags.Instance | BindingFlags.NonPublic);
                type.GetEvent("CameraFound").AddEventHandler(finder, new EventHandler<CameraInfoEventArgs>((s, e) =>
                    found.Add((VALVOBEX.NorbeRix.Monitor.Utils.DeviceInfo)info.GetValue(e))));
                type.GetMethod("StartFind").Invoke(finder, null);
                Pump(() => found.Count >= StandInCamera.All.Count);
                Assert.Equal(StandInCamera.All.Select(c => c.Name).OrderBy(n => n), found.Select(d => d.Name).OrderBy(n => n));

                foreach (var camera in StandInCamera.All)
                {
                    var resolved = (ResolvInfo)type.GetMethod("ResolvCamera").Invoke(finder, new object[] { found.First(d => d.Name == camera.Name) });
                    var identity = resolved.ToIdentity();
                    Assert.Equal(new[] { camera.Address, camera.Mac, camera.ModelId, camera.Family },
                                 new[] { identity.IPInfo.IpAddress, identity.IPInfo.MacAddress, identity.ModelID, identity.Family });
                    Assert.IsType(camera.Service == "axis" ? typeof(AxisCamera) : typeof(ValvobexCamera),
                                  CameraFactory.CreateBrandedCamera(identity, DateTime.Now));
                }
            }
        }

        [Fact]
        public void AnUnlistedServiceFindsNothing()
        {
            using (var finder = new BonjourFinder())
            {
                int found = 0;
                finder.NativeDeviceReply += d => found++;
                finder.RegisterHandler();
                finder.Scan((BonjourFinder.BonjourService)2);
                var start = DateTime.Now;
                while ((DateTime.Now - start).TotalSeconds < 1) Application.DoEvents();
                finder.UnRegisterHandler();
                Assert.Equal(0, found);
            }
        }
    }
}
