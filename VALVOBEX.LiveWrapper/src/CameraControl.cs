using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{
    #region ICameraControl

    /// <summary>
    /// Interface for accessing camera control.
    /// </summary>
    public interface ICameraControl
    {
        #region methods

        /// <summary>
        /// Executes non-uniformity correction (a uniformity check).
        /// </summary>
        void Nuc();

        /// <summary>
        /// Automatically adjusts level and span and color distribution according to the mode for non-latched image view.
        /// </summary>
        void AutoAdjust();

        /// <summary>
        /// Sets automatic or manual level/span adjustment mode for non-latched image view.
        /// </summary>
        /// <param name="mode"> See AdjustMode </param>
        void SetAdjustMode(AdjustMode mode);

        /// <summary>
        /// Gets automatic or manual level/span adjustment mode for non-latched image view.
        /// </summary>
        /// <returns> See AdjustMode </returns>

        AdjustMode GetAdjustMode();

        /// <summary>
        ///  Sets histogram or linear color distribution for non-latched image view.
        /// </summary>
        /// <param name="mode"> See ColorDistrMode </param>
        void SetColorDistrMode(ColorDistrMode mode);

        /// <summary>
        /// Gets histogram or linear color distribution for non-latched image view.
        /// </summary>
        /// <returns></returns>
        ColorDistrMode GetColorDistrMode();

        /// <summary>
        /// Sets low scale limit for non-latched image view when in linear" color distribution mode and manual adjustment
        /// mode.
        /// </summary>
        /// <param name="low"> Scale limit low to set </param>
        void SetScaleLimitLow(double low);

        /// <summary>
        /// Gets low scale limit for non-latched image view when in linear color distribution mode and manual adjustment
        /// mode.
        /// </summary>
        /// <returns> Scale limit low as double</returns>
        double GetScaleLimitLow();

        /// <summary>
        /// Sets upper scale limit for non-latched image view when in linear color distribution mode and manual adjustment
        /// mode.
        /// </summary>
        /// <param name="upper"> Scale limit upper to set</param>
        void SetScaleLimitUpper(double upper);

        /// <summary>
        ///  Gets upper scale limit for non-latched image view when in linear color distribution mode and manual adjustment
        ///  mode.
        /// </summary>
        /// <returns></returns>
        double GetScaleLimitUpper();

        /// <summary>
        /// Sets level for non-latched image view when in manual level/span adjustment mode.
        /// </summary>
        /// <param name="level"></param>
        void SetLevel(double level);

        /// <summary>
        /// Gets level for non-latched image view when in manual level/span adjustment mode.
        /// </summary>
        /// <returns></returns>
        double GetLevel();

        /// <summary>
        /// Sets span for non-latched image view when in manual level/span adjustment mode.
        /// </summary>
        /// <param name="span"> Span to set </param>
        void SetSpan(double span);

        /// <summary>
        /// Gets span for non-latched image view when in manual level/span adjustment mode.
        /// </summary>
        /// <returns> Span </returns>
        double GetSpan();

        /// <summary>
        /// Camera property indicating whether level and span are read at reboot etc.
        /// </summary>
        /// <returns> bActive </returns>
        [return: MarshalAs(UnmanagedType.U1)] bool GetReadLevelAndSpanAtReboot();

        /// <summary>
        /// Camera property indicating whether level and span are read at reboot etc.
        /// </summary>
        /// <param name="bActive"></param>
        void SetReadLevelAndSpanAtReboot([MarshalAs(UnmanagedType.U1)] bool bActive);

        /// <summary>
        /// Sets latch mode for measurement objects.
        /// </summary>
        /// <param name="mode"> See LatchMode </param>
        void SetLatchMode(LatchMode mode);

        /// <summary>
        /// Gets latch mode for measurement objects.
        /// </summary>
        /// <returns></returns>
        LatchMode GetLatchMode();

        /// <summary>
        /// Controls the near/far focus of the attached imaging head.
        /// </summary>
        /// <param name="focusMovement"></param>
        void Focus(FocusMovement focusMovement);


        /// <summary>
        /// Auto-focue camera.
        /// </summary>
        void AutoFocus();

        /// <summary>
        /// Set zoom for non-latched image view.
        /// </summary>
        /// <param name="factor"> Zoom factor to set </param>
        void SetDigitalZoomFactor(ZoomFactor factor);

        /// <summary>
        /// Gets zoom for non-latched image view.
        /// </summary>
        /// <returns> Returns current zoom factor </returns>
        ZoomFactor GetDigitalZoomFactor();

        /// <summary>
        /// Retrieves both benign (such as ImageLab, FireFighter and SeaHawk) and color palettes.
        /// </summary>
        /// <returns></returns>
        String GetSupportedPalettes();

        /// <summary>
        /// Sets palette for non-latched image view.
        /// </summary>
        /// <param name="index"> Index in palettes array</param>
        void SetPalette(int index);

        /// <summary>
        ///  Gets palette index for non-latched image view.
        /// </summary>
        /// <returns></returns>
        int GetPalette();

        /// <summary>
        /// Sets palette reversed on/off for active palette for non-latched image view.
        /// </summary>
        /// <param name="reversed"> Should the palette be reversed? </param>
        void SetPaletteReversed([MarshalAs(UnmanagedType.U1)] bool reversed);

        /// <summary>
        /// Returns whether palette is reversed for active palette for non-latched image view.
        /// </summary>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)] bool GetPaletteReversed();

        /// <summary>
        /// Retrieves temperature ranges from active imaging head.
        /// </summary>
        /// <returns> String formatted as "range0, range1, ... ". </returns>
        String GetTemperatureRanges();

        /// <summary>
        /// Sets temperature range.
        /// </summary>
        /// <param name="index"> Index in temperature range string </param>
        void SetTemperatureRange(int index);

        /// <summary>
        /// Gets temperature range.
        /// </summary>
        /// <returns> Index in temperature range string </returns>
        int GetTemperatureRange();

        /// <summary>
        /// Saves an image on the camera for full radiometric post-analysis in programs such as ThermaCAM Reporter or VALVOBEX
        /// Reporter.
        /// </summary>
        void SaveImage();

        /// <summary>
        /// Gets label. 
        /// </summary>
        /// <returns> Label </returns>
        String GetLabel();

        /// <summary>
        /// Sets label. 
        /// </summary>
        /// <param name="label"> Label </param>
        void SetLabel(String label);

        #endregion //public methods

        #region nested types

        /// <summary>
        /// Specifies automatic or manual level/span adjustment mode.
        /// </summary>
        public enum AdjustMode
        {
            /// <summary>
            /// These values are passed to native code, so the numbering is fixed.
            /// </summary>
            Manual = 0,
            Auto = 1,
        }
        /// <summary>
        /// Specifies histogram or linear color distribution.
        /// </summary>
        public enum ColorDistrMode
        {
            /// <summary>
            /// Scale limits apply only with Linear distribution and Manual adjustment, as the
            /// interface documents state.
            /// </summary>
            Linear = 0,
            Hist = 1,
        }


        /// <summary>
        /// Specifies latch mode.
        /// </summary>
        public enum LatchMode
        {
            /// <summary>
            /// Image latches every image parameter, while MaxAndMin latches temperatures only.
            /// </summary>
            Image = 0, ///< Latches all image parameters. 
            MaxAndMin = 1, ///< Latches temperatures only. 
        }

        /// <summary>
        /// Specifies focus mode.
        /// </summary>
        public enum FocusMovement
        {
            /// <summary>
            /// Stop is zero, so a default value stops any focus movement.
            /// </summary>
            Stop = 0,
            Far = 1,  /// starts far focus supported cameras.
            Near = 2  /// Starts near focus supported cameras.
        };

        /// <summary>
        /// Specifies digital zoom. 
        /// </summary>
        public enum ZoomFactor
        {
            /// <summary>
            /// The enum value is an index, not the factor: EightX is 3 and gives an eight-times
            /// zoom.
            /// </summary>
            OneX = 0,
            TwoX = 1,
            FourX = 2,
            EightX = 3
        }


        #endregion
    }

    #endregion //ICameraControl

    #region CameraControl

    /// <summary>
    /// Wrapper class for accessing camera control.
    /// </summary>
    partial class CameraControl : ICameraControl, IDisposable
    {
        #region constructor

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="cameraControl"> Holds the facility interface </param>
        unsafe public CameraControl(SWPlatform.Live.CameraControl* cameraControl)
        {
            cameraControl_ = cameraControl;
        }

        #endregion //constructor

        #region public methods

        public unsafe void Nuc()
        {
            Module1.CameraControlNuc(cameraControl_);
        }

        public unsafe void AutoAdjust()
        {
            Module1.CameraControlAutoAdjust(cameraControl_);
        }

        public unsafe void SetAdjustMode(ICameraControl.AdjustMode mode)
        {
            Module1.CameraControlSetAdjustMode(cameraControl_, (int)mode);
        }

        public unsafe ICameraControl.AdjustMode GetAdjustMode()
        {
            ICameraControl.AdjustMode result = (ICameraControl.AdjustMode)Module1.CameraControlGetAdjustMode(cameraControl_);

            return result;
        }

        public unsafe void SetColorDistrMode(ICameraControl.ColorDistrMode mode)
        {
            Module1.CameraControlSetColorDistrMode(cameraControl_, (int)mode);
        }

        public unsafe ICameraControl.ColorDistrMode GetColorDistrMode()
        {
            ICameraControl.ColorDistrMode result = (ICameraControl.ColorDistrMode)Module1.CameraControlGetColorDistrMode(cameraControl_);

            return result;
        }

        public unsafe void SetScaleLimitLow(double low)
        {
            Module1.CameraControlSetScaleLimitLow(cameraControl_, low);
        }

        public unsafe double GetScaleLimitLow()
        {
            double result = Module1.CameraControlGetScaleLimitLow(cameraControl_);

            return result;
        }

        public unsafe void SetScaleLimitUpper(double upper)
        {
            Module1.CameraControlSetScaleLimitUpper(cameraControl_, upper);
        }

        public unsafe double GetScaleLimitUpper()
        {
            double result = Module1.CameraControlGetScaleLimitUpper(cameraControl_);

            return result;
        }

        public unsafe void SetLevel(double level)
        {
            Module1.CameraControlSetLevel(cameraControl_, level);
        }

        public unsafe double GetLevel()
        {
            double result = Module1.CameraControlGetLevel(cameraControl_);

            return result;
        }

        public unsafe void SetSpan(double span)
        {
            Module1.CameraControlSetSpan(cameraControl_, span);
        }

        public unsafe double GetSpan()
        {
            double result = Module1.CameraControlGetSpan(cameraControl_);

            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetReadLevelAndSpanAtReboot()
        {
            bool result = Module1.CameraControlGetReadLevelAndSpanAtReboot(cameraControl_);

            return result;
        }

        public unsafe void SetReadLevelAndSpanAtReboot([MarshalAs(UnmanagedType.U1)] bool bActive)
        {
            Module1.CameraControlSetReadLevelAndSpanAtReboot(cameraControl_, bActive);
        }

        public unsafe void SetLatchMode(ICameraControl.LatchMode mode)
        {
            Module1.CameraControlSetLatchMode(cameraControl_, (int)mode);
        }

        public unsafe ICameraControl.LatchMode GetLatchMode()
        {
            ICameraControl.LatchMode result = (ICameraControl.LatchMode)Module1.CameraControlGetLatchMode(cameraControl_);

            return result;
        }

        public unsafe void Focus(ICameraControl.FocusMovement focusMovement)
        {
            Module1.CameraControlFocus(cameraControl_, (int)focusMovement);
        }

        public unsafe void AutoFocus()
        {
            Module1.CameraControlAutoFocus(cameraControl_);
        }

        public unsafe void SetDigitalZoomFactor(ICameraControl.ZoomFactor factor)
        {
            Module1.CameraControlSetDigitalZoomFactor(cameraControl_, (int)factor);
        }

        public unsafe ICameraControl.ZoomFactor GetDigitalZoomFactor()
        {
            ICameraControl.ZoomFactor result = (ICameraControl.ZoomFactor)Module1.CameraControlGetDigitalZoomFactor(cameraControl_);

            return result;
        }

        public unsafe String GetSupportedPalettes()
        {
            String result = Module1.CameraControlGetSupportedPalettes(cameraControl_);

            return result;
        }

        public unsafe void SetPalette(int index)
        {
            Module1.CameraControlSetPalette(cameraControl_, index);
        }

        public unsafe int GetPalette()
        {
            int result = Module1.CameraControlGetPalette(cameraControl_);

            return result;
        }

        public unsafe void SetPaletteReversed([MarshalAs(UnmanagedType.U1)] bool reversed)
        {
            Module1.CameraControlSetPaletteReversed(cameraControl_, reversed);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetPaletteReversed()
        {
            bool result = Module1.CameraControlGetPaletteReversed(cameraControl_);

            return result;
        }

        public unsafe String GetTemperatureRanges()
        {
            String result = Module1.CameraControlGetTemperatureRanges(cameraControl_);

            return result;
        }

        public unsafe void SetTemperatureRange(int index)
        {
            Module1.CameraControlSetTemperatureRange(cameraControl_, index);
        }

        public unsafe int GetTemperatureRange()
        {
            int result = Module1.CameraControlGetTemperatureRange(cameraControl_);

            return result;
        }

        public unsafe void SaveImage()
        {
            Module1.CameraControlSaveImage(cameraControl_);
        }

        public unsafe String GetLabel()
        {
            String result = Module1.CameraControlGetLabel(cameraControl_);

            return result;
        }

        public unsafe void SetLabel(String label)
        {
            Module1.CameraControlSetLabel(cameraControl_, label);
        }

        #endregion //public methods

        #region protected methods

        /// <summary>
        /// Empty, so the native camera control object is freed by its owner and not here.
        /// </summary>
        private unsafe void DoDispose()
        {
        }
        /// <summary>
        /// Internal release
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
        }
        #endregion //protected methods

        #region IDisposable methods

        ///
        /// <summary>
        /// Dispose wrapper object
        /// </summary>
        public void Dispose()
        {
            // This may be repeated safely, since there is nothing to release.
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region data members

        /// <summary>
        /// Native cameracontrol object
        /// </summary>
        unsafe private SWPlatform.Live.CameraControl* cameraControl_;

        #endregion //data members
    }
    #endregion //Cameracontrol

}
