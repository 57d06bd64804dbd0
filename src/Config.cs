/*
 * Holds the settings of one opened scanner as the device side sees them: read-buffer size, beep
 * and LED feedback, one object per decoder, and the reader type with its laser and imager
 * settings. Barcode2's constructor builds it from the ReaderType of the device it has just opened,
 * so that type is fixed for the object's life. Every other value starts at the initialisers shown
 * or at the C# zero default. The tests check that settings made on the designer component land
 * here.
 */
namespace Symbol.Barcode2
{
	/// <summary>
	/// The settings of an open scanner, starting at the scanner's own defaults.
	/// </summary>
	public class Config
	{
		/// <summary>
		/// Internal, so only this assembly creates a Config; Barcode2 passes pDevice.ReaderType.
		/// </summary>
		internal Config(READER_TYPES readerType)
		{
			this.Reader = new Reader(readerType);
		}

		/// <summary>
		/// Size of the buffer handed to each Scan.
		/// </summary>
		public uint ScanDataSize { get; set; }

		public Scanner Scanner { get; } = new Scanner();

		public Decoders Decoders { get; } = new Decoders();

		public Reader Reader { get; }
	}

	public class Scanner
	{
		/// <summary>
		/// ScanParams copies these starting values when it is built, so an untouched designer
		/// writes the same beep, LED and wave-file values back.
		/// </summary>
		public uint DecodeBeepFrequency { get; set; } = 2500;
		public uint DecodeBeepTime { get; set; } = 200;
		public uint DecodeLedTime { get; set; } = 3000;
		public string DecodeWaveFile { get; set; } = "";
		public SCANTYPES ScanType { get; set; }
		public CodeIdTypes CodeIdType { get; set; }
	}

	public class Reader
	{
		internal Reader(READER_TYPES readerType)
		{
			this.ReaderType = readerType;
		}

		/// <summary>
		/// As reported by the opened scanner.
		/// </summary>
		public READER_TYPES ReaderType { get; }

		public ReaderSpecific ReaderSpecific { get; } = new ReaderSpecific();
	}

	public class ReaderSpecific
	{
		public LaserSpecific LaserSpecific { get; } = new LaserSpecific();

		public ImagerSpecific ImagerSpecific { get; } = new ImagerSpecific();
	}

	public class LaserSpecific
	{
		/// <summary>
		/// Left at zero, these read as the first member of each enum, 0 and false. The reader test
		/// checks this for AimDuration, AimType and ControlScanLed when the designer leaves them at
		/// default.
		/// </summary>
		public AIM_TYPE AimType { get; set; }
		public uint AimDuration { get; set; }
		public AIM_MODE AimMode { get; set; }
		public BEAM_WIDTH BeamWidth { get; set; }
		public RASTER_MODE RasterMode { get; set; }
		public uint BeamTimer { get; set; }
		public bool ControlScanLed { get; set; }
		public bool ScanLedLogicLevel { get; set; }
		public bool KlasseEinsEnable { get; set; }
		public bool BidirRedundancy { get; set; }
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; }
		public uint PointerTimer { get; set; }
		public uint RasterHeight { get; set; }
		public DBP_MODE DBPMode { get; set; }
	}

	public class ImagerSpecific
	{
		public AIM_TYPE AimType { get; set; }
		public uint AimDuration { get; set; }
		public AIM_MODE AimMode { get; set; }
		public uint BeamTimer { get; set; }
		public uint PointerTimer { get; set; }
		public uint ImageCaptureTimeout { get; set; }
		public uint ImageCompressionTimeout { get; set; }
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; }
		public FOCUS_MODE FocusMode { get; set; }
		public FOCUS_POSITION FocusPosition { get; set; }
		public bool PoorQuality1DMode { get; set; }
		public PICKLIST_MODE PicklistMode { get; set; }
		public DPM_MODE DPMMode { get; set; }
		public ILLUMINATION_MODE IlluminationMode { get; set; }
		public VFPosition VFPosition { get; } = new VFPosition();
		public VIEWFINDER_MODE VFMode { get; set; }
		public VIEWFINDER_FEEDBACK VFFeedback { get; set; }
		public uint VFFeedbackTime { get; set; }
		public INVERSE1D_MODE Inverse1DMode { get; set; }
	}

	/// <summary>
	/// The viewfinder rectangle.
	/// </summary>
	public class VFPosition
	{
		/// <summary>
		/// Public fields rather than properties; all four start at 0.
		/// </summary>
		public int Left, Top, Right, Bottom;
	}
}
