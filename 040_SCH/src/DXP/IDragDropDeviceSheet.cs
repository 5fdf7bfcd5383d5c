/*
 * Declares a dispatch-only COM contract that extends IDragDropObject with sheet parameters and
 * loaded and drawn flags that can be read and set.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropDeviceSheet : IDragDropObject
{
    [DispId(26)]
    string GetDeviceSheetParameters();

    [DispId(27)]
    bool GetDeviceSheetLoaded();

    [DispId(28)]
    bool GetDeviceSheetDrawn();

    /// <summary>
    /// This setter and SetDeviceSheetDrawn are the write sides of the two boolean getters above.
    /// </summary>
    [DispId(29)]
    void SetDeviceSheetLoaded(bool argValue);

    [DispId(30)]
    void SetDeviceSheetDrawn(bool argValue);
}
}
