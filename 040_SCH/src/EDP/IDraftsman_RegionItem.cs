/*
 * Exposes a region's outline as read-only indexed points: read the count, then each point's X and
 * Y by index.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_RegionItem : IDraftsman_DocumentItem
{
	[DispId(527192)]
	int GetState_PointsCount();

	[DispId(527246)]
	double GetState_PointX(int argIndex);

	[DispId(527207)]
	double GetState_PointY(int argIndex);
}
