/*
 * Holds the designer's reader settings for both kinds of reader at once. The reader test shows
 * that only the set matching the opened device's ReaderType is written: laser settings on a laser,
 * imager settings on an imager. Numbers are int rather than the device's uint so that -1 fits, and
 * device bools become DisabledEnabled.
 */
namespace Symbol.Barcode2.Design
{
	/// <summary>
	/// Reader settings. -1, DEFAULT and Default leave the device's value as it is.
	/// </summary>
	public class ReaderParams
	{
		public ReaderSpecific ReaderSpecific { get; } = new ReaderSpecific();
	}

	public class ReaderSpecific
	{
		public LaserSpecific LaserSpecific { get; } = new LaserSpecific();

		public ImagerSpecific ImagerSpecific { get; } = new ImagerSpecific();
	}

	public class LaserSpecific
	{
		public AIM_TYPE AimType { get; set; } = AIM_TYPE.AIM_TYPE_DEFAULT;
		/// <summary>
		/// A set value such as BeamTimer 2000 arrives as 2000u, while AimDuration left at -1 stays
		/// 0 on a fresh device.
		/// </summary>
		public int AimDuration { get; set; } = -1;
		public AIM_MODE AimMode { get; set; } = AIM_MODE.AIM_MODE_DEFAULT;
		public BEAM_WIDTH BeamWidth { get; set; } = BEAM_WIDTH.DEFAULT;
		public RASTER_MODE RasterMode { get; set; } = RASTER_MODE.RASTER_MODE_DEFAULT;
		public int BeamTimer { get; set; } = -1;
		public DisabledEnabled ControlScanLed { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled ScanLedLogicLevel { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled KlasseEinsEnable { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled BidirRedundancy { get; set; } = DisabledEnabled.Default;
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; } = LINEAR_SECURITY_LEVEL.SECURITY_DEFAULT;
		public int PointerTimer { get; set; } = -1;
		public int RasterHeight { get; set; } = -1;
		public DBP_MODE DBPMode { get; set; } = DBP_MODE.DBP_DEFAULT;
	}

	/// <summary>
	/// Written only when the opened device reports READER_TYPE_IMAGER. In the reader test,
	/// FocusMode reaches the device only after DeviceType is switched to IMAGER.
	/// </summary>
	public class ImagerSpecific
	{
		public AIM_TYPE AimType { get; set; } = AIM_TYPE.AIM_TYPE_DEFAULT;
		public int AimDuration { get; set; } = -1;
		public AIM_MODE AimMode { get; set; } = AIM_MODE.AIM_MODE_DEFAULT;
		public int BeamTimer { get; set; } = -1;
		public int PointerTimer { get; set; } = -1;
		public int ImageCaptureTimeout { get; set; } = -1;
		public int ImageCompressionTimeout { get; set; } = -1;
		public LINEAR_SECURITY_LEVEL LinearSecurityLevel { get; set; } = LINEAR_SECURITY_LEVEL.SECURITY_DEFAULT;
		public FOCUS_MODE FocusMode { get; set; } = FOCUS_MODE.FOCUS_MODE_DEFAULT;
		public FOCUS_POSITION FocusPosition { get; set; } = FOCUS_POSITION.FOCUS_POSITION_DEFAULT;
		public DisabledEnabled PoorQuality1DMode { get; set; } = DisabledEnabled.Default;
		public PICKLIST_MODE PicklistMode { get; set; } = PICKLIST_MODE.PICKLIST_DEFAULT;
		public DPM_MODE DPMMode { get; set; } = DPM_MODE.DPM_MODE_DEFAULT;
		public ILLUMINATION_MODE IlluminationMode { get; set; } = ILLUMINATION_MODE.ILLUMINATION_DEFAULT;
		/// <summary>
		/// Copied to the device only when all four edges are nonzero.
		/// </summary>
		public VFPosition VFPosition { get; } = new VFPosition();
		public VIEWFINDER_MODE VFMode { get; set; } = VIEWFINDER_MODE.VIEWFINDER_MODE_DEFAULT;
		public VIEWFINDER_FEEDBACK VFFeedback { get; set; } = VIEWFINDER_FEEDBACK.VIEWFINDER_FEEDBACK_DEFAULT;
		public int VFFeedbackTime { get; set; } = -1;
		public INVERSE1D_MODE Inverse1DMode { get; set; } = INVERSE1D_MODE.INVERSE_DEFAULT;
	}

	public class VFPosition
	{
		/// <summary>
		/// With Left 10, Top 20, Right 30 and Bottom 0, the device's rectangle stays all zero.
		/// Setting Bottom to 40 lets all four through on the next switch-on.
		/// </summary>
		public int Left, Top, Right, Bottom;
	}
}
