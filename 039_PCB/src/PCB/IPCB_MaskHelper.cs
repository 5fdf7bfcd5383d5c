using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Helper interface for SMask.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_MaskHelper
	{
		/// <summary>
		/// Helper function to generate a top or bottom mask polygon from a signal layer polygon. The Int argument ArgMaskExpansion is in coordSys_Mils and is a +'ve number.
		/// </summary>
		[DispId(507105)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GenerateMaskPolygon(object argSignalLayerPolygon, int argMaskExpansion, out IPCB_GeometricPolygon argMaskPolygon);
	}
}
