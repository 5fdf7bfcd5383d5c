/*
 * Late-bound COM contract for adding and removing a listener. Both members are hidden and take the
 * listener as object, so nothing here checks its type.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISpaceBall
	{
		[DispId(514761)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void RemoveListener(object argListener);

		[DispId(514762)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void AddListener(object argListener);
	}
}
