/*
 * Adds a source stack name to a layer stack legend item; it has no setter, so it can only be read.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_LayerStackLegend : IDraftsman_DocumentItem
{
	[DispId(527183)]
	string GetState_SourceStackName();
}
