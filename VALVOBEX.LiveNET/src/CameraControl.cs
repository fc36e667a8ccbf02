/*
 * Exposes camera settings through the public ICameraControl surface by forwarding calls to a
 * LiveWrapper.ICameraControl. Most methods first check that the owning LiveCamera reports
 * Connected and throw CameraNotConnectedException if it does not. Enum-typed settings are
 * translated in both directions by switch statements between this namespace's enums and the
 * wrapper's nested enums. The palette and temperature-range methods forward without that check,
 * and their list getters turn one space-separated string into an array.
 */
namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// Has no access modifier, so the class is internal to this assembly; callers reach its members
    /// through ICameraControl.
    /// </summary>
    class CameraControl : ICameraControl
    {
        /// <summary>
        /// Wrapper object that every method ultimately calls.
        /// </summary>
        private readonly LiveWrapper.ICameraControl _cameraControl;
        /// <summary>
        /// Consulted only for its Connected flag, which is re-read on every guarded call rather
        /// than cached here.
        /// </summary>
        private readonly LiveCamera _camera;

        /// <summary>
        /// Internal, so only code in this assembly can pair a wrapper with its camera; neither
        /// argument is checked for null.
        /// </summary>
        internal CameraControl(LiveWrapper.ICameraControl cameraControl, LiveCamera camera)
        {
            _cameraControl = cameraControl;
            _camera = camera;
        }

        public string GetLabel()
        {
            // The guard runs before the wrapper is touched, so a disconnected camera never
            // receives the call.
            if(!_camera.Connected)            
                throw new CameraNotConnectedException();
            
            return _cameraControl.GetLabel();
        }

        public void SetLabel(string label)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();
            
            _cameraControl.SetLabel(label);
        }

        public void SaveImage()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();
            
            _cameraControl.SaveImage();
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

            // Each public enum value maps to exactly one wrapper value, and SetAdjustMode and
            // GetAdjustMode map the same pairs in reverse.
            switch (mode)
            {
                case AdjustMode.Auto:
                    _cameraControl.SetAdjustMode(LiveWrapper.ICameraControl.AdjustMode.Auto);
                    break;

                case AdjustMode.Manual:
                    _cameraControl.SetAdjustMode(LiveWrapper.ICameraControl.AdjustMode.Manual);
                    break;
                
                default:
                    // Reached by any value that is not a named member, e.g. (AdjustMode)7 cast
                    // from an integer; the wrapper is then never called.
                    throw new System.NotSupportedException("Invalid Adjust mode");
            }
        }

        public AdjustMode GetAdjustMode()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            var mode = _cameraControl.GetAdjustMode();

            switch (mode)
            {
                case LiveWrapper.ICameraControl.AdjustMode.Auto:
                    return AdjustMode.Auto;

                case LiveWrapper.ICameraControl.AdjustMode.Manual:
                    return AdjustMode.Manual;
                
                default:
                    // Thrown when the wrapper reports a mode that has no public counterpart.
                    throw new System.NotSupportedException("Unknown Adjust mode");
            }
        }

        public void SetColorDistrMode(ColorDistrMode mode)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            switch (mode)
            {
                // The public name Histogram corresponds to the wrapper's Hist.
                case ColorDistrMode.Histogram:
                    _cameraControl.SetColorDistrMode(LiveWrapper.ICameraControl.ColorDistrMode.Hist);
                    break;

                case ColorDistrMode.Linear:
                    _cameraControl.SetColorDistrMode(LiveWrapper.ICameraControl.ColorDistrMode.Linear);
                    break;

                default:
                    throw new System.NotSupportedException("Invalid Color Distribution mode");
            }
        }

        public ColorDistrMode GetColorDistrMode()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            var mode = _cameraControl.GetColorDistrMode();

            switch (mode)
            {
                case LiveWrapper.ICameraControl.ColorDistrMode.Linear:
                    return ColorDistrMode.Linear;

                case LiveWrapper.ICameraControl.ColorDistrMode.Hist:
                    return ColorDistrMode.Histogram;

                default:
                    throw new System.NotSupportedException("Unknown Color distribution mode");
            }
        }

        /// <summary>
        /// No range or ordering check is made here; low and upper limits are passed to the wrapper
        /// as given.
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
        /// Level and span are forwarded unchanged as doubles; any validation happens beyond this
        /// class.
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

        /// <summary>
        /// The flag is read from and written to the wrapper directly, with no conversion.
        /// </summary>
        public bool GetReadLevelAndSpanAtReboot()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();
            
            return _cameraControl.GetReadLevelAndSpanAtReboot();
        }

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

            // Definitely assigned by the switch, because the only path that skips an assignment
            // throws.
            LiveWrapper.ICameraControl.LatchMode latchMode;

            switch (mode)
            {
                case LatchMode.Image:
                    latchMode = LiveWrapper.ICameraControl.LatchMode.Image;
                    break;

                case LatchMode.Temperature:
                    // The public Temperature mode corresponds to the wrapper's MaxAndMin latch.
                    latchMode = LiveWrapper.ICameraControl.LatchMode.MaxAndMin;
                    break;

                default:
                    throw new System.NotSupportedException("Invalid LatchMode");
            }

            // The wrapper is called once, after the mapping succeeds, so an invalid mode leaves
            // the camera setting unchanged.
            _cameraControl.SetLatchMode(latchMode);
        }

        public LatchMode GetLatchMode()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            switch (_cameraControl.GetLatchMode())
            {
                case LiveWrapper.ICameraControl.LatchMode.Image:
                    return LatchMode.Image;

                case LiveWrapper.ICameraControl.LatchMode.MaxAndMin:
                    return LatchMode.Temperature;

                default:
                    throw new System.NotSupportedException("Invalid LatchMode");
            }
        }

        /// <summary>
        /// The three focus methods share one wrapper call and differ only in the FocusMovement
        /// value passed.
        /// </summary>
        public void FocusStop()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _cameraControl.Focus(LiveWrapper.ICameraControl.FocusMovement.Stop);
        }

        public void FocusFar()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _cameraControl.Focus(LiveWrapper.ICameraControl.FocusMovement.Far);
        }

        public void FocusNear()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _cameraControl.Focus(LiveWrapper.ICameraControl.FocusMovement.Near);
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

            // ZoomFactor values map one-to-one: Zoom_1X to OneX, Zoom_2X to TwoX, Zoom_4X to FourX
            // and Zoom_8X to EightX.
            switch (factor)
            {
                case ZoomFactor.Zoom_1X:
                    _cameraControl.SetDigitalZoomFactor(LiveWrapper.ICameraControl.ZoomFactor.OneX);
                    break;

                case ZoomFactor.Zoom_2X:
                    _cameraControl.SetDigitalZoomFactor(LiveWrapper.ICameraControl.ZoomFactor.TwoX);
                    break;

                case ZoomFactor.Zoom_4X:
                    _cameraControl.SetDigitalZoomFactor(LiveWrapper.ICameraControl.ZoomFactor.FourX);
                    break;

                case ZoomFactor.Zoom_8X:
                    _cameraControl.SetDigitalZoomFactor(LiveWrapper.ICameraControl.ZoomFactor.EightX);
                    break;

                default:
                    // Any other factor, e.g. a cast value meant as 3X, is rejected before the
                    // wrapper is called.
                    throw new System.NotSupportedException("Invalid zoom factor");
            }
        }

        public ZoomFactor GetDigitalZoomFactor()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            switch (_cameraControl.GetDigitalZoomFactor())
            {
                case LiveWrapper.ICameraControl.ZoomFactor.OneX:
                    return ZoomFactor.Zoom_1X;

                case LiveWrapper.ICameraControl.ZoomFactor.TwoX:
                    return ZoomFactor.Zoom_2X;

                case LiveWrapper.ICameraControl.ZoomFactor.FourX:
                    return ZoomFactor.Zoom_4X;

                case LiveWrapper.ICameraControl.ZoomFactor.EightX:
                    return ZoomFactor.Zoom_8X;
                
                default:
                    throw new System.NotSupportedException("Invalid zoom factor");
            }
        }

        /// <summary>
        /// Unlike the methods above, there is no Connected check here. Splitting on single spaces
        /// turns "A B C" into three entries, and two adjacent spaces would yield an empty entry.
        /// </summary>
        public string[] GetSupportedPalettes()
        {
            return _cameraControl.GetSupportedPalettes().Split(' ');
        }

        /// <summary>
        /// The index is passed through as given; no bounds check is made against
        /// GetSupportedPalettes here.
        /// </summary>
        public void SetPalette(int index)
        {
            _cameraControl.SetPalette(index);
        }

        public int GetPalette()
        {
            return _cameraControl.GetPalette();
        }

        public void SetPaletteReversed(bool reversed)
        {
            _cameraControl.SetPaletteReversed(reversed);
        }

        public bool GetPaletteReversed()
        {
            return _cameraControl.GetPaletteReversed();
        }

        /// <summary>
        /// Same splitting as GetSupportedPalettes, so a range name that contains a space would
        /// appear as separate entries.
        /// </summary>
        public string[] GetTemperatureRanges()
        {
            return _cameraControl.GetTemperatureRanges().Split(' ');
        }

        /// <summary>
        /// The index is forwarded without a bounds check or a Connected check.
        /// </summary>
        public void SetTemperatureRange(int index)
        {
            _cameraControl.SetTemperatureRange(index);
        }

        public int GetTemperatureRange()
        {
            return _cameraControl.GetTemperatureRange();
        }
    }
}
