/*
 * Process-wide holder of the primary selected camera, plus helpers that act on it. The single
 * Instance keeps one reference, which SelectPrimary sets and ReplaceCamera and RemoveCamera move
 * or clear. The copy and alarm methods read that reference and cast it to ValvobexCamera, so they
 * need a primary selection of that type. GetDataFromMeasurementObject formats readings as text in
 * a chosen unit, and ReconnectToCamerasAtStartup rebuilds the saved camera list through
 * CameraFactory and clears any earlier selection.
 */
using VALVOBEX.NorbeRix.Common.Utils;
using VALVOBEX.LiveNET;
using static VALVOBEX.LiveNET.Alarms;
using VALVOBEX.LiveNET.Interfaces;
using log4net;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public class CameraController
    {
        #region Instance variables

        static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created when the class is first used; the private constructor makes this the only
        /// instance.
        /// </summary>
        public static readonly CameraController Instance = new CameraController();
        /// <summary>
        /// Null until SelectPrimary is called, and reset by the startup rebuild; every method that
        /// works on the primary camera reads it.
        /// </summary>
        ICamera _primarySelectedCamera = null;

        #endregion

        #region Constructor

        CameraController() { }

        #endregion

        #region Instance properties and methods

        public ICamera PrimarySelected
        {
            get
            {
                return _primarySelectedCamera;
            }
        }

        /// <summary>
        /// Accepts null, which clears the selection; the camera is not checked against any list.
        /// </summary>
        public void SelectPrimary(ICamera selected)
        {
            _primarySelectedCamera = selected;
        }

        public void RemoveCamera(ICamera camera)
        {
            // A null camera is ignored; otherwise this is the same as replacing the camera with
            // nothing.
            if (camera != null)
                ReplaceCamera(camera, null);
        }

        /// <summary>
        /// Only moves the primary selection to the new camera; when newCamera is null and the removed
        /// camera was primary, the primary selection is cleared.
        /// </summary>
        public void ReplaceCamera(ICamera oldCamera, ICamera newCamera)
        {
            //Is the old camera the primary selected camera?
            bool selectedCameraRemoved = false;
            if (_primarySelectedCamera != null && oldCamera != null)
            {
                // Equals decides the match, so a type that overrides Equals controls what counts
                // as the same camera.
                if (_primarySelectedCamera.Equals(oldCamera))
                    selectedCameraRemoved = true;
            }

            // Example: with A primary, ReplaceCamera(A, B) makes B primary, ReplaceCamera(C, B)
            // leaves A, and ReplaceCamera(A, null) clears the selection.
            if (newCamera != null)
            {
                if (selectedCameraRemoved == true)
                    _primarySelectedCamera = newCamera;
            }
            else if (selectedCameraRemoved == true)
                _primarySelectedCamera = null;
        }

        /// <summary>
        /// Returns null for any object that is not a Spot, Box, Diff or RefTemp.
        /// </summary>
        public string GetDataFromMeasurementObject(IMeasurementObject mo, TemperatureUnit tempUnit)
        {
            if (mo is Spot)
            {
                Spot spot = mo as Spot;
                return Conversion.GetTempInSelectedUnit(spot.Value, tempUnit);

            }
            else if (mo is Box)
            {
                Box box = mo as Box;
                // A box reads as "max-min (average)", with each value converted to the chosen
                // unit.
                return Conversion.GetTempInSelectedUnit(box.MaxValue, tempUnit) + "-" + Conversion.GetTempInSelectedUnit(box.MinValue, tempUnit) + " (" + Conversion.GetTempInSelectedUnit(box.AverageValue, tempUnit) + ")";
            }
            else if (mo is Diff)
            {
                Diff diff = mo as Diff;
                // A difference goes through the relative conversion because it is a gap between
                // two temperatures rather than an absolute one.
                return Conversion.GetRelativeTempInSelectedUnit(diff.Value, tempUnit);
            }
            else if (mo is RefTemp)
            {
                RefTemp refTemp = mo as RefTemp;
                return Conversion.GetTempInSelectedUnit(refTemp.Value, tempUnit);
            }

            return null;
        }

        /// <summary>
        /// The primary camera's name is removed from cameraNames in place, so the caller's list
        /// changes. Matching is by name, and the returned count is the number of entries in cameras
        /// that matched, each copied once.
        /// </summary>
        public int CopyObjectParametersFromPrimarySelected(IList<string> cameraNames, IList<ICamera> cameras)
        {
            if (PrimarySelected == null)
                throw new ApplicationException("Trying to copy object parameters when no camera is primary selected");

            // Don't want to copy from the primary selected to itself
            if (cameraNames.Contains(PrimarySelected.Name))
                cameraNames.Remove(PrimarySelected.Name);

            int count = 0;
            foreach (var camera in cameras)
            {
                if (cameraNames.Contains(camera.Name))
                {
                    // Assumes every named camera is a ValvobexCamera; any other type throws
                    // InvalidCastException.
                    CopyObjectParametersFromPrimarySelected((ValvobexCamera)camera);
                    count += 1;
                }
            }
            return count;
        }

        void CopyObjectParametersFromPrimarySelected(ValvobexCamera camera)
        {
            // The primary must also be a ValvobexCamera; its seven object parameters are read and
            // written to the target one at a time.
            var primarySelected = (ValvobexCamera)PrimarySelected;
            camera.ObjectParameters.SetAmbientTemperature(primarySelected.ObjectParameters.GetAmbientTemperature());
            camera.ObjectParameters.SetAtmosphericTemperature(primarySelected.ObjectParameters.GetAtmosphericTemperature());
            camera.ObjectParameters.SetEmissivity(primarySelected.ObjectParameters.GetEmissivity());
            camera.ObjectParameters.SetExternalOpticsTemperature(primarySelected.ObjectParameters.GetExternalOpticsTemperature());
            camera.ObjectParameters.SetExternalOpticsTransmission(primarySelected.ObjectParameters.GetExternalOpticsTransmission());
            camera.ObjectParameters.SetObjectDistance(primarySelected.ObjectParameters.GetObjectDistance());
            camera.ObjectParameters.SetRelativeHumidity(primarySelected.ObjectParameters.GetRelativeHumidity());
        }

        /// <summary>
        /// Builds a new alarm of the requested kind on the primary camera and swaps it in for alarm
        /// in that camera's list. A monitoring type without a case below yields null, which is then
        /// passed as the replacement and returned.
        /// </summary>
        public Alarm CreateAndReplaceAlarm(MonitoringType monitoringType, Alarm alarm)
        {
            Alarm replacement = CreateAlarmOfType(monitoringType);
            ((ValvobexCamera)PrimarySelected).Alarms.ReplaceAlarmInList(alarm, replacement);

            return replacement;
        }

        private Alarm CreateAlarmOfType(MonitoringType monitoringType)
        {
            switch (monitoringType)
            {
                case MonitoringType.DigInput:
                    return ((ValvobexCamera)PrimarySelected).Alarms.CreateDigitalInputAlarm();

                case MonitoringType.Measurement:
                    return ((ValvobexCamera)PrimarySelected).Alarms.CreateMeasurementFunctionAlarm();

                case MonitoringType.TemperatureSensor:
                    return ((ValvobexCamera)PrimarySelected).Alarms.CreateTemperatureSensorAlarm();
            }

            return null;
        }

        public List<ICamera> ReconnectToCamerasAtStartup(RememberedCameras rememberedCameras)
        {
            _log.Debug("Reconnecting to previously selected cameras");

            List<ICamera> cameras = new List<ICamera>();
            // Any earlier primary is dropped, so a selection must be made again after the rebuild.
            _primarySelectedCamera = null;

            foreach (RememberedCamera rememberedCamera in rememberedCameras.Cameras)
            {
                // The factory returns null for unsupported models; such cameras are skipped.
                ICamera camera = CameraFactory.CreateBrandedCamera(rememberedCamera.Identity, DateTime.Now);
                if (camera == null)
                {
                    _log.Warn("Skipping remembered camera of an unsupported model");
                    continue;
                }
                camera.EnableStreaming = rememberedCamera.EnableStreaming;
                camera.Row = rememberedCamera.Row;
                camera.Column = rememberedCamera.Column;
                cameras.Add(camera);
            }

            // Cameras are only created and configured here, in the order of the remembered list;
            // nothing is started or displayed.
            return cameras;
        }

        #endregion

    }
}
