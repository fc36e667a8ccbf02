using SWPlatform.Live;
using std;

namespace VALVOBEX.LiveWrapper
{

    /// <summary>
    /// Factory class for connecting to the LiveObjects finder object.
    /// </summary>
    public class FinderFactory
    {
        #region nested types

        /// <summary>
        /// The numeric values are part of the public contract, so renumbering changes what stored
        /// or passed integers mean.
        /// </summary>
        public enum Service
        {
            /// <summary>
            /// Search for cameras using service "_valvobex-ircam._tcp"
            /// </summary>
            ValvobexCameras = 0,
            /// <summary>
            /// Search for cameras using service "_axis-video._tcp"
            /// </summary>
            AxisCameras = 1,
        }
        #endregion //nested types

        #region public methods

        /// <summary>
        /// Create a new IFinder implementation based on the requested engine
        /// </summary>
        /// <param name="service">The service to search for cameras</param>
        public static IFinder CreateFinder(Service service)
        {
            // Any value outside the two listed services leaves resultType empty.
            string resultType = null;
            IFinder result = null;

            // An empty string, not null, is what reaches the finder for an unknown service.
            resultType = string.Empty;

            // There is no default case, so an unknown service does not throw here.
            switch (service)
            {
                case FinderFactory.Service.ValvobexCameras:
                    resultType = "_valvobex-ircam._tcp";
                    break;

                case FinderFactory.Service.AxisCameras:
                    resultType = "_axis-video._tcp";
                    break;
            }
            // A finder is always created, even when no service name matched.
            result = new BonjourFinder(resultType);
            return result;
        }
        #endregion //public methods 

    }
}
