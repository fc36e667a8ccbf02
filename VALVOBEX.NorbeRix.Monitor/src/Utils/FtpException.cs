/*
 * Exception type named for FTP errors, built from a message alone or from a message plus an inner
 * exception.
 */
using System;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	public class FtpException : Exception
	{
		public FtpException(string message) : base(message)
		{			
		}

		public FtpException(string message, Exception innerException) : base(message, innerException)
		{			
		}
	}
}
