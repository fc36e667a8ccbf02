/*
 * Tracks disposable helpers created while converting values. marshal_context keeps a list of
 * objects, and its Dispose disposes each entry that implements IDisposable while skipping the
 * rest. SByteStringHandle owns a native sbyte pointer that it releases through Module1.FreeNative.
 * context_node_base only carries a static flag, set to true, that both node classes inherit.
 */
using System;
using System.Collections.Generic;

namespace msclr
{
    namespace interop
    {
        class context_node_base
        {
            public static bool _Needs_Context = true;
        }

        class marshal_context : IDisposable
        {
            /// <summary>
            /// This is internal so that other code in the assembly can append entries. The
            /// reference is readonly, but the list's contents can still change.
            /// </summary>
            internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list;
            
            public marshal_context()
            {
                _clean_up_list = new System.Collections.Generic.LinkedList<object>();
            }

            void cleanup()
            {
                // Entries are disposed from first to last in the order they were added. The list
                // is not cleared afterward.
                foreach (object _current in _clean_up_list)
                {
                    var context = _current as System.IDisposable;
                    if (context != null)
                    {
                        context.Dispose();
                    }
                }
            }

            #region IDisposable Members

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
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

        class SByteStringHandle : context_node_base, IDisposable
        {
            private unsafe sbyte* _ptr;

            unsafe void cleanup()
            {
                if (_ptr != null)
                {
                    // _ptr is reset after freeing, so a second Dispose frees nothing.
                    Module1.FreeNative((void*)_ptr);
                    _ptr = null;
                }
            }
        
            #region IDisposable Members

            /// <summary>
            /// Both branches run the same cleanup.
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
