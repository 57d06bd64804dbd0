/*
 * Models the device's decoder table. Decoders creates one object per symbology, and each is a
 * Decoder whose Enabled flag starts true or false as its constructor passes to the base. Each also
 * carries that symbology's own options, which start false or at the zero enum member. All
 * constructors are internal, so only this assembly builds these objects, and settings from the
 * designer's DecoderParams are applied onto them.
 */
namespace Symbol.Barcode2
{
	/// <summary>
	/// One object per decoder. The common symbologies start enabled, the others disabled.
	/// </summary>
	public class Decoders
	{
		/// <summary>
		/// Six start enabled (CODE128, CODE39, EAN13, EAN8, UPCA, UPCE0) and six disabled. The
		/// decoder test relies on UPCA staying on and CODABAR off when both are left at Default.
		/// </summary>
		public CODABAR CODABAR { get; } = new CODABAR();
		public CODE93 CODE93 { get; } = new CODE93();
		public CODE128 CODE128 { get; } = new CODE128();
		public CODE39 CODE39 { get; } = new CODE39();
		public D2OF5 D2OF5 { get; } = new D2OF5();
		public EAN13 EAN13 { get; } = new EAN13();
		public EAN8 EAN8 { get; } = new EAN8();
		public I2OF5 I2OF5 { get; } = new I2OF5();
		public MSI MSI { get; } = new MSI();
		public UPCA UPCA { get; } = new UPCA();
		public UPCE0 UPCE0 { get; } = new UPCE0();
		public KOREAN_3OF5 KOREAN_3OF5 { get; } = new KOREAN_3OF5();
	}

	public class Decoder
	{
		internal Decoder(bool enabled)
		{
			this.Enabled = enabled;
		}

		public bool Enabled { get; set; }
	}

	public class CODABAR : Decoder
	{
		internal CODABAR() : base(false) {}
		public bool ClsiEditing { get; set; }
		public bool NotisEditing { get; set; }
		public bool Redundancy { get; set; }
	}

	public class CODE93 : Decoder
	{
		internal CODE93() : base(false) {}
		public bool Redundancy { get; set; }
	}

	public class CODE128 : Decoder
	{
		internal CODE128() : base(true) {}
		public bool EAN128 { get; set; }
		public bool ISBT128 { get; set; }
		public bool Other128 { get; set; }
		public bool Redundancy { get; set; }
	}

	public class CODE39 : Decoder
	{
		internal CODE39() : base(true) {}
		public bool Code32Prefix { get; set; }
		public bool Concatenation { get; set; }
		public bool ConvertToCode32 { get; set; }
		public bool FullAscii { get; set; }
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
		public bool VerifyCheckDigit { get; set; }
	}

	public class D2OF5 : Decoder
	{
		internal D2OF5() : base(false) {}
		public bool Redundancy { get; set; }
	}

	public class EAN13 : Decoder
	{
		/// <summary>
		/// EAN13 adds no options, and DecoderParams has no EAN13Params to copy.
		/// </summary>
		internal EAN13() : base(true) {}
	}

	public class EAN8 : Decoder
	{
		internal EAN8() : base(true) {}
		public bool ConvertToEAN13 { get; set; }
	}

	public class I2OF5 : Decoder
	{
		/// <summary>
		/// Nested, so inside I2OF5 the name CheckDigitSchemes means this enum, while MSI's
		/// CheckDigitScheme uses the namespace-level CheckDigitSchemes. The two are not
		/// interchangeable.
		/// </summary>
		public enum CheckDigitSchemes
		{
			None = 0,
			USS = 1,
			OPCC = 2
		}

		internal I2OF5() : base(false) {}
		public CheckDigitSchemes VerifyCheckDigit { get; set; }
		public bool ConvertToEAN13 { get; set; }
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class MSI : Decoder
	{
		internal MSI() : base(false) {}
		/// <summary>
		/// Named CheckDigits here but CheckDigitCount on the designer's MSI; its zero default is
		/// One.
		/// </summary>
		public CheckDigitCounts CheckDigits { get; set; }
		public CheckDigitSchemes CheckDigitScheme { get; set; }
		public bool Redundancy { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class UPCA : Decoder
	{
		internal UPCA() : base(true) {}
		public Preambles Preamble { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class UPCE0 : Decoder
	{
		internal UPCE0() : base(true) {}
		public bool ConvertToUPCA { get; set; }
		public Preambles Preamble { get; set; }
		public bool ReportCheckDigit { get; set; }
	}

	public class KOREAN_3OF5 : Decoder
	{
		internal KOREAN_3OF5() : base(false) {}
		public bool Redundancy { get; set; }
	}
}
