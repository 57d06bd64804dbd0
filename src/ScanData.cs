/*
 * Carries scan results and status notices to event handlers. Barcode2.Scan fills each collection
 * with one ScanData decoded from the bytes written, and all constructors here are internal.
 */
namespace Symbol.Barcode2
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// The data of one completed read.
	/// </summary>
	public class ScanDataCollection : Collection<ScanData>
	{
	}

	public class ScanData
	{
		internal ScanData(string text)
		{
			this.Text = text;
		}

		public string Text { get; }
	}

	public class StatusData
	{
		internal StatusData(STATES state, string text)
		{
			this.State = state;
			this.Text = text;
		}

		public STATES State { get; }

		public string Text { get; }
	}
}
