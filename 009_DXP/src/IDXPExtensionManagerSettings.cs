/*
 * Holds the extension manager's settings over late-bound dispatch: an integer check frequency that
 * is read and written through a getter and setter pair, plus Load and Save, neither of which takes
 * arguments.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IDXPExtensionManagerSettings
	{
		[DispId(2550)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_CheckFrequency();
		[DispId(2551)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_CheckFrequency(int argValue);

		[DispId(2552)]
		void Load();
		[DispId(2553)]
		void Save();
    }
}
