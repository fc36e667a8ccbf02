/*
 * Holds a local copy of the camera's overlay display flags and synchronizes it with the native
 * overlay interface in bulk. Retrieve reads every flag from the camera into fields, the Show
 * properties change only those fields, and Apply writes all of them back. Property changes
 * therefore take effect only after Apply. ShowGraphics is the one member that writes straight
 * through. The master flag is stored as "show" on this side but as "hide" natively, and is
 * inverted in each direction.
 */
namespace VALVOBEX.LiveNET
{
    public class OverlayGraphics
    {
        private readonly VALVOBEX.LiveWrapper.IOverlayGraphics _overlayGraphics;
        private readonly LiveCamera _camera;

        /// <summary>
        /// Master on/off flag. All flags are false until Retrieve, so calling Apply first would
        /// send hide-graphics true and every other flag false.
        /// </summary>
        private bool _showGraphics; // all graphics
        private bool _showCameraLabel;
        private bool _showScale;
        private bool _showDateTime;
        private bool _showEmissivity;
        private bool _showDistance;
        private bool _showReflectedTemperature;
        private bool _showAtmosphereTemperature;
        private bool _showRelativeHumidity;
        private bool _showLens;
        private bool _showGrid;
        private bool _showResultTable;

        /// <summary>
        /// Unlike the sibling wrappers, this constructor is public. Neither argument is checked for
        /// null.
        /// </summary>
        public OverlayGraphics(VALVOBEX.LiveWrapper.IOverlayGraphics overlayGraphics, LiveCamera camera)
        {
            _overlayGraphics = overlayGraphics;
            _camera = camera;
        }

        /// <summary>
        /// Setting this property only changes the cached flag. It reaches the camera through
        /// ShowGraphics or Apply.
        /// </summary>
        public bool ShowAllGraphics { get { return _showGraphics; } set { _showGraphics = value; } }

        public bool ShowCameraLabel { get { return _showCameraLabel; } set { _showCameraLabel = value; } }

        public bool ShowScale { get { return _showScale; } set { _showScale = value; } }

        public bool ShowDateTime { get { return _showDateTime; } set { _showDateTime = value; } }

        public bool ShowEmissivity { get { return _showEmissivity; } set { _showEmissivity = value; } }

        public bool ShowDistance { get { return _showDistance; } set { _showDistance = value; } }

        public bool ShowReflectedTemperature { get { return _showReflectedTemperature; } set { _showReflectedTemperature = value; } }

        public bool ShowAtmosphereTemperature { get { return _showAtmosphereTemperature; } set { _showAtmosphereTemperature = value; } }

        public bool ShowRelativeHumidity { get { return _showRelativeHumidity; } set { _showRelativeHumidity = value; } }

        public bool ShowLens { get { return _showLens; } set { _showLens = value; } }

        public bool ShowGrid { get { return _showGrid; } set { _showGrid = value; } }

        public bool ShowResultTable { get { return _showResultTable; } set { _showResultTable = value; } }

        /// <summary>
        /// Writes the master flag to the camera at once and then updates the cache, so a later
        /// Apply sends the same value. The other flags are not sent.
        /// </summary>
        public void ShowGraphics(bool show)
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            _overlayGraphics.SetHideGraphics(!show);
            _showGraphics = show;
        }

        public void Retrieve()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            // The native side reports hide, so the value is negated: hide true gives _showGraphics
            // false.
            _showGraphics = !_overlayGraphics.GetHideGraphics();
            _showCameraLabel = _overlayGraphics.GetShowCameraLabel();
            _showScale = _overlayGraphics.GetShowScale();
            _showDateTime = _overlayGraphics.GetShowDateTime();
            _showEmissivity = _overlayGraphics.GetShowEmissivity();
            _showDistance = _overlayGraphics.GetShowDistance();
            _showReflectedTemperature = _overlayGraphics.GetShowReflectedTemperature();
            _showAtmosphereTemperature = _overlayGraphics.GetShowAtmosphereTemperature();
            _showRelativeHumidity = _overlayGraphics.GetShowRelativeHumidity();
            _showLens = _overlayGraphics.GetShowLens();
            _showGrid = _overlayGraphics.GetShowGrid();
            _showResultTable = _overlayGraphics.GetShowResultTable();
        }

        public void Apply()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            // Every flag is sent, not only the changed ones. A field left unchanged since the last
            // Retrieve therefore overwrites any change made on the camera in the meantime.
            _overlayGraphics.SetHideGraphics(!_showGraphics);
            _overlayGraphics.SetShowCameraLabel(_showCameraLabel);
            _overlayGraphics.SetShowScale(_showScale);
            _overlayGraphics.SetShowDateTime(_showDateTime);
            _overlayGraphics.SetShowEmissivity(_showEmissivity);
            _overlayGraphics.SetShowDistance(_showDistance);
            _overlayGraphics.SetShowReflectedTemperature(_showReflectedTemperature);
            _overlayGraphics.SetShowAtmosphereTemperature(_showAtmosphereTemperature);
            _overlayGraphics.SetShowRelativeHumidity(_showRelativeHumidity);
            _overlayGraphics.SetShowLens(_showLens);
            _overlayGraphics.SetShowGrid(_showGrid);
            _overlayGraphics.SetShowResultTable(_showResultTable);
        }
    }
}
