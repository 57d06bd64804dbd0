namespace Symbol.Barcode2
{
	using System;
	using System.Resources;
	using System.Text;

	/// <summary>
	/// An open scanner. Each Scan hands it one read; a completed read raises OnScan, and handing
	/// or cancelling reads raises OnStatus.
	/// </summary>
	public class Barcode2 : IDisposable
	{
		public delegate void OnScanHandler(ScanDataCollection scanDataCollection);
		public delegate void OnStatusHandler(StatusData statusData);

		public event OnScanHandler OnScan;
		public event OnStatusHandler OnStatus;

		private ScannerDevice pDevice;
		private ResourceManager pResources;

		/// <summary>
		/// Opens the scanner of the given type. The status texts come from the resource named
		/// resourceName in this assembly.
		/// </summary>
		public Barcode2(DEVICETYPES deviceType, string resourceName)
		{
			if (!Enum.IsDefined(typeof(DEVICETYPES), deviceType))
				throw new DebugModeUnsupportedEnumValue("Unsupported device type.", (int)deviceType);

			this.pDevice = ScannerDevice.Open(deviceType);
			this.pResources = new ResourceManager(resourceName, typeof(Barcode2).Assembly);
			this.Config = new Config(this.pDevice.ReaderType);
		}

		public Config Config { get; }

		/// <summary>
		/// Hands the scanner one read with a buffer of Config.ScanDataSize bytes.
		/// </summary>
		public void Scan()
		{
			byte[] buffer = new byte[this.Config.ScanDataSize];
			this.pDevice.Read(buffer, delegate(int length)
			{
				ScanDataCollection scanDataCollection = new ScanDataCollection();
				scanDataCollection.Add(new ScanData(Encoding.ASCII.GetString(buffer, 0, length)));
				if (this.OnScan != null)
					this.OnScan(scanDataCollection);
			});
			this.RaiseStatus(STATES.WAITING);
		}

		/// <summary>
		/// Drops the reads handed to the scanner and not yet completed.
		/// </summary>
		public void ScanCancel()
		{
			this.pDevice.Cancel();
			this.RaiseStatus(STATES.IDLE);
		}

		/// <summary>
		/// Cancels the pending reads and closes the scanner, so another open can have it.
		/// </summary>
		public void Dispose()
		{
			this.ScanCancel();
			this.pDevice.Close();
		}

		private void RaiseStatus(STATES state)
		{
			if (this.OnStatus != null)
				this.OnStatus(new StatusData(state, this.pResources.GetString(state.ToString())));
		}
	}
}
