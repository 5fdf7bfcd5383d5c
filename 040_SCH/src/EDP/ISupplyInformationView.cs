/*
 * Late-bound COM contract for a view that is either reset with status text or set from untyped
 * vault, item, revision and aspect summary objects.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISupplyInformationView
	{
		[DispId(513769)]
		void ResetState(string argStatusText);

		[DispId(513770)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void SetState(object argVault, object argItem, object argRevision, object argAspectSummary);
	}
}
