/*
 * Describes a design-model instance as an extension of IDMObject. Its part, sheet symbol and ports
 * come back as untyped objects, while the port count, designator and instance type are plain
 * values.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IInstance : IDMObject
{
    [DispId(500734)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Part();
    [DispId(500735)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_SheetSymbol();
    /// <summary>
    /// Ports are fetched one at a time by argIndex, and DM_PortCount gives the count to iterate
    /// against.
    /// </summary>
    [DispId(500736)]
    [EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_Ports(
		[In] int argIndex);
    [DispId(500737)]
    int DM_PortCount();
    [DispId(500738)]
    string DM_Designator();
    [DispId(500739)]
    string DM_InstanceType();
}
