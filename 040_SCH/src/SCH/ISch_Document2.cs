/*
 * Adds selection batching to a schematic document through three IDispatch members. It does not
 * extend ISch_Document, so the same COM object has to be cast to this interface separately.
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
	public interface ISch_Document2
	{
		// Methods & Properties

		[DispId(0x81FF3)]
		void BeginSelection();

		[DispId(0x81FF2)]
		void EndSelection();

		[DispId(0x81FF1)]
		void DeselectAll();
	}

}
