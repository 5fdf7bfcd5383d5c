/*
 * Describes a line item by its start and end points: each coordinate is read by its own getter,
 * but each endpoint is written as one X/Y pair.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_LineItem : IDraftsman_DocumentItem
{
	[DispId(527200)]
	double GetState_StartX();

	[DispId(527230)]
	double GetState_StartY();

	[DispId(527254)]
	void SetState_StartPoint(double argX, double argY);

	[DispId(527156)]
	double GetState_EndX();

	[DispId(527245)]
	double GetState_EndY();

	[DispId(527255)]
	void SetState_EndPoint(double argX, double argY);
}
