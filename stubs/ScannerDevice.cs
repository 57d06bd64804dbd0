// Stand-in for the handheld's scanner hardware and driver, which this machine lacks: one laser and one imager scanner. It decodes no symbology and makes no sound; Present stands for the trigger pulled over a label.
namespace Symbol.Barcode2
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	public class ScannerDevice
	{
		public static readonly ScannerDevice Laser = new ScannerDevice(READER_TYPES.READER_TYPE_LASER);
		public static readonly ScannerDevice Imager = new ScannerDevice(READER_TYPES.READER_TYPE_IMAGER);

		/// <summary>
		/// In the order of DEVICETYPES after FIRSTAVAILABLE.
		/// </summary>
		private static readonly ScannerDevice[] pDevices = { Laser, Imager };

		private bool pbOpen;
		private Queue<KeyValuePair<byte[], Action<int>>> pPendingReads = new Queue<KeyValuePair<byte[], Action<int>>>();

		private ScannerDevice(READER_TYPES readerType)
		{
			this.ReaderType = readerType;
		}

		internal READER_TYPES ReaderType { get; }

		/// <summary>
		/// FIRSTAVAILABLE opens the first scanner not open. A scanner that is open is not had again.
		/// </summary>
		internal static ScannerDevice Open(DEVICETYPES deviceType)
		{
			ScannerDevice device = deviceType == DEVICETYPES.FIRSTAVAILABLE
				? Array.Find(pDevices, delegate(ScannerDevice each) { return !each.pbOpen; })
				: pDevices[(int)deviceType - 1];
			if (device == null || device.pbOpen)
				throw new InvalidOperationException("The scanner is already open.");
			device.pbOpen = true;
			return device;
		}

		/// <summary>
		/// Keeps a read until a label completes it, calling done with the number of bytes written.
		/// </summary>
		internal void Read(byte[] buffer, Action<int> done)
		{
			this.pPendingReads.Enqueue(new KeyValuePair<byte[], Action<int>>(buffer, done));
		}

		internal void Cancel()
		{
			this.pPendingReads.Clear();
		}

		internal void Close()
		{
			this.pbOpen = false;
		}

		/// <summary>
		/// Completes the oldest pending read with as many bytes of the label as its buffer holds.
		/// Does nothing when no read is pending.
		/// </summary>
		public void Present(string label)
		{
			if (this.pPendingReads.Count == 0)
				return;
			KeyValuePair<byte[], Action<int>> read = this.pPendingReads.Dequeue();
			byte[] bytes = Encoding.ASCII.GetBytes(label);
			int length = Math.Min(bytes.Length, read.Key.Length);
			Array.Copy(bytes, read.Key, length);
			read.Value(length);
		}
	}
}
