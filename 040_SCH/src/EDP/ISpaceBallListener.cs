/*
 * Callback contract called by DispId. Sensor input arrives as two ISpaceBallVector values and a
 * float, keys arrive as int codes on down and up, and Activate and Deactivate carry no data.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISpaceBallListener
	{
		[DispId(514754)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void DoSensorInput(ISpaceBallVector argTranslation, ISpaceBallVector argxis, float argngle);

		[DispId(514755)]
		void DoKeyDown(int argKeyCode);

		[DispId(514756)]
		void DoKeyUp(int argKeyCode);

		[DispId(514757)]
		void Activate();

		[DispId(514758)]
		void Deactivate();
	}
}
