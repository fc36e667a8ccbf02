/*
 * Process-wide singleton that forwards event log entries to the main form's Log method.
 */
using VALVOBEX.NorbeRix.Monitor.Forms;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
    public class MonitorEventLog
    {
        public static readonly MonitorEventLog Instance = new MonitorEventLog();
        private MainForm _mainForm;

        public void SetMainForm(MainForm mainForm)
        {
            _mainForm = mainForm;
        }

        public enum MonitorEventLogLevel {
            Error,
            Warning,
            Information,
            AlarmOn,
            AlarmOff,
            User
        }


        public void Log(MonitorEventLogLevel logLevel, string camera, string eventText)
        {
            // SetMainForm must be called first; until then _mainForm is null and this throws
            // NullReferenceException.
            _mainForm.Log(logLevel, camera, eventText);
        }
    }
}
