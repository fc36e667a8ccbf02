/*
 * Mirrors one reference-temperature slot on the camera by index. Unlike Spot and Diff, Value here
 * is settable, and Apply writes it to the camera, while Retrieve and RetrieveValue read it back.
 * Every method that touches the native collection first checks the shared camera's Connected flag.
 */
using System;
using System.Drawing;

namespace VALVOBEX.LiveNET
{
   public class RefTemp : IMeasurementObject
   {
      private readonly Int32 _index;
      private readonly LiveWrapper.RefTemps _refTemps;
      private readonly LiveCamera _camera;

      private bool _active;
      private string _label = string.Empty;
      private Point _position = new Point(0, 0);
      private DateTime _timeStamp = new DateTime();
      private double _value;

      /// <summary>
      /// None of the three methods reads or writes these four or Position, so their values stay on
      /// this object only.
      /// </summary>
      private double _objectDistance;
      private double _ambientTemperature;
      private double _emissivity;
      private bool _usingLocalObjParams;

      internal RefTemp(Int32 index, LiveWrapper.RefTemps refTemps, LiveCamera camera)
      {
         _index = index;
         _refTemps = refTemps;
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
      /// Label "x" gives "RefTemp x".
      /// </summary>
      public string FriendlyName
      {
         get
         {
            return string.Format("RefTemp {0}", _label);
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

      /// <summary>
      /// A new value stays local until Apply sends it. A Retrieve or RetrieveValue before that
      /// overwrites it with the camera's value.
      /// </summary>
      public double Value
      {
         get
         {
            return _value;
         }
         set
         {
            _value = value;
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

         double value = _refTemps.GetValue(_index);
         _value = value;
      }

      /// <summary>
      /// Reads only activation, value and label, then stamps local time.
      /// </summary>
      public void Retrieve()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _active = _refTemps.IsActive(_index);
         _value = _refTemps.GetValue(_index);
         _label = _refTemps.GetLabel(_index);
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// Activation goes first. For an inactive slot neither value nor label is sent.
      /// </summary>
      public void Apply()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _refTemps.Activate(_index, _active);
         if (_active)
         {
            // Value is not read again after sending, so it stays what the caller set until the
            // next Retrieve or RetrieveValue.
            _refTemps.SetValue(_index, _value);
            _refTemps.SetLabel(_index, _label);
         }
         _timeStamp = DateTime.Now;
      }
   }
}
