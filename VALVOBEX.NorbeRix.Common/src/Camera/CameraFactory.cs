/*
 * Turns a discovered Identity into the matching ICamera. GetService picks the camera class from
 * the family ID. A model check against the SUPPORTED_MODELS app setting, or an AXIS name prefix,
 * decides whether any camera is built at all; otherwise null is returned.
 */
using System;
using System.Collections;
using System.Configuration;
using VALVOBEX.NorbeRix.Common.Localization;
using VALVOBEX.LiveNET;
using static VALVOBEX.LiveNET.Finder;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public class CameraFactory
    {
        public static ICamera CreateBrandedCamera(Identity identity, DateTime timeStamp)
        {
            Service service = GetService(identity);

            // CameraModelSupported runs first in the condition below, so a missing setting throws
            // even for devices with an AXIS name.
            ICamera camera = null;
            // Names shorter than four characters simply do not match the AXIS prefix.
            // The name check lets AXIS devices through even when their model is not listed.
            if (CameraModelSupported(identity.ModelID) || identity.Name.StartsWith("AXIS", StringComparison.Ordinal))
            {
                switch (service)
                {
                    case Service.ValvobexCameras:
                        camera = new ValvobexCamera(identity, timeStamp);
                        break;
                    case Service.AxisCameras:
                        camera = new AxisCamera(identity, timeStamp);
                        break;
                }
            }

            return camera;
        }

        private static bool CameraModelSupported(string modelID)
        {
            // Comma-separated model IDs are compared by exact match with no trimming, so "M1, M2"
            // holds " M2", and model "M2" does not match it.
            string supported = ConfigurationManager.AppSettings["SUPPORTED_MODELS"];
            if (supported == null)
                throw new Exception(StringResourceManager.GetString("NO_CAM_SUPPORTED"));

            string[] supportedSetting = supported.Split(',');
            ArrayList al = new ArrayList(supportedSetting);
            if (al.Contains(modelID))
                return true;

            return false;
        }

        private static Service GetService(Identity identity)
        {
            // Only family "A" gives a Valvobex camera; every other family, including unknown ones,
            // is treated as Axis.
            if (identity.FamilyID.Equals("A"))
                return Service.ValvobexCameras;
            else
                return Service.AxisCameras;
        }
    }
}
