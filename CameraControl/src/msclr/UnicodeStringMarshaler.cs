/*
 * Copies a managed string into unmanaged memory as null-terminated UTF-16 and writes that pointer
 * into the caller's slot. It frees the buffer on Dispose. The pointer stays valid only until then.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr
{
    namespace interop
    {
        class UnicodeStringMarshaler : context_node_base, IDisposable
        {
            IntPtr _ip;

            public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
            {
                // A null string gives IntPtr.Zero, which cleanup skips.
                var ptr = Marshal.StringToHGlobalUni(_from_object);
                this._ip = ptr;
                *(_to_object) = (char*)_ip.ToPointer();
            }

            void cleanup()
            {
                if (_ip != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(_ip);
                }              
            }

            #region IDisposable Members

            /// <summary>
            /// Both branches free the buffer.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    cleanup();
                }
                else
                {
                    cleanup();
                }
            }
            public void Dispose()
            {
                Dispose(true);

                GC.SuppressFinalize(this);
            }

            #endregion
        }
    }
}
