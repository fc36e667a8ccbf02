using VALVOBEX.LiveWrapper;
using System;
using System.Xml.Serialization;

namespace VALVOBEX.LiveNET
{
   public enum AdjustMode
   {
      Manual = 0,
      Auto
   }

   public enum ColorDistrMode
   {
      Linear = 0,
      Histogram
   }

   public enum CompRatio
   {
      NORMAL = 0,
      LOW,
      POOR,
      HIGH = POOR, HighComp = POOR, NormalComp = NORMAL, LowComp = LOW // names 002 uses
   }

   public enum DiginSetting
   {
      DI_DISABLE = 0,
      DI_SETREF,
      DI_RESETREF,
      DI_AUTO,
      DI_FAR,
      DI_NEAR,
      DI_UNKNOWN,
      FREEZE_INHIBIT = DI_DISABLE // name 005 uses
   }

   public enum DistUnit
   {
      Meter = 0,
      Feet,
      METER = Meter, Foot = Feet // names 005 uses
   }

   public enum FileImageFormat
   {
      FFF = 0,
      FFF_PNG,
      FFF_NO_PIXELS,
      JPEG,
      JPEG_PNG,
      JPEG_NO_IR,
      JPEG_NO_PIXELS
   }

   public enum FuncResType
   {
      VALUE_T = 0,
      MIN_T,
      MAX_T,
      AVG_T,
      SDEV_T,
      NO = VALUE_T // name 005 uses
   }

   public enum FuncType
   {
      MBOX = 0,
      SPOT,
      MEASURE = MBOX // name 005 uses
   }

   public interface ICameraControl
   {
      void Nuc();
      void AutoAdjust();
      void SetAdjustMode(AdjustMode mode);
      AdjustMode GetAdjustMode();
      void SetColorDistrMode(ColorDistrMode mode);
      ColorDistrMode GetColorDistrMode();
      void SetScaleLimitLow(double low);
      double GetScaleLimitLow();
      void SetScaleLimitUpper(double upper);
      double GetScaleLimitUpper();
      void SetLevel(double level);
      double GetLevel();
      void SetSpan(double span);
      double GetSpan();
      bool GetReadLevelAndSpanAtReboot();
      void SetReadLevelAndSpanAtReboot(bool bActive);
      void SetLatchMode(LatchMode mode);
      LatchMode GetLatchMode();
      void FocusStop();
      void FocusFar();
      void FocusNear();
      void AutoFocus();
      void SetDigitalZoomFactor(ZoomFactor factor);
      ZoomFactor GetDigitalZoomFactor();
      string[] GetSupportedPalettes();
      void SetPalette(int index);
      Int32 GetPalette();
      void SetPaletteReversed(bool reversed);
      bool GetPaletteReversed();
      string[] GetTemperatureRanges();
      void SetTemperatureRange(int index);
      Int32 GetTemperatureRange();
      void SaveImage();
      string GetLabel();
      void SetLabel(string label);
   }

#if false // a second CameraControl, written for another wrapper API: it calls members that 007 does not have (CameraControl.cs holds the one for 007)
   /// <summary>
   /// Adapts the native camera-control object to the public ICameraControl interface. Most members
   /// first require _camera.Connected and throw CameraNotConnectedException otherwise, so no native
   /// call is made while disconnected.
   /// </summary>
   internal class CameraControl : ICameraControl
   {
      private readonly LiveWrapper.ICameraControl _cameraControl;
      private readonly LiveCamera _camera;
      /// <summary>
      /// Both arguments are stored as given and never replaced, so this instance stays tied to one
      /// native control object and one camera for its whole life.
      /// </summary>
      internal CameraControl(LiveWrapper.ICameraControl cameraControl, LiveCamera camera)
      {
         _cameraControl = cameraControl;
         _camera = camera;
      }

      public void Nuc()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.Nuc();
      }

