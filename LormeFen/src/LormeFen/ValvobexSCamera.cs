/*
 * Owns a pointer to a native camera and deletes it through Module1 when disposed.
 */
namespace LormeFen
{
	using System;
    using System.Runtime.InteropServices;

    public class ValvobexSCamera : IDisposable
	{
		private unsafe Native.Valvobex.SCamera* m_pCamera;

		public unsafe void Disconnect()
		{
			Module1.SCameraDisconnect(this.m_pCamera);
		}

		private unsafe void CleanUpUnmgdRes()
		{
            // Nulls the pointer after SCameraDelete, so a repeated Dispose skips the delete;
            // Disconnect leaves the pointer set.
            Native.Valvobex.SCamera* left = this.m_pCamera;
            if (left != null)
			{
				Module1.SCameraDelete(left, 1u);
				this.m_pCamera = null;
			}
		}

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.CleanUpUnmgdRes();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
