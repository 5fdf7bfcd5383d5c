/*
 * Reports whether a local comparison is done and succeeded, gives its error text, and lets the
 * caller terminate it.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPLocalComparisonResult
{
    [DispId(6132)]
    bool GetIsDone();

    [DispId(6128)]
    bool GetIsSuccess();

    [DispId(6129)]
    string GetErrorMessage();

    [DispId(6131)]
    void Terminate();
}
