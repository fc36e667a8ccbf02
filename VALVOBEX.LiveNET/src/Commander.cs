/*
 * Builds and holds one public wrapper for each native sub-object of a camera command interface.
 * The constructor asks the native commander for each sub-object once, in a fixed order, and wraps
 * it together with the same LiveCamera, so every wrapper shares one camera and its connection
 * state. The properties hand out those same instances on every read, and nothing is created or
 * refreshed after construction. If any native getter or wrapper constructor throws, construction
 * fails and no Commander exists.
 */
using VALVOBEX.LiveWrapper;

namespace VALVOBEX.LiveNET
{
   internal class Commander : ICommander
   {
      /// <summary>
      /// All nine references are set once in the constructor and never replaced, so a wrapper a
      /// caller keeps and the one this Commander returns later are the same object.
      /// </summary>
      private readonly IPSettings _ipSettings;
      private readonly CameraControl _cameraControl;
      private readonly MeasurementObjects _measurementObjects;
      private readonly Alarms _alarms;
      private readonly ObjectParameters _objectParameters;
      private readonly CameraSettings _cameraSettings;
      private readonly Scheduling _scheduling;
      private readonly AlarmSettings _alarmSettings;
      private readonly OverlayGraphics _overlayGraphics;

      /// <summary>
      /// Neither argument is stored here. Only the wrappers built from them are kept, and each is
      /// given the same camera.
      /// </summary>
      internal Commander(LiveWrapper.Commander commander, LiveCamera camera)
      {
         LiveWrapper.IIPSettings ipSettings = commander.GetIPSettings();
         _ipSettings = new IPSettings(ipSettings, camera);

         LiveWrapper.ICameraControl cameraControl = commander.GetCameraControl();
         _cameraControl = new CameraControl(cameraControl, camera);

         LiveWrapper.IMeasurementObjects measurementObjects = commander.GetMeasurementObjects();
         _measurementObjects = new MeasurementObjects(measurementObjects, camera);

         LiveWrapper.Alarms alarms = commander.GetAlarms();
         _alarms = new Alarms(alarms, camera);

         LiveWrapper.ObjectParameters objectParameters = commander.GetObjectParameters();
         _objectParameters = new ObjectParameters(objectParameters, camera);

         LiveWrapper.ICameraSettings cameraSettings = commander.GetCameraSettings();
         _cameraSettings = new CameraSettings(cameraSettings, camera);

         LiveWrapper.IScheduling scheduling = commander.GetScheduling();
         _scheduling = new Scheduling(scheduling, camera);

         LiveWrapper.IAlarmSettings alarmSettings = commander.GetAlarmSettings();
         _alarmSettings = new AlarmSettings(alarmSettings, camera);

         LiveWrapper.IOverlayGraphics overlayGraphics = commander.GetOverlayGraphics();
         _overlayGraphics = new OverlayGraphics(overlayGraphics, camera);
      }

      public IIPSettings IpSettings =>
         _ipSettings;

      public ICameraControl CameraControl =>
         _cameraControl;

      public IMeasurementObjects MeasurementObjects
      {
         get
         {
            return _measurementObjects;
         }
      }

      /// <summary>
      /// Unlike the interface-typed properties, this one, ObjectParameters, AlarmSettings and
      /// OverlayGraphics expose concrete classes.
      /// </summary>
      public Alarms Alarms
      {
         get
         {
            return _alarms;
         }
      }

      public ObjectParameters ObjectParameters
      {
         get
         {
            return _objectParameters;
         }
      }

      public ICameraSettings CameraSettings
      {
         get
         {
            return _cameraSettings;
         }
      }

      public IScheduling Scheduling
      {
         get
         {
            return _scheduling;
         }
      }

      public AlarmSettings AlarmSettings
      {
         get
         {
            return _alarmSettings;
         }
      }

      public OverlayGraphics OverlayGraphics
      {
         get
         {
            return _overlayGraphics;
         }
      }
   }
}
