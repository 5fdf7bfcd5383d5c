/*
 * Login notification data: the user name, session ID and host come back as strings, while CanLogin
 * and DenyReason each have both a getter and a setter, so a receiver can change them.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForEDM_UserLoggedInNotification
    {
		[DispId(3223)]
		bool GetCanLogin();
		[DispId(3224)]
		string GetDenyReason();
		[DispId(3225)]
		string GetUserName();
		[DispId(3226)]
		string GetSessionID();
		[DispId(3227)]
		void SetCanLogin(bool argData);
		[DispId(3228)]
		void SetDenyReason(string argData);
		[DispId(3363)]
		string GetHost();
	}
}
