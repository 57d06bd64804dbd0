/*
 * Feeds each line of standard input to the laser scanner as a label and prints every scan and
 * status the designer component raises. Before switching on, it sets a 32-byte read buffer, a beep
 * time of 100 and Code 128.
 */
namespace Symbol.Barcode2.Example
{
	using System;
	using Symbol.Barcode2.Design;

	/// <summary>
	/// Scans each line of standard input as a label presented to the laser scanner.
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			Symbol.Barcode2.Design.Barcode2 barcode2 = new Symbol.Barcode2.Design.Barcode2();
			barcode2.DeviceType = DEVICETYPES.LASER;
			barcode2.Config.ScanDataSize = 32;
			barcode2.Config.ScanParameters.BeepTime = 100;
			barcode2.Config.DecoderParameters.CODE128 = DisabledEnabled.Enabled;
			barcode2.OnStatus += delegate(StatusData statusData)
			{
				Console.WriteLine("status: " + statusData.State + " (" + statusData.Text + ")");
			};
			barcode2.OnScan += delegate(ScanDataCollection scanDataCollection)
			{
				Console.WriteLine("scan: " + scanDataCollection[0].Text);
			};

			barcode2.EnableScanner = true;
			string line;
			// ScannerDevice.Present completes one pending read and drops the line when none is
			// pending. A line longer than 32 bytes is cut to 32, and Encoding.ASCII turns
			// non-ASCII characters into '?'.
			while ((line = Console.ReadLine()) != null)
				ScannerDevice.Laser.Present(line);
			barcode2.EnableScanner = false;
		}
	}
}
