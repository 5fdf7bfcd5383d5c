/*
 * Adds four string fields to a surface finish item: first requirement, second requirement,
 * manufacturing method and machining allowance. Each field is read and written through its own
 * getter and setter.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_SurfaceFinishItem : IDraftsman_DocumentItem
{
	[DispId(527217)]
	string GetState_FirstRequirement();

	[DispId(527251)]
	void SetState_FirstRequirement(string argValue);

	[DispId(527157)]
	string GetState_SecondRequirement();

	[DispId(527202)]
	void SetState_SecondRequirement(string argValue);

	[DispId(527148)]
	string GetState_ManufacturingMethod();

	[DispId(527220)]
	void SetState_ManufacturingMethod(string argValue);

	[DispId(527210)]
	string GetState_MachiningAllowance();

	[DispId(527194)]
	void SetState_MachiningAllowance(string argValue);
}
