/*
 * Declares shared members of the main form: a read-only pair of a language's name and its native
 * name, a logger for the whole class, a static streaming switch, and two delegate signatures, one
 * taking two display flags and one taking a log level, camera and event text.
 */
using System.Reflection;
using VALVOBEX.NorbeRix.Monitor.Utils;
using log4net;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    public partial class MainForm : BaseForm
    {
        public struct Languages
        {
            private string name;
            private string nativeName;

            public Languages(string name, string nativeName)
            {
                this.name = name;
                this.nativeName = nativeName;
            }

            public string Name
            {
                get { return name; }
            }

            public string NativeName
            {
                get { return nativeName; }
            }
        }

        /// <summary>
        /// The logger is keyed to the type that declares this member, found through reflection, so
        /// its entries carry MainForm's type.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Being static, this switch is shared by every MainForm instance and starts as false.
        /// </summary>
        private static bool bDisableStreaming = false;
        private delegate void InitPrimaryCameraControlPanelDelegate(bool showPrimaryCamName, bool showControls);
        private delegate void LogDelegate(MonitorEventLog.MonitorEventLogLevel logLevel, string camera, string eventText);
    }
}
