/*
 * Exposes the host's font table over IDispatch. Fonts are addressed by an int id: per-id getters
 * return rotation, size, style flags, save flag and name, and GetFontID looks up an id from a full
 * specification. GetFontSpec writes a specification back through ref arguments, and
 * Import_FromUser writes the chosen id back through its ref argument and reports success as a
 * bool.
 */
using System.Runtime.InteropServices;

namespace SCH
{
	// Dispatch Interface
	[
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface ISch_FontManager
	{
		// Methods & Properties
		[DispId(0x7AB0E)]
		int GetState_DefaultHorizontalSysFontId();

		[DispId(0x7AB0F)]
		int GetState_DefaultVerticalSysFontId();

		[DispId(0x7AB10)]
		int GetState_FontCount();

		[DispId(0x7AB11)]
		int GetState_Rotation(int argnId);

		[DispId(0x7AB12)]
		int GetState_Size(int argnId);

		[DispId(0x7AB13)]
		bool GetState_Italic(int argnId);

		[DispId(0x7AB14)]
		bool GetState_Bold(int argnId);

		[DispId(0x7AB15)]
		bool GetState_UnderLine(int argnId);

		[DispId(0x7AB16)]
		bool GetState_StrikeOut(int argnId);

		[DispId(0x7AB17)]
		bool GetState_SaveFlag(int argnId);

		[DispId(0x7AB18)]
		string GetState_FontName(int argnId);

		/// <summary>
		/// The arguments run size, rotation, underline, italic, bold, strikeout, name. GetFontSpec
		/// returns them in that same order after the id.
		/// </summary>
		[DispId(0x7AB1A)]
		int GetFontID(int argSize, int argRotation, bool argUnderline, bool argItalic, bool argBold, bool argStrikeOut, string argFontName);

		/// <summary>
		/// The host writes the specification back through the seven ref parameters. C# requires
		/// each to be assigned before the call even though the values come out of it.
		/// </summary>
		[DispId(0x7AB1B)]
		void GetFontSpec(int argFontID, ref int argSize, ref int argRotation, ref bool argUnderline, ref bool argItalic, ref bool argBold, ref bool argStrikeOut, ref string argFontName);

		[DispId(0x7AB1C)]
		int GetFontSize(int argFontID);
		[DispId(0x7AB1D)]
		bool IsFontVertical(int argFontID);
		/// <summary>
		/// argFontID is ref, so a caller reads the resulting id from the variable passed in, and
		/// the bool result is separate from it.
		/// </summary>
		[DispId(0x7AB1E)]
		bool Import_FromUser(ref int argFontID);
	}
}
