/*
 * Lets the designer say "leave the device as it is" for every device setting. DisabledEnabled
 * replaces device bools, and each other enum repeats a Symbol.Barcode2 enum with one extra member
 * of value -1.
 */
namespace Symbol.Barcode2.Design
{
	/// <summary>
	/// Default leaves the device's setting as it is.
	/// </summary>
	public enum DisabledEnabled
	{
		/// <summary>
		/// Disabled and Enabled carry over as false and true; KlasseEinsEnable set to Enabled
		/// reaches the device as true in the reader test.
		/// </summary>
		Disabled = 0,
		Enabled = 1,
		/// <summary>
		/// -1 lies below every device value, all of which start at 0, so it never matches a real
		/// choice. It has no device counterpart, so it has to be checked for before any cast.
		/// </summary>
		Default = -1
	}

	// Each enum below has the members and values of its Symbol.Barcode2 namesake, so a cast
	// carries the choice over, plus a DEFAULT member that leaves the device's setting as it is.

	public enum SCANTYPES
	{
		Foreground = 0,
		Background = 1,
		Default = -1
	}

	public enum CodeIdTypes
	{
		None = 0,
		Aim = 1,
		Default = -1
	}

	public enum CheckDigitCounts
	{
		One = 0,
		Two = 1,
		Default = -1
	}

	/// <summary>
	/// Namespace-level and used by MSI; I2OF5's None/USS/OPCC schemes are a separate enum nested in
	/// its class.
	/// </summary>
	public enum CheckDigitSchemes
	{
		Mod10_10 = 0,
		Mod11_10 = 1,
		Default = -1
	}

	public enum Preambles
	{
		None = 0,
		SystemChar = 1,
		CountryAndSystemChars = 2,
		Default = -1
	}

	public enum AIM_TYPE
	{
		AIM_TYPE_TRIGGER = 0,
		AIM_TYPE_TIMED_HOLD = 1,
		AIM_TYPE_TIMED_RELEASE = 2,
		AIM_TYPE_DEFAULT = -1
	}

	public enum AIM_MODE
	{
		AIM_MODE_NONE = 0,
		AIM_MODE_DOT = 1,
		AIM_MODE_SLAB = 2,
		AIM_MODE_RETICLE = 3,
		AIM_MODE_DEFAULT = -1
	}

	public enum BEAM_WIDTH
	{
		NORMAL = 0,
		NARROW = 1,
		WIDE = 2,
		DEFAULT = -1
	}

	public enum RASTER_MODE
	{
		RASTER_MODE_NONE = 0,
		RASTER_MODE_OPEN_ALWAYS = 1,
		RASTER_MODE_SMART = 2,
		RASTER_MODE_DEFAULT = -1
	}

	public enum LINEAR_SECURITY_LEVEL
	{
		SECURITY_LOW = 0,
		SECURITY_MEDIUM = 1,
		SECURITY_HIGH = 2,
		SECURITY_DEFAULT = -1
	}

	public enum DBP_MODE
	{
		DBP_NORMAL = 0,
		DBP_COMPOSITE = 1,
		DBP_DEFAULT = -1
	}

	public enum FOCUS_MODE
	{
		FOCUS_MODE_FIXED = 0,
		FOCUS_MODE_AUTO = 1,
		FOCUS_MODE_DEFAULT = -1
	}

	public enum FOCUS_POSITION
	{
		FOCUS_POSITION_NEAR = 0,
		FOCUS_POSITION_FAR = 1,
		FOCUS_POSITION_DEFAULT = -1
	}

	public enum PICKLIST_MODE
	{
		PICKLIST_DISABLED = 0,
		PICKLIST_ENABLED = 1,
		PICKLIST_DEFAULT = -1
	}

	public enum DPM_MODE
	{
		DPM_MODE_DISABLED = 0,
		DPM_MODE_ENABLED = 1,
		DPM_MODE_DEFAULT = -1
	}

	public enum ILLUMINATION_MODE
	{
		ILLUMINATION_AUTO = 0,
		ILLUMINATION_ALWAYS_OFF = 1,
		ILLUMINATION_ALWAYS_ON = 2,
		ILLUMINATION_DEFAULT = -1
	}

	public enum VIEWFINDER_MODE
	{
		VIEWFINDER_MODE_DISABLED = 0,
		VIEWFINDER_MODE_ENABLED = 1,
		VIEWFINDER_MODE_DEFAULT = -1
	}

	public enum VIEWFINDER_FEEDBACK
	{
		VIEWFINDER_FEEDBACK_DISABLED = 0,
		VIEWFINDER_FEEDBACK_ENABLED = 1,
		VIEWFINDER_FEEDBACK_DEFAULT = -1
	}

	/// <summary>
	/// INVERSE_AUTO (2) is a third real choice, so this cannot be a DisabledEnabled pair.
	/// </summary>
	public enum INVERSE1D_MODE
	{
		INVERSE_DISABLE = 0,
		INVERSE_ENABLE = 1,
		INVERSE_AUTO = 2,
		INVERSE_DEFAULT = -1
	}
}
