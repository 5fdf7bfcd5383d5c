/*
 * Release notification for a project. The project, snapshot project, vault, item and item revision
 * come back as untyped objects through hidden getters. The mode, stage and output folder come back
 * as plain values. AllowRelease and Parameters each have a getter and a setter, which makes them
 * the only values here that a receiver can write back.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForProjectReleaseNotification
    {
		[DispId(3204)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetProject();
		[DispId(3205)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSnapshotProject();
		[DispId(3206)]
		int GetMode();
		[DispId(3207)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetVault();
		[DispId(3208)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItem();
		[DispId(3209)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemRevision();
		[DispId(3210)]
		string GetOutputFolder();
		[DispId(3211)]
		bool GetAllowRelease();
		[DispId(3212)]
		void SetAllowRelease(bool argValue);
		[DispId(3213)]
		string GetParameters();
		[DispId(3214)]
		void SetParameters(string argValue);
		[DispId(3215)]
		int GetStage();
    }
}
