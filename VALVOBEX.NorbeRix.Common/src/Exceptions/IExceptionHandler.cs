using System;

namespace VALVOBEX.NorbeRix.Common.Exceptions
{
    /// <summary>
    /// Interface for handling exception. In the standard implementation
    /// this will standardize StatusMessageControl usage.
    /// </summary>
    public interface IExceptionHandler
    {
        /// <summary>
        /// Clears whatever ShowMessage put in the message area.
        /// </summary>
        void ClearMessage();

        /// <summary>
        /// Shows a message in the message area.
        /// </summary>
        /// <param name="message">Message to show.</param>
        void ShowMessage(String message);

        /// <summary>
        /// Performs end-user presentation of exception.
        /// </summary>
        void HandleException();
    }
}
