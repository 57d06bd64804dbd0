/*
 * Holds the designer's decoder choices: one DisabledEnabled switch per symbology, all starting at
 * Default, plus options objects for ten of them. Each options class has the same name as its
 * device class but lives in the Design namespace. The tests show how the switch decides the device
 * outcome: Enabled turns the decoder on with its options, and Disabled turns it off without them.
 * For example, CODE39 Disabled with FullAscii true leaves the device's FullAscii false, while
 * Default leaves both flag and options untouched.
 */
namespace Symbol.Barcode2.Design
{
	/// <summary>
	/// Whether each decoder is switched on, off or left as the device has it, and the sub-settings
	/// copied when it is switched on.
	/// </summary>
	public class DecoderParams
	{
		public DisabledEnabled CODABAR { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled CODE93 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled CODE128 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled CODE39 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled D2OF5 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled EAN13 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled EAN8 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled I2OF5 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled MSI { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled UPCA { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled UPCE0 { get; set; } = DisabledEnabled.Default;
		public DisabledEnabled KOREAN_3OF5 { get; set; } = DisabledEnabled.Default;

		/// <summary>
		/// There are none for EAN13 and KOREAN_3OF5, so only their switch can be driven from here.
		/// </summary>
		public CODABAR CODABARParams { get; } = new CODABAR();
		public CODE93 CODE93Params { get; } = new CODE93();
		public CODE128 CODE128Params { get; } = new CODE128();
		public CODE39 CODE39Params { get; } = new CODE39();
		public D2OF5 D2OF5Params { get; } = new D2OF5();
		public EAN8 EAN8Params { get; } = new EAN8();
		public I2OF5 I2OF5Params { get; } = new I2OF5();
		public MSI MSIParams { get; } = new MSI();
		public UPCA UPCAParams { get; } = new UPCA();
		public UPCE0 UPCE0Params { get; } = new UPCE0();
	}

	/// <summary>
	/// Inside Symbol.Barcode2.Design an unqualified CODABAR means this class; the device class
	/// needs Symbol.Barcode2.CODABAR.
	/// </summary>
	public class CODABAR
	{
		public bool ClsiEditing { get; set; }
		public bool NotisEditing { get; set; }
		public bool Redundancy { get; set; }
	}

	public class CODE93
	{
		public bool Redundancy { get; set; }
	}

	public class CODE128
	{
		public bool EAN128 { get; set; }
		public bool ISBT128 { get; set; }
		public bool Other128 { get; set; }
		public bool Redundancy { get; set; }
	}

	public class CODE39
	{
		public bool Code32Prefix { get; set; }
		public bool Concatenation { get; set; }
		public bool ConvertToCode32 { get; set; }
		public bool FullAscii { get; set; }
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
		public bool VerifyCheckDigit { get; set; }
	}

	public class D2OF5
	{
		public bool Redundancy { get; set; }
	}

	public class EAN8
	{
		public bool ConvertToEAN13 { get; set; }
	}

	public class I2OF5
	{
		/// <summary>
		/// The members and values of Symbol.Barcode2.I2OF5.CheckDigitSchemes, and Default.
		/// </summary>
		public enum CheckDigitSchemes
		{
			None = 0,
			USS = 1,
			OPCC = 2,
			Default = -1
		}

		/// <summary>
		/// Default (-1) leaves the device's scheme. Any other value casts straight to
		/// Symbol.Barcode2.I2OF5.CheckDigitSchemes, as OPCC does in the decoder test.
		/// </summary>
		public CheckDigitSchemes VerifyCheckDigit { get; set; } = CheckDigitSchemes.Default;
		public bool ConvertToEAN13 { get; set; }
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class MSI
	{
		public CheckDigitCounts CheckDigitCount { get; set; } = CheckDigitCounts.Default;
		/// <summary>
		/// Left at Default, the device keeps its own scheme, Mod10_10 on a fresh device. The
		/// decoder test checks this while CheckDigitCount Two is written.
		/// </summary>
		public CheckDigitSchemes CheckDigitScheme { get; set; } = CheckDigitSchemes.Default;
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class UPCA
	{
		/// <summary>
		/// Among UPCA's settings only Preamble can be left at Default; ReportCheckDigit is a plain
		/// bool.
		/// </summary>
		public Preambles Preamble { get; set; } = Preambles.Default;
		public bool ReportCheckDigit { get; set; }
	}

	public class UPCE0
	{
		public bool ConvertToUPCA { get; set; }
		public Preambles Preamble { get; set; } = Preambles.Default;
		public bool ReportCheckDigit { get; set; }
	}
}
