/*
 * Declares the same members as ISch_FontManager but does not inherit from it. Each member has its
 * own DispId here, so the same method name reaches a different dispatch id depending on which of
 * the two interfaces the object was cast to.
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
	public interface ISch_FontManager2
	{
		// Methods & Properties

		[DispId(0x7AB1F)]
		int GetState_DefaultHorizontalSysFontId();

		[DispId(0x7AB20)]
		int GetState_DefaultVerticalSysFontId();

		[DispId(0x7AB21)]
		int GetState_FontCount();

		[DispId(0x7AB22)]
		int GetState_Rotation(int argnId);

		[DispId(0x7AB23)]
		int GetState_Size(int argnId);

		[DispId(0x7AB24)]
		bool GetState_Italic(int argnId);

		[DispId(0x7AB25)]
		bool GetState_Bold(int argnId);

		[DispId(0x7AB26)]
		bool GetState_UnderLine(int argnId);

		[DispId(0x7AB27)]
		bool GetState_StrikeOut(int argnId);

		[DispId(0x7AB28)]
		bool GetState_SaveFlag(int argnId);

		[DispId(0x7AB29)]
		string GetState_FontName(int argnId);

		/// <summary>
		/// GetFontSpec below writes the same specification back in the same order, through ref
		/// parameters.
		/// </summary>
		[DispId(0x7AB2B)]
		int GetFontID(int argSize, int argRotation, bool argUnderline, bool argItalic, bool argBold, bool argStrikeOut, string argFontName);

		/// <summary>
		/// Every ref argument must be initialised before the call, because C# requires definite
		/// assignment for ref, even though the host fills them in.
		/// </summary>
		[DispId(0x7AB2C)]
		void GetFontSpec(int argFontID, ref int argSize, ref int argRotation, ref bool argUnderline, ref bool argItalic, ref bool argBold, ref bool argStrikeOut, ref string argFontName);

		[DispId(0x7AB2D)]
		int GetFontSize(int argFontID);

		[DispId(0x7AB2E)]
		bool IsFontVertical(int argFontID);

		/// <summary>
		/// The chosen font id comes back through argFontID, separate from the bool result.
		/// </summary>
		[DispId(0x7AB2F)]
		bool Import_FromUser(ref int argFontID);
	}

}
