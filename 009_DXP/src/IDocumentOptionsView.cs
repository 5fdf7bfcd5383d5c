/*
 * Options page contract extending IExternalForm. It is initialized with a document path and has
 * Enter and Leave hooks, a CanClose check and Save. A default reset sits alongside
 * SupportsDefaults, and control state is read and written as strings keyed by an ID.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDocumentOptionsView : IExternalForm
    {
		[DispId(568)]
		void  Initialize(string argDocumentPath);
		[DispId(569)]
		bool CanClose();
		[DispId(570)]
		void  Save();
		[DispId(571)]
		void  SetState_Default();
		[DispId(572)]
		bool SupportsDefaults();
		[DispId(573)]
		void  Enter();
		[DispId(574)]
		void  Leave();
		[DispId(575)]
		void  SetControlState(string argId, string argValue);
		[DispId(576)]
		string GetControlState(string argId);
    }
}
