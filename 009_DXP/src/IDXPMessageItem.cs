/*
 * Read-only view of one message entry, with each getter returning one field by DispId over
 * IDispatch. Calls are matched by those numbers, so they must equal the host's dispatch ids or a
 * call reaches the wrong member.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPMessageItem
    {
		[DispId(424)]
		string GetMsgClass();
		[DispId(425)]
		string GetText();
		[DispId(426)]
		string GetSource();
		[DispId(427)]
		string GetDocument();
		/// <summary>
		/// The timestamp comes back as a double rather than a DateTime, so any conversion is left
		/// to the caller.
		/// </summary>
		[DispId(428)]
		double GetMsgDateTime();
		[DispId(429)]
		int GetImageIndex();
		[DispId(430)]
		string GetUserId();
		[DispId(431)]
		string GetCallBackProcess();
		[DispId(432)]
		string GetCallBackParameters();
		[DispId(433)]
		string GetCallBackProcess2();
		[DispId(434)]
		string GetCallBackParameters2();
		[DispId(435)]
		string GetHelpFileName();
		[DispId(436)]
		string GetHelpFileID();
		[DispId(437)]
		int GetMsgIndex();
		[DispId(438)]
		int GetMsgColor();

		[DispId(2533)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDetails();
	}
}
