/*
 * Keeps a local IPInfo and moves it to and from the native IP settings object. Retrieve replaces
 * it only when the native Get reports success, and Apply converts the current value to the native
 * form and sends it.
 */
using VALVOBEX.LiveWrapper;

namespace VALVOBEX.LiveNET
{
   internal class IPSettings : IIPSettings
   {
      private readonly LiveWrapper.IIPSettings _ipSettings;
      private readonly LiveCamera _camera;

      private IPInfo _ipInfo = new IPInfo();

      internal IPSettings(LiveWrapper.IIPSettings ipSettings, LiveCamera camera)
      {
         _ipSettings = ipSettings;
         _camera = camera;
      }

      public IPInfo IPInfo
      {
         get
         {
            return _ipInfo;
         }
         set
         {
            _ipInfo = value;
         }
      }

      public void Retrieve()
      {
         LiveWrapper.IPInfo ipInfo = new LiveWrapper.IPInfo();
         // A false return leaves the previous IPInfo untouched, so a failed read raises nothing.
         if (_ipSettings.Get(ipInfo))
            _ipInfo = new IPInfo(ipInfo);
      }

      public void Apply()
      {
         LiveWrapper.IPInfo ipInfo = _ipInfo.NativeIPInfo();
         _ipSettings.Set(ipInfo);
      }
   }
}
