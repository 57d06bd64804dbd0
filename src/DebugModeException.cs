namespace Symbol.Barcode2
{
	using System;

	/// <summary>
	/// Base of the exceptions this assembly throws with a value that tells what went wrong.
	/// </summary>
	public class DebugModeException : Exception
	{
		private int pDebugInfo;

		public DebugModeException(string message, int debugInfo) : base(message)
		{
			this.pDebugInfo = debugInfo;
		}

		public int DebugInfo
		{
			get
			{
				return this.pDebugInfo;
			}
		}
	}
}
