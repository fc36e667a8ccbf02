/*
 * Holds the fields of one resolved Bonjour reply as plain get/set properties over private backing
 * fields, with no validation. BonjourFinder's resolve callback fills every property except
 * camModel from the native struct, copying each string out of its 28-byte slot.
 */
#region Using Directives

using System.Resources;
using System.Runtime.CompilerServices;

#endregion

namespace LormeFen
{
    public class IPInfo
    {
        private string Name_;
        private string MACAddress_;
        private string IPAddress_;
        private string hostname_;
        private string modelID_;
        private string familyID_;
        private string description_;
        private string cameraId_;
        private string category_;
        private string model_;
        private string family_;
        /// <summary>
        /// Taken from the first four bytes of the native resolve struct.
        /// </summary>
        private int interfaceIndex_;
        private CameraModel camModel_;

        public string Name
        {
            get { return this.Name_; }
            set { this.Name_ = value; }
        }

        public string MACAddress 
        {
            get { return this.MACAddress_; }
            set { this.MACAddress_ = value; }
        }

        /// <summary>
        /// Address text as read from the native struct; it is not parsed or checked.
        /// </summary>
        public string IPAddress
        {
            get { return this.IPAddress_; }
            set { this.IPAddress_ = value; }
        }

        public string hostname 
        {
            get { return this.hostname_; }
            set { this.hostname_ = value; }
        }

        public string modelID
        {
            get { return this.modelID_; }
            set { this.modelID_ = value; }
        }

        public string familyID 
        {
            get { return this.familyID_; }
            set { this.familyID_ = value; }
        }

        public string description
        {
            get { return this.description_; }
            set { this.description_ = value; }
        }

        public string cameraId 
        {
            get { return this.cameraId_; }
            set { this.cameraId_ = value; }
        }

        public string category
        {
            get { return this.category_; }
            set { this.category_ = value; }
        }

        public string model
        {
            get { return this.model_; }
            set { this.model_ = value; }
        }

        public string family
        {
            get { return this.family_; }
            set { this.family_ = value; }
        }

        public int interfaceIndex
        {
            get { return this.interfaceIndex_; }
            set { this.interfaceIndex_ = value; }
        }

        /// <summary>
        /// The resolve callback never sets this, so it keeps the enum's zero value, MODEL_UNKNOWN,
        /// until a caller assigns it.
        /// </summary>
        public CameraModel camModel
        {
            get { return this.camModel_; }
            set { this.camModel_ = value; }
        }
    }
}
