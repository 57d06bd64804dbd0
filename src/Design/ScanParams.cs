namespace Symbol.Barcode2.Design
{
	/// <summary>
	/// Beep, LED and wave file are always written to the device, so they start at the scanner's
	/// own defaults.
	/// </summary>
	public class ScanParams
	{
		public ScanParams()
		{
			Symbol.Barcode2.Scanner device = new Symbol.Barcode2.Scanner();
			this.BeepFrequency = (int)device.DecodeBeepFrequency;
			this.BeepTime = (int)device.DecodeBeepTime;
			this.LedTime = (int)device.DecodeLedTime;
			this.WaveFile = device.DecodeWaveFile;
		}

		public int BeepFrequency { get; set; }
		public int BeepTime { get; set; }
		public int LedTime { get; set; }
		public string WaveFile { get; set; }
		public SCANTYPES ScanType { get; set; } = SCANTYPES.Default;
		public CodeIdTypes CodeIdType { get; set; } = CodeIdTypes.Default;
	}
}