      public void AutoAdjust()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.AutoAdjust();
      }

      public void SetAdjustMode(AdjustMode mode)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         // The public enum and the native enum are mapped case by case rather than cast, so a
         // change in the numeric order of either enum cannot silently select the wrong mode.
         switch (mode)
         {
            case AdjustMode.Auto:
               _cameraControl.SetAdjustMode(LiveWrapper.ICameraControl.AdjustMode.AUTO);
               break;
            case AdjustMode.Manual:
               _cameraControl.SetAdjustMode(LiveWrapper.ICameraControl.AdjustMode.MANUAL);
               break;
            // Reached only for values outside the declared members, such as a cast integer. It
            // throws instead of sending an undefined mode to the camera.
            default:
               throw new Exception("CameraControl.SetAdjustMode failed. Unknown type");
         }
      }

      public AdjustMode GetAdjustMode()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         // The native result is translated back to the public enum. Any native value with no
         // public counterpart throws rather than being returned as some default.
         LiveWrapper.ICameraControl.AdjustMode adjustMode = _cameraControl.GetAdjustMode();
         switch (adjustMode)
         {
            case LiveWrapper.ICameraControl.AdjustMode.AUTO:
               return AdjustMode.Auto;
            case LiveWrapper.ICameraControl.AdjustMode.MANUAL:
               return AdjustMode.Manual;
            default:
               throw new Exception("CameraControl.GetAdjustMode failed. Unknown type");
         }
      }

      public void SetColorDistrMode(ColorDistrMode mode)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         // Same explicit mapping as SetAdjustMode. A new member added to ColorDistrMode needs a
         // case here, or it falls into the throwing default.
         switch (mode)
         {
            case ColorDistrMode.Histogram:
               _cameraControl.SetColorDistrMode(LiveWrapper.ICameraControl.ColorDistrMode.HISTOGRAM);
               break;
            case ColorDistrMode.Linear:
               _cameraControl.SetColorDistrMode(LiveWrapper.ICameraControl.ColorDistrMode.LINEAR);
               break;
            default:
               throw new Exception("CameraControl.SetColorDistrMode failed. Unknown type");
         }
      }

      public ColorDistrMode GetColorDistrMode()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         LiveWrapper.ICameraControl.ColorDistrMode colorDistrMode = _cameraControl.GetColorDistrMode();
         // A native distribution mode without a public counterpart throws, so callers never see a
         // value outside ColorDistrMode.
         switch (colorDistrMode)
         {
            case LiveWrapper.ICameraControl.ColorDistrMode.HISTOGRAM:
               return ColorDistrMode.Histogram;
            case LiveWrapper.ICameraControl.ColorDistrMode.LINEAR:
               return ColorDistrMode.Linear;
            default:
               throw new Exception("CameraControl.GetColorDistrMode failed. Unknown type");
         }
      }

      /// <summary>
      /// The value is passed through unchanged. No range or ordering against the upper limit is
      /// checked here.
      /// </summary>
      public void SetScaleLimitLow(double low)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetScaleLimitLow(low);
      }

      public double GetScaleLimitLow()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetScaleLimitLow();
      }

      public void SetScaleLimitUpper(double upper)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetScaleLimitUpper(upper);
      }

      public double GetScaleLimitUpper()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetScaleLimitUpper();
      }

      /// <summary>
      /// Level and span are forwarded as-is. Any clamping or validation happens on the native side,
      /// not here.
      /// </summary>
      public void SetLevel(double level)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetLevel(level);
      }

      public double GetLevel()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetLevel();
      }

      public void SetSpan(double span)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetSpan(span);
      }

      public double GetSpan()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetSpan();
      }

      public bool GetReadLevelAndSpanAtReboot()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetReadLevelAndSpanAtReboot();
      }

      /// <summary>
      /// Controls whether the stored level and span are read back when the camera reboots. The flag
      /// goes straight to the native layer.
      /// </summary>
      public void SetReadLevelAndSpanAtReboot(bool bActive)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetReadLevelAndSpanAtReboot(bActive);
      }

      public void SetLatchMode(LatchMode mode)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetLatchMode(mode);
      }

      public LatchMode GetLatchMode()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetLatchMode();
      }

      public void FocusStop()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.FocusStop();
      }

      public void FocusFar()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.FocusFar();
      }

      public void FocusNear()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.FocusNear();
      }

      public void AutoFocus()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.AutoFocus();
      }

      public void SetDigitalZoomFactor(ZoomFactor factor)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetDigitalZoomFactor(factor);
      }

      /// <summary>
      /// This getter goes straight to the native object without the Connected check that the setter
      /// performs.
      /// </summary>
      public ZoomFactor GetDigitalZoomFactor()
      {
         ZoomFactor factor = _cameraControl.GetDigitalZoomFactor();
         return factor;
      }

      public string[] GetSupportedPalettes()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         // The native layer returns all palette names in one space-separated string. Splitting on
         // a single space gives one entry per name, so a name that contains a space would be cut
         // into pieces. A doubled space would give an empty entry.
         string palettes = _cameraControl.GetSupportedPalettes();
         return palettes.Split(' ');
      }

      /// <summary>
      /// The index is taken as a position in the array returned by GetSupportedPalettes. No bounds
      /// check is done here.
      /// </summary>
      public void SetPalette(int index)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetPalette(index);
      }

      public Int32 GetPalette()
      {
         // Read without the Connected check, as is GetPaletteReversed.
         Int32 palette = _cameraControl.GetPalette();
         return palette;
      }

      public void SetPaletteReversed(bool reversed)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetPaletteReversed(reversed);
      }

      public bool GetPaletteReversed()
      {
         bool bReversed = _cameraControl.GetPaletteReversed();
         return bReversed;
      }

      public string[] GetTemperatureRanges()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         // Parsed like the palettes: space-separated, so an empty native string yields one empty
         // entry rather than an empty array.
         string ranges = _cameraControl.GetTemperatureRanges();
         return ranges.Split(' ');
      }

      /// <summary>
      /// The index refers to a position in GetTemperatureRanges and is forwarded unchecked.
      /// </summary>
      public void SetTemperatureRange(int index)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetTemperatureRange(index);
      }

      public Int32 GetTemperatureRange()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         int range = _cameraControl.GetTemperatureRange();
         return range;
      }

      public void SaveImage()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SaveImage();
      }

      public string GetLabel()
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         return _cameraControl.GetLabel();
      }

      public void SetLabel(string label)
      {
         if (!_camera.Connected)
            throw new CameraNotConnectedException();

         _cameraControl.SetLabel(label);
      }
   }
#endif
}
