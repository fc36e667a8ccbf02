/*
 * BackgroundWorker that remembers the thread running DoWork so that Abort can abort and interrupt
 * that thread, then wait for it to finish.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Reflection;

using log4net;


namespace VALVOBEX.NorbeRix.Common.Utils
{

    /// <summary>
    /// This class represents a background worker than can be aborted
    /// </summary>
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private static readonly ILog _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Recorded so that Abort knows which thread to stop; it is cleared again in finally.
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                // Cancels the abort so the pool thread survives, and Cancel reports the run as
                // cancelled.
                Thread.ResetAbort();
            }
            catch (Exception exc)
            {
                // Other exceptions are logged and swallowed, so RunWorkerCompleted sees no Error.
                _log.Error("bgwInitializeCamera_DoWork failed", exc);
            }
            finally
            {
                workerThread = null;
            }
        }

        public void Abort()
        {
            Thread thread = workerThread;
            if (thread != null)
            {
                thread.Abort();
                // Interrupt wakes a thread blocked in Sleep, Wait or Join so the abort can take
                // effect; Join then blocks until DoWork has unwound.
                thread.Interrupt();
                thread.Join();
                workerThread = null;
            }
        }
    }
}
