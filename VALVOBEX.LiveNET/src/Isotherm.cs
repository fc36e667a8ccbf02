/*
 * Mirrors one isotherm slot on the camera, addressed by an index into a native collection.
 * Properties change only local fields. Retrieve copies the slot's state in and Apply sends it
 * back, both after checking the shared camera's Connected flag. Visibility is stored on the camera
 * as a calculation mask and the type as a native enum, so both are translated in each direction.
 * Two helpers list the supported types and colours by splitting native space-separated strings.
 */
using System;
using System.Drawing;

namespace VALVOBEX.LiveNET
{
   public class Isotherm : IMeasurementObject
   {
      /// <summary>
      /// Mapped to native GT for Above, LT for Below and WITHIN_RANGE for Interval.
      /// </summary>
      public enum IsoType
      {
         Below = 0,
         Above,
         Interval
      }

      private readonly Int32 _index;
      private readonly LiveWrapper.Isotherms _isotherms;
      private readonly LiveCamera _camera;

      private bool _active;
      private double _low;
      private double _upper;
      private bool _transparent;
      private Int32 _selectedColor;
      /// <summary>
      /// Starts visible and of type Above until Retrieve replaces both from the camera.
      /// </summary>
      private bool _visible = true;
      private string _label = string.Empty;
      private Point _position = new Point(0, 0);
      private DateTime _timeStamp = new DateTime();
      private IsoType _type = IsoType.Above;
      /// <summary>
      /// Retrieve and Apply never touch these four or Position, so their values stay local.
      /// </summary>
      private double _objectDistance;
      private double _ambientTemperature;
      private double _emissivity;
      private bool _usingLocalObjParams;

      internal Isotherm(Int32 index, LiveWrapper.Isotherms isotherms, LiveCamera camera)
      {
         _index = index;
         _isotherms = isotherms;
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

      public bool Visible
      {
         get
         {
            return _visible;
         }
         set
         {
            _visible = value;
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
      /// Label "1" gives "Isotherm 1", and an empty label leaves a trailing space.
      /// </summary>
      public string FriendlyName
      {
         get
         {
            return string.Format("Isotherm {0}", _label);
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

      public IsoType Type
      {
         get
         {
            return _type;
         }
         set
         {
            _type = value;
         }
      }

      public double LimitLow
      {
         get
         {
            return _low;
         }
         set
         {
            _low = value;
         }
      }

      public double LimitUpper
      {
         get
         {
            return _upper;
         }
         set
         {
            _upper = value;
         }
      }

      public bool Transparent
      {
         get
         {
            return _transparent;
         }
         set
         {
            _transparent = value;
         }
      }

      public Int32 Color
      {
         get
         {
            return _selectedColor;
         }
         set
         {
            _selectedColor = value;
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
         return;
      }

      public void Retrieve()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _active = _isotherms.IsActive(_index);
         Int32 calcMask = _isotherms.GetCalcMask(_index);
         // Any nonzero mask counts as visible, so only zero hides the isotherm.
         if (calcMask == 0)
            _visible = false;
         else
            _visible = true;

         // An unmapped native type throws. By then _active and _visible are already updated, while
         // the limits, colour, label and timestamp keep their old values.
         LiveWrapper.Isotherms.ISO_TYPE isoType = _isotherms.GetType(_index);
         switch (isoType)
         {
            case LiveWrapper.Isotherms.ISO_TYPE.GT:
               _type = IsoType.Above;
               break;
            case LiveWrapper.Isotherms.ISO_TYPE.LT:
               _type = IsoType.Below;
               break;
            case LiveWrapper.Isotherms.ISO_TYPE.WITHIN_RANGE:
               _type = IsoType.Interval;
               break;
            default:
               throw new Exception("Isotherm.SetIsoType failed. Unknown type");
         }

         _low = _isotherms.GetLimitLow(_index);
         _upper = _isotherms.GetLimitUpper(_index);
         _transparent = _isotherms.GetTransparent(_index);
         _selectedColor = _isotherms.GetColor(_index);
         _label = _isotherms.GetLabel(_index);
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// Activation goes first. When the slot is inactive nothing else is sent, though the
      /// timestamp still moves.
      /// </summary>
      public void Apply()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _isotherms.Activate(_index, _active);
         if (_active)
         {
            // Visibility is written back as the fixed mask 20 or 0. A mask read as any other
            // nonzero value therefore becomes 20 after a Retrieve and Apply round trip.
            if (_visible == true)
               _isotherms.SetCalcMask(_index, 20);
            else
               _isotherms.SetCalcMask(_index, 0);

            LiveWrapper.Isotherms.ISO_TYPE isoType;
            // The type is translated before any further native write, so an out-of-range _type
            // throws when only the activation and the mask have been sent.
            switch (_type)
            {
               case IsoType.Above:
                  isoType = LiveWrapper.Isotherms.ISO_TYPE.GT;
                  break;
               case IsoType.Below:
                  isoType = LiveWrapper.Isotherms.ISO_TYPE.LT;
                  break;
               case IsoType.Interval:
                  isoType = LiveWrapper.Isotherms.ISO_TYPE.WITHIN_RANGE;
                  break;
               default:
                  throw new Exception("Isotherm.SetIsoType failed. Unknown type");
            }
            _isotherms.SetType(_index, isoType);
            // Both limits are sent as stored, low first, and nothing here checks their order.
            _isotherms.SetLimitLow(_index, _low);
            _isotherms.SetLimitUpper(_index, _upper);
            _isotherms.SetTransparent(_index, _transparent);
            _isotherms.SetColor(_index, _selectedColor);
            _isotherms.SetLabel(_index, _label);
         }
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// Splits on single spaces: "a b" gives two entries, an empty string gives one empty entry,
      /// and doubled spaces produce empty entries between names.
      /// </summary>
      public string[] GetSupportedIsothermTypes()
      {
         string isotherms = _isotherms.GetSupportedIsothermTypes(_index);
         return isotherms.Split(' ');
      }

      /// <summary>
      /// Parsed the same way as the isotherm types, from the native colour string for this index.
      /// </summary>
      public string[] GetColors()
      {
         string colors = _isotherms.GetColors(_index);
         return colors.Split(' ');
      }
   }
}
