using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Used by DM server for holding a one to many variants relationship. Eg. board to PCB document.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LiveHandleContainer
	{
		/// <summary>
		/// Because of DM server wrapping in instance/variation problem at board level only, it is necessary to expose this here.
		/// </summary>
		[DispId(510179)]
		uint GetHandle();
	}
}
