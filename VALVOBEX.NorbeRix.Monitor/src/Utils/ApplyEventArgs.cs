using System;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	/// <summary>
	/// Summary description for ApplyEventArgs.
	/// </summary>
	public class ApplyEventArgs : EventArgs
	{
		private bool _applyOK;
	
		/// <summary>
		/// Lets the receiver of an apply event report back whether the apply succeeded.
		/// </summary>
		public bool ApplyOK
		{
			set { _applyOK = value; }
			get { return _applyOK;	}
		}
	}
}
