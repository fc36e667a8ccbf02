/*
 * Mirrors one spot measurement on the camera by index. Retrieve copies position, reading, label
 * and the per-spot object parameters from the camera. Apply sends them back and then reads the
 * reading again, and RetrieveValue refreshes only the reading. All three check the shared camera's
 * Connected flag before any native call.
 */
using System;
using System.Drawing;

namespace VALVOBEX.LiveNET
{
   public class Spot : IMeasurementObject
   {
      private readonly int _index;
      private readonly LiveWrapper.Spots _spots;
      private readonly LiveCamera _camera;

      private bool _active;
      private string _label = string.Empty;
      private Point _position = new Point(0, 0);
      private DateTime _timeStamp = new DateTime();
      /// <summary>
      /// Read-only to callers, and set only from the camera by the three methods.
      /// </summary>
      private double _value;

      /// <summary>
      /// Per-spot object parameters. UsingLocalObjParams is the native enable flag for them, and
      /// Apply sends it alongside them.
      /// </summary>
      private double _objectDistance;
      private double _ambientTemperature;
      private double _emissivity;
      private bool _usingLocalObjParams;

      /// <summary>
      /// No range check is done on the index here, and it is used as given for every native call.
      /// </summary>
      internal Spot(Int32 index, LiveWrapper.Spots spots, LiveCamera camera)
      {
         _index = index;
         _spots = spots;
         _camera = camera;
      }

      public Int32 Index
      {
         get
         {
            return _index;
         }
      }

      public bool Active
      {
         get
         {
            return _active;
         }
         set
         {
            _active = value;
         }
      }

      public string Label
      {
         get
         {
            return _label;
         }
         set
         {
            _label = value;
         }
      }

      /// <summary>
      /// Label "2" gives "Spot 2".
      /// </summary>
      public string FriendlyName
      {
         get
         {
            return string.Format("Spot {0}", _label);
         }
      }

      public Point Position
      {
         get
         {
            return _position;
         }
         set
         {
            _position = value;
         }
      }

      public DateTime TimeStamp
      {
         get
         {
            return _timeStamp;
         }
      }

      public double Value
      {
         get
         {
            return _value;
         }
      }

      public double ObjectDistance
      {
         get
         {
            return _objectDistance;
         }
         set
         {
            _objectDistance = value;
         }
      }

      public double AmbientTemperature
      {
         get
         {
            return _ambientTemperature;
         }
         set
         {
            _ambientTemperature = value;
         }
      }

      public double Emissivity
      {
         get
         {
            return _emissivity;
         }
         set
         {
            _emissivity = value;
         }
      }

      public bool UsingLocalObjParams
      {
         get
         {
            return _usingLocalObjParams;
         }
         set
         {
            _usingLocalObjParams = value;
         }
      }

      public void RetrieveValue()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         double value = _spots.GetValue(_index);
         _value = value;
      }

      /// <summary>
      /// Unlike Diff and RefTemp, this also reads Position and the object parameters, so a Retrieve
      /// overwrites any local edits to them.
      /// </summary>
      public void Retrieve()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _active = _spots.IsActive(_index);
         _position = _spots.GetPosition(_index);
         _value = _spots.GetValue(_index);
         _label = _spots.GetLabel(_index);
         _objectDistance = _spots.GetObjectDistance(_index);
         _ambientTemperature = _spots.GetAmbTemp(_index);
         _emissivity = _spots.GetEmissivity(_index);
         _usingLocalObjParams = _spots.IsLocalObjectParametersEnabled(_index);
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// When the spot is inactive, only the activation is sent and Value is not refreshed, though
      /// the timestamp updates either way. A throw from any native setter leaves the earlier ones
      /// already applied.
      /// </summary>
      public void Apply()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _spots.Activate(_index, _active);
         if (_active)
         {
            _spots.SetPosition(_index, _position);
            _spots.SetLabel(_index, _label);
            _spots.SetAmbTemp(_index, _ambientTemperature);
            _spots.SetEmissivity(_index, _emissivity);
            _spots.SetObjectDistance(_index, _objectDistance);
            _spots.EnableLocalObjectParameters(_index, _usingLocalObjParams);
            // Read last, after position and parameters are set, so Value matches the configuration
            // just applied.
            _value = _spots.GetValue(_index);
         }
         _timeStamp = DateTime.Now;
      }
   }
}
