/*
 * Extends the shared document item members with a label string that has its own getter and setter.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DatumFeatureItem : IDraftsman_DocumentItem
{
	[DispId(527137)]
	string GetState_Label();

	[DispId(527236)]
	void SetState_Label(string argValue);
}
