using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using log4net;
using VALVOBEX.NorbeRix.Common.Exceptions;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
    /// <summary>
    /// Base of the program's forms. Actions started by the user run through UserCall, and what goes
    /// wrong in them is shown in the form's own message area (ShowUserMessage).
    /// </summary>
    public class BaseForm : Form
    {
        private static readonly ILog _baseLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Clears the message area and runs the call. A ValidationException is shown as it is; any
        /// other exception goes to HandleException.
        /// </summary>
        protected void UserCall(ThreadStart call)
        {
            try
            {
                ClearUserMessage();
                call();
            }
            catch (ValidationException ex)
            {
                ShowUserMessage(ex.Message);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Logs the exception and shows its message to the user.
        /// </summary>
        protected void HandleException(Exception ex)
        {
            _baseLog.Error(ex.Message, ex);
            ShowUserMessage(ex.Message);
        }

        protected void ShowErrorMessageBox(string message)
        {
            MessageBox.Show(this, message, MonitorResources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Forms with a status area override this; the base shows the message in a box.
        /// </summary>
        protected virtual void ShowUserMessage(string message)
        {
            ShowErrorMessageBox(message);
        }

        protected virtual void ClearUserMessage()
        {
        }
    }
}
