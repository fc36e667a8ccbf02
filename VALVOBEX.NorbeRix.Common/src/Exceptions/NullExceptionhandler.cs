/*
 * Implements IExceptionHandler with empty bodies: clearing, showing a message and handling an
 * exception all return without doing anything.
 */
using VALVOBEX.NorbeRix.Common.Exceptions;

namespace VALVOBEX.NorbeRix.Common.Exceptions
{
    public class NullExceptionhandler : IExceptionHandler
    {
        #region IExceptionHandler Members

        public void ClearMessage()
        {
            
        }

        public void ShowMessage(string message)
        {
            
        }

        public void HandleException()
        {
            
        }

        #endregion
    }
}
