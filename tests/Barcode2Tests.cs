/*
 * Exercises the designer component through its public surface. Each test switches the scanner on,
 * presents labels to the static ScannerDevice.Laser or Imager, and checks the resulting scans,
 * statuses and device Config reached through GetBarcode2. xUnit builds a fresh fixture per test;
 * its constructor records every scan text in pScans.
 */
namespace Symbol.Barcode2.Tests
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using Symbol.Barcode2.Design;
	using Xunit;

	/// <summary>
	/// Drives the designer component as an application does, with labels presented to the
	/// scanner stand-in. The component opens the laser unless a test chooses the imager.
	/// </summary>
	public class Barcode2Tests : IDisposable
	{
		private Symbol.Barcode2.Design.Barcode2 pBarcode2 = new Symbol.Barcode2.Design.Barcode2();
		private List<string> pScans = new List<string>();

		public Barcode2Tests()
		{
			this.pBarcode2.OnScan += delegate(ScanDataCollection scanDataCollection)
			{
				// Index 0 is the only entry, since Barcode2.Scan adds a single ScanData per read.
				this.pScans.Add(scanDataCollection[0].Text);
			};
		}

		public void Dispose()
		{
			// Switching off closes the device, as the third test checks, and so frees the shared
			// static scanner. ScannerDevice.Open throws InvalidOperationException on a scanner
			// already open, so without this a later test's switch-on would fail.
			this.pBarcode2.EnableScanner = false;
		}

		[Fact]
		public void ScansEachPresentedLabelInOrder()
		{
			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.Barcode2 device = this.pBarcode2.GetBarcode2();

			ScannerDevice.Laser.Present("0123456789");
			ScannerDevice.Laser.Present("ABC");

			// The second label is scanned only because a read is pending again after the first;
			// Present drops a label when none is pending.
			Assert.Equal(new[] { "0123456789", "ABC" }, this.pScans);
			Assert.NotNull(device);
			Assert.Same(device, this.pBarcode2.GetBarcode2());
		}

		[Fact]
		public void PassesTheScannersStatusOnUnchanged()
		{
			List<StatusData> received = new List<StatusData>();
			this.pBarcode2.OnStatus += delegate(StatusData statusData) { received.Add(statusData); };
			this.pBarcode2.EnableScanner = true;
			StatusData sent = null;
			this.pBarcode2.GetBarcode2().OnStatus += delegate(StatusData statusData) { sent = statusData; };

			ScannerDevice.Laser.Present("A");

			// received[0] is raised at switch-on, before the sent handler is attached, and carries
			// the resource text for WAITING. received[1] must be the very object the device raised
			// after 'A'.
			Assert.Equal(STATES.WAITING, received[0].State);
			Assert.Equal("Waiting for a label", received[0].Text);
			Assert.Same(sent, received[1]);
		}

		[Fact]
		public void SwitchingOffClosesTheDeviceAndOnAgainOpensAFreshOne()
		{
			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.Barcode2 first = this.pBarcode2.GetBarcode2();

			this.pBarcode2.EnableScanner = false;
			// Switching off cancels the pending reads, so Present finds none and drops this label.
			ScannerDevice.Laser.Present("lost");

			Assert.Null(this.pBarcode2.GetBarcode2());
			Assert.Empty(this.pScans);

			this.pBarcode2.EnableScanner = true;
			ScannerDevice.Laser.Present("again");

			Assert.NotSame(first, this.pBarcode2.GetBarcode2());
			Assert.Equal(new[] { "again" }, this.pScans);

			Symbol.Barcode2.Design.Barcode2.OnScanEventHandler switchOff = delegate { this.pBarcode2.EnableScanner = false; };
			this.pBarcode2.OnScan += switchOff;
			// Switching off from inside OnScan still lets 'last' be recorded, and the following
			// switch-on works as usual.
			ScannerDevice.Laser.Present("last");
			this.pBarcode2.OnScan -= switchOff;
			this.pBarcode2.EnableScanner = true;
			this.pBarcode2.Config.ScanDataSize = 2;
			// ScanDataSize 2, set after switch-on, cuts the six bytes of ABCDEF to AB.
			ScannerDevice.Laser.Present("ABCDEF");

			Assert.Equal(new[] { "again", "last", "AB" }, this.pScans);
		}

		[Fact]
		public void ScanDataSizeCutsTheReadsWhenSetWhileOffWhileScanningAndInsideOnScan()
		{
			this.pBarcode2.Config.ScanDataSize = 3;
			this.pBarcode2.EnableScanner = true;
			ScannerDevice.Laser.Present("ABCDEF");

			this.pBarcode2.Config.ScanDataSize = 5;
			ScannerDevice.Laser.Present("ABCDEF");

			List<STATES> states = new List<STATES>();
			this.pBarcode2.OnStatus += delegate(StatusData statusData) { states.Add(statusData.State); };
			// Set inside OnScan, the new size misses the read being completed. The third ABCDEF
			// still fills 5 bytes and gives ABCDE; only the fourth is cut to AB.
			this.pBarcode2.OnScan += delegate { this.pBarcode2.Config.ScanDataSize = 2; };
			ScannerDevice.Laser.Present("ABCDEF");
			ScannerDevice.Laser.Present("ABCDEF");

			Assert.Equal(new[] { "ABC", "ABCDE", "ABCDE", "AB" }, this.pScans);
			// The size changes reach the device without any IDLE status, which ScanCancel would
			// raise.
			Assert.DoesNotContain(STATES.IDLE, states);
		}

		[Fact]
		public void InTheDesignerKeepsTheFlagAndOpensNoDevice()
		{
			// A site whose DesignMode is true makes the component act as it does in the designer.
			this.pBarcode2.Site = new DesignSite();

			this.pBarcode2.EnableScanner = true;

			Assert.True(this.pBarcode2.EnableScanner);
			Assert.Null(this.pBarcode2.GetBarcode2());
		}

		[Fact]
		public void ScanSettingsReachTheDeviceAndDefaultTypesLeaveIt()
		{
			ScanParams scan = this.pBarcode2.Config.ScanParameters;
			scan.BeepFrequency = 3000;
			scan.BeepTime = 50;
			scan.LedTime = 500;
			scan.WaveFile = "beep.wav";
			scan.ScanType = SCANTYPES.Background;

			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.Scanner device = this.pBarcode2.GetBarcode2().Config.Scanner;

			Assert.Equal(3000u, device.DecodeBeepFrequency);
			Assert.Equal(50u, device.DecodeBeepTime);
			Assert.Equal(500u, device.DecodeLedTime);
			Assert.Equal("beep.wav", device.DecodeWaveFile);
			Assert.Equal(Symbol.Barcode2.SCANTYPES.Background, device.ScanType);
			// CodeIdType was left at Default, so the device keeps its zero value, None.
			Assert.Equal(Symbol.Barcode2.CodeIdTypes.None, device.CodeIdType);
		}

		[Fact]
		public void DecodersEnabledAreSwitchedOnWithTheirSettingsDisabledOffAndDefaultLeft()
		{
			DecoderParams decoders = this.pBarcode2.Config.DecoderParameters;
			decoders.I2OF5 = DisabledEnabled.Enabled;
			decoders.I2OF5Params.Redundancy = true;
			decoders.I2OF5Params.VerifyCheckDigit = Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.OPCC;
			decoders.MSI = DisabledEnabled.Enabled;
			decoders.MSIParams.CheckDigitCount = CheckDigitCounts.Two;
			decoders.CODE39 = DisabledEnabled.Disabled;
			decoders.CODE39Params.FullAscii = true;

			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.Decoders device = this.pBarcode2.GetBarcode2().Config.Decoders;

			Assert.True(device.I2OF5.Enabled);
			Assert.True(device.I2OF5.Redundancy);
			Assert.Equal(Symbol.Barcode2.I2OF5.CheckDigitSchemes.OPCC, device.I2OF5.VerifyCheckDigit);
			Assert.True(device.MSI.Enabled);
			Assert.Equal(Symbol.Barcode2.CheckDigitCounts.Two, device.MSI.CheckDigits);
			Assert.Equal(Symbol.Barcode2.CheckDigitSchemes.Mod10_10, device.MSI.CheckDigitScheme);
			Assert.False(device.CODE39.Enabled);
			// CODE39 is Disabled, so its FullAscii true is not copied.
			Assert.False(device.CODE39.FullAscii);
			Assert.True(device.UPCA.Enabled);
			Assert.False(device.CODABAR.Enabled);
		}

		[Fact]
		public void ReaderSettingsAreWrittenForTheReaderTypeTheDeviceReports()
		{
			LaserSpecific laser = this.pBarcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific;
			laser.BeamTimer = 2000;
			laser.BeamWidth = BEAM_WIDTH.WIDE;
			laser.KlasseEinsEnable = DisabledEnabled.Enabled;
			ImagerSpecific imager = this.pBarcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific;
			imager.FocusMode = FOCUS_MODE.FOCUS_MODE_AUTO;
			imager.VFPosition.Left = 10;
			imager.VFPosition.Top = 20;
			imager.VFPosition.Right = 30;

			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.LaserSpecific onLaser = this.pBarcode2.GetBarcode2().Config.Reader.ReaderSpecific.LaserSpecific;

			Assert.Equal(2000u, onLaser.BeamTimer);
			Assert.Equal(Symbol.Barcode2.BEAM_WIDTH.WIDE, onLaser.BeamWidth);
			Assert.True(onLaser.KlasseEinsEnable);
			Assert.Equal(0u, onLaser.AimDuration);
			Assert.Equal(Symbol.Barcode2.AIM_TYPE.AIM_TYPE_TRIGGER, onLaser.AimType);
			Assert.False(onLaser.ControlScanLed);

			this.pBarcode2.EnableScanner = false;
			this.pBarcode2.DeviceType = DEVICETYPES.IMAGER;
			// Switching on with IMAGER opens ScannerDevice.Imager, whose READER_TYPE_IMAGER
			// selects the imager settings.
			this.pBarcode2.EnableScanner = true;
			Symbol.Barcode2.ImagerSpecific onImager = this.pBarcode2.GetBarcode2().Config.Reader.ReaderSpecific.ImagerSpecific;

			Assert.Equal(Symbol.Barcode2.FOCUS_MODE.FOCUS_MODE_AUTO, onImager.FocusMode);
			Assert.Equal(0, onImager.VFPosition.Left);

			this.pBarcode2.EnableScanner = false;
			imager.VFPosition.Bottom = 40;
			this.pBarcode2.EnableScanner = true;
			onImager = this.pBarcode2.GetBarcode2().Config.Reader.ReaderSpecific.ImagerSpecific;

			Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { onImager.VFPosition.Left, onImager.VFPosition.Top, onImager.VFPosition.Right, onImager.VFPosition.Bottom });
		}

		[Fact]
		public void AnUndefinedDeviceTypeThrowsCarryingTheValue()
		{
			// 7 is outside DEVICETYPES, so the Barcode2 constructor's Enum.IsDefined check fails
			// and throws with 7 as its debug value.
			this.pBarcode2.DeviceType = (DEVICETYPES)7;

			DebugModeUnsupportedEnumValue error = Assert.Throws<DebugModeUnsupportedEnumValue>(delegate { this.pBarcode2.EnableScanner = true; });

			Assert.Equal(7, error.DebugInfo);
		}

		private class DesignSite : ISite
		{
			public IComponent Component { get { return null; } }
			public IContainer Container { get { return null; } }
			/// <summary>
			/// DesignMode true is what the designer test needs; GetService supplies no services.
			/// </summary>
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) { return null; }
		}
	}
}
