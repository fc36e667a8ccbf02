namespace VALVOBEX.LiveNET
{
    /// <summary>
    /// The Interface IIPSettings represents the object tree of the underlaying 
    /// camera object model responsible for handling the IP parameters of the
    /// camera.
    /// </summary> 
    public interface IIPSettings
    {
        /// <summary>
        /// Changes to IPInfo take effect on the camera only after Apply; Retrieve reads the current
        /// values back.
        /// </summary>
        IPInfo IPInfo { get; set; }
        void Retrieve();
        void Apply();
    }
}
