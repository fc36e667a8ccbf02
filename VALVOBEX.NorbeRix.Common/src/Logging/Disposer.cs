using System;

namespace VALVOBEX.NorbeRix.Common.Logging
{
    /// <summary>
    /// A helper class to create IDisposable instances that may dispose other
    /// resources, represents by a <see cref="T:DisposeMethod"/> delegate.
    /// </summary>
    public class Disposer : IDisposable
    {

        /// <summary>
        /// Invoked on every Dispose call; nothing guards against repeats, so a second Dispose runs
        /// the method again.
        /// </summary>
        private DisposeMethod dipsoseMethod;

        /// <summary>
        /// A delegate that represent the method for disposing a resource.
        /// </summary>
        public delegate void DisposeMethod();

        /// <summary>
        /// Construct a Disposer instance from a dispose method.
        /// </summary>
        public Disposer(DisposeMethod disposeMethod)
        {
            // A null delegate is accepted here and only fails once Dispose is called.
            this.dipsoseMethod = disposeMethod;
        }

        /// <summary>
        /// Dispose the associated resource.
        /// </summary>
        public void Dispose()
        {
            dipsoseMethod();
        }
    } // end of Disposer
}
