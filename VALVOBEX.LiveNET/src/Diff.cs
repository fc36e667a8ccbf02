/*
 * Mirrors one difference-measurement slot on the camera, addressed by an index into a native
 * collection. Properties read and write only local fields. Retrieve copies the slot's state from
 * the camera into them, Apply pushes the local state back, and RetrieveValue refreshes just the
 * reading. Each of these three first checks the shared camera's Connected flag. Four private
 * helpers translate the result and function types of the slot's two references between the public
 * enums and the native ones, and throw on any value that has no counterpart.
 */
using System.Drawing;
using System;

namespace VALVOBEX.LiveNET
{
   public class Diff : IMeasurementObject
   {
      /// <summary>
      /// The T-named members carry the values, and the later names are aliases with the same
      /// numbers. Max and MaxT are therefore one value, and both map to MAX_T when applied. Values
      /// read back come out as the T-named members, which compare equal to their aliases.
      /// </summary>
      public enum MeasurementResultType
      {
         ValueT = 0,
         MaxT,
         MinT,
         AverageT,
         StdDevT,
         MedianT,
         IsoCoverageT,
         Value = ValueT, Max = MaxT, Min = MinT, Average = AverageT, Std = StdDevT, Median = MedianT, ISO_Coverage = IsoCoverageT, Spot = ValueT, MinTemperature = MinT, MaxTemperature = MaxT // names 002 uses
      }

      /// <summary>
      /// The aliases reuse existing numbers. DeltaTemperature equals Box and is sent as BOX, and
      /// CameraTemperatureRange equals RefTemp and is sent as REF_TEMP.
      /// </summary>
      public enum MeasurementFunctionType
      {
         Spot = 0,
         Box,
         Circle,
         Line,
         RefTemp,
         Diff,
         Script,
         DeltaTemperature = Box, CameraTemperatureRange = RefTemp // names 002 uses (screening)
      }

      /// <summary>
      /// Fixed for the object's life: the slot number, the native collection it indexes, and the
      /// camera whose Connected flag guards every native call.
      /// </summary>
      private readonly int _index;
      private readonly LiveWrapper.Diffs _diffs;
      private readonly LiveCamera _camera;

      /// <summary>
      /// Local copy of the slot's state. It changes only through the setters, Retrieve, Apply or
      /// RetrieveValue, never by itself when the camera changes.
      /// </summary>
      private bool _active;
      private string _label = string.Empty;
      private Point _position = new Point(0, 0);
      /// <summary>
      /// Holds DateTime's default value until the first Retrieve or Apply stamps it with local
      /// time.
      /// </summary>
      private DateTime _timeStamp = new DateTime();
      private double _value;

      /// <summary>
      /// The suffix 0 or 1 is the reference index passed to the native calls, so each pair
      /// describes reference 0 and reference 1 of the slot.
      /// </summary>
      private int _measurementFunctionId0;
      private int _measurementFunctionId1;
      private MeasurementResultType _measurementResultType0;
      private MeasurementResultType _measurementResultType1;
      private MeasurementFunctionType _measurementFunctionType0;
      private MeasurementFunctionType _measurementFunctionType1;
      /// <summary>
      /// Retrieve and Apply neither read nor write these four, and the same holds for Position, so
      /// their values stay on this object only.
      /// </summary>
      private double _objectDistance;
      private double _ambientTemperature;
      private double _emissivity;
      private bool _usingLocalObjParams;

