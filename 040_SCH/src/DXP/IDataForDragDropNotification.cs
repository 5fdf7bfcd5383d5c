/*
 * Declares a dispatch-only COM contract with a single member that returns the dragged object.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForDragDropNotification
{
    /// <summary>
    /// The return type is object, so the caller has to cast the result to the type it expects.
    /// </summary>
    [DispId(739)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDragDropObject();
}
}
