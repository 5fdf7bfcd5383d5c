/*
 * Lets a document render onto a graphic canvas. The canvas goes across as a VARIANT because of
 * MarshalAs Struct, and the print kind and what to print go across as ints.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using DXP;

    
    [
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface ISch_DrawableDocument
	{
		// Methods & Properties

		[DispId(0x7ACD2)]
		void RedrawTo([In, MarshalAs(UnmanagedType.Struct)] object argGraphicCanvas, int argPrintKind, int argPrintWhat);
	}

}
