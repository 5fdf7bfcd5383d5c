/*
 * Declares a dispatch-only COM contract for custom help sections: callers read the count, then
 * fetch each section's name and body by index.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDynamicHelpManager
{
    /// <summary>
    /// The name and body of one section are fetched with the same index.
    /// </summary>
    [DispId(300)]
    string GetCustomSectionName(int argIndex);

    [DispId(301)]
    string GetCustomSectionBody(int argIndex);

    [DispId(302)]
    int GetCustomSectionsCount();
}
}