      internal Diff(int index, LiveWrapper.Diffs diffs, LiveCamera camera)
      {
         _index = index;
         _diffs = diffs;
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
      /// Prefixes the label, so label "A" gives "Diff A" and an empty label gives "Diff " with a
      /// trailing space.
      /// </summary>
      public string FriendlyName
      {
         get
         {
            return string.Format("Diff {0}", _label);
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
      /// Read-only to callers. Only RetrieveValue, Retrieve and Apply set it, each from the camera.
      /// </summary>
      public double Value
      {
         get
         {
            return _value;
         }
      }

      public Int32 MeasurementFunctionId0
      {
         get
         {
            return _measurementFunctionId0;
         }
         set
         {
            _measurementFunctionId0 = value;
         }
      }

      public Int32 MeasurementFunctionId1
      {
         get
         {
            return _measurementFunctionId1;
         }
         set
         {
            _measurementFunctionId1 = value;
         }
      }

      public MeasurementResultType MeasurementResultType0
      {
         get
         {
            return _measurementResultType0;
         }
         set
         {
            _measurementResultType0 = value;
         }
      }

      public MeasurementResultType MeasurementResultType1
      {
         get
         {
            return _measurementResultType1;
         }
         set
         {
            _measurementResultType1 = value;
         }
      }

      public MeasurementFunctionType MeasurementFunctionType0
      {
         get
         {
            return _measurementFunctionType0;
         }
         set
         {
            _measurementFunctionType0 = value;
         }
      }

      public MeasurementFunctionType MeasurementFunctionType1
      {
         get
         {
            return _measurementFunctionType1;
         }
         set
         {
            _measurementFunctionType1 = value;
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

      /// <summary>
      /// Refreshes only the reading and leaves every other field, the timestamp included, as it
      /// was.
      /// </summary>
      public void RetrieveValue()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         double value = _diffs.GetValue(_index);
         _value = value;
      }

      /// <summary>
      /// Reads each field in turn. If a type helper throws on an unknown native value, the fields
      /// read before it keep their new values while the label and timestamp stay old.
      /// </summary>
      public void Retrieve()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _active = _diffs.IsActive(_index);
         _value = _diffs.GetValue(_index);
         _measurementFunctionId0 = _diffs.getMeasurementFunctionID(_index, 0);
         _measurementFunctionId1 = _diffs.getMeasurementFunctionID(_index, 1);
         _measurementResultType0 = GetMeasurementResultType(0);
         _measurementResultType1 = GetMeasurementResultType(1);
         _measurementFunctionType0 = GetMeasurementFunctionType(0);
         _measurementFunctionType1 = GetMeasurementFunctionType(1);
         _label = _diffs.GetLabel(_index);
         // Records when this copy was taken, using the local clock of this machine rather than any
         // time from the native layer.
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// Sends activation first. An inactive slot gets nothing else sent, but its timestamp still
      /// updates. The calls are not transactional, so a throw partway leaves the earlier settings
      /// already sent.
      /// </summary>
      public void Apply()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _diffs.Activate(_index, _active);
         if (_active)
         {
            _diffs.setMeasurementFunctionID(_index, 0, _measurementFunctionId0);
            _diffs.setMeasurementFunctionID(_index, 1, _measurementFunctionId1);
            SetMeasurementResultType(0, _measurementResultType0);
            SetMeasurementResultType(1, _measurementResultType1);
            SetMeasurementFunctionType(0, MeasurementFunctionType0);
            SetMeasurementFunctionType(1, MeasurementFunctionType1);

            // Read after the new references and types are set, so Value reflects the configuration
            // just applied.
            _value = _diffs.GetValue(_index);
            _diffs.SetLabel(_index, _label);
         }
         _timeStamp = DateTime.Now;
      }

      /// <summary>
      /// Translates the native result type of reference refIndex (0 or 1 here) into the public
      /// enum. A native value with no case throws a plain Exception rather than returning a
      /// default.
      /// </summary>
      private MeasurementResultType GetMeasurementResultType(int refIndex)
      {
         LiveWrapper.Diffs.MeasurementResultType measurementResultType = _diffs.getMeasurementResultType(_index, refIndex);
         switch (measurementResultType)
         {
            case LiveWrapper.Diffs.MeasurementResultType.VALUE_T:
               return MeasurementResultType.ValueT;
            case LiveWrapper.Diffs.MeasurementResultType.MAX_T:
               return MeasurementResultType.MaxT;
            case LiveWrapper.Diffs.MeasurementResultType.MIN_T:
               return MeasurementResultType.MinT;
            case LiveWrapper.Diffs.MeasurementResultType.AVG_T:
               return MeasurementResultType.AverageT;
            case LiveWrapper.Diffs.MeasurementResultType.SDEV_T:
               return MeasurementResultType.StdDevT;
            case LiveWrapper.Diffs.MeasurementResultType.MED_T:
               return MeasurementResultType.MedianT;
            case LiveWrapper.Diffs.MeasurementResultType.ISO_COVERAGE_T:
               return MeasurementResultType.IsoCoverageT;
            default:
               throw new Exception("Diffs.GetMeasurementResultType failed. Unknown type");
         }
      }

      /// <summary>
      /// Reverse mapping used by Apply. Because aliases share values, Average reaches the AverageT
      /// case and is sent as AVG_T. An integer cast outside the enum, such as
      /// (MeasurementResultType)99, hits the default and throws before anything is sent for that
      /// reference.
      /// </summary>
      private void SetMeasurementResultType(int refIndex, MeasurementResultType measurementResultType)
      {
         LiveWrapper.Diffs.MeasurementResultType resultType;
         switch (measurementResultType)
         {
            case MeasurementResultType.ValueT:
               resultType = LiveWrapper.Diffs.MeasurementResultType.VALUE_T;
               break;
            case MeasurementResultType.MaxT:
               resultType = LiveWrapper.Diffs.MeasurementResultType.MAX_T;
               break;
            case MeasurementResultType.MinT:
               resultType = LiveWrapper.Diffs.MeasurementResultType.MIN_T;
               break;
            case MeasurementResultType.AverageT:
               resultType = LiveWrapper.Diffs.MeasurementResultType.AVG_T;
               break;
            case MeasurementResultType.StdDevT :
               resultType = LiveWrapper.Diffs.MeasurementResultType.SDEV_T;
               break;
            case MeasurementResultType.MedianT :
               resultType = LiveWrapper.Diffs.MeasurementResultType.MED_T;
               break;
            case MeasurementResultType.IsoCoverageT :
               resultType = LiveWrapper.Diffs.MeasurementResultType.ISO_COVERAGE_T;
               break;
            default:
               throw new Exception("Diff.SetMeasurementResultType failed. Unknown type");
         }
         _diffs.setMeasurementResultType(_index, refIndex, resultType);
      }

      /// <summary>
      /// Same pattern as GetMeasurementResultType, for the function type: SPOT through SCRIPT map
      /// one to one onto Spot through Script.
      /// </summary>
      private MeasurementFunctionType GetMeasurementFunctionType(int refIndex)
      {
         LiveWrapper.Diffs.MeasurementFunctionType measurementFunctionType = _diffs.getMeasurementFunctionType(_index, refIndex);
         switch (measurementFunctionType)
         {
            case LiveWrapper.Diffs.MeasurementFunctionType.SPOT:
               return MeasurementFunctionType.Spot;
            case LiveWrapper.Diffs.MeasurementFunctionType.BOX:
               return MeasurementFunctionType.Box;
            case LiveWrapper.Diffs.MeasurementFunctionType.CIRCLE:
               return MeasurementFunctionType.Circle;
            case LiveWrapper.Diffs.MeasurementFunctionType.LINE:
               return MeasurementFunctionType.Line;
            case LiveWrapper.Diffs.MeasurementFunctionType.REF_TEMP:
               return MeasurementFunctionType.RefTemp;
            case LiveWrapper.Diffs.MeasurementFunctionType.DIFF:
               return MeasurementFunctionType.Diff;
            case LiveWrapper.Diffs.MeasurementFunctionType.SCRIPT:
               return MeasurementFunctionType.Script;
            default:
               throw new Exception("Diffs.GetMeasurementFunctionType failed. Unknown type");
         }
      }

      /// <summary>
      /// Maps the public function type to the native one and sends it for one reference. Setting
      /// MeasurementFunctionType0 to DeltaTemperature sends BOX, because the two names share a
      /// value.
      /// </summary>
      private void SetMeasurementFunctionType(int refIndex, MeasurementFunctionType measurementFunctionType)
      {
         LiveWrapper.Diffs.MeasurementFunctionType functionType;
         switch (measurementFunctionType)
         {
            case MeasurementFunctionType.Spot:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.SPOT;
               break;
            case MeasurementFunctionType.Box:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.BOX;
               break;
            case MeasurementFunctionType.Circle:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.CIRCLE;
               break;
            case MeasurementFunctionType.Line:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.LINE;
               break;
            case MeasurementFunctionType.RefTemp:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.REF_TEMP;
               break;
            case MeasurementFunctionType.Diff:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.DIFF;
               break;
            case MeasurementFunctionType.Script:
               functionType = LiveWrapper.Diffs.MeasurementFunctionType.SCRIPT;
               break;
            default:
               throw new Exception("Diff.SetMeasurementFunctionType failed. Unknown type");
         }
         _diffs.setMeasurementFunctionType(_index, refIndex, functionType);
      }
   }
}
