namespace Symbol.Barcode2
{
	using System;

	/// <summary>
	/// Exception occurs when an enum value is not supported.
	/// </summary>
	public class DebugModeUnsupportedEnumValue : DebugModeException
	{
		/// <summary>
		/// Internal, so only this assembly creates it; both arguments pass straight to the base.
		/// </summary>
		internal DebugModeUnsupportedEnumValue (string sMessage,int debugInfo ) : base( sMessage,debugInfo ) {}
	    }
}
