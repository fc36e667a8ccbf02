/*
 * Keeps a list of RememberedCamera entries: Add rejects null, and HasCameras reports whether any
 * entries are stored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VALVOBEX.NorbeRix.Common.Camera
{
    public class RememberedCameras
    {
        public List<RememberedCamera> Cameras
        {
            get { return cameras; } set { cameras = value; }
        }

        /// <summary>
        /// Returns false for an empty list and also for a null list assigned through Cameras.
        /// </summary>
        public bool HasCameras { get { return (cameras != null && cameras.Count > 0); } }

        List<RememberedCamera> cameras = new List<RememberedCamera>();

        public void Add(RememberedCamera camera)
        {
            if (camera == null)
                throw new ArgumentNullException("Camera cant be null");

            cameras.Add(camera);
        }

    }
}
