/*
 * Declares writing and reading IP settings through an IPInfo argument, each returning a one-byte
 * bool.
 */
using System.Runtime.InteropServices;

namespace VALVOBEX.LiveWrapper
{
	public partial interface IIPSettings
	{ 
		[return: MarshalAs(UnmanagedType.U1)]  bool Set(IPInfo ipInfo);

		[return: MarshalAs(UnmanagedType.U1)]  bool Get(IPInfo ipInfo);
		
	};
}
