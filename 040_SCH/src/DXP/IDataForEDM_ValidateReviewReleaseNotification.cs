/*
 * Declares a dispatch-only COM contract holding a boolean result and an error message that a
 * receiver can both read and overwrite.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_ValidateReviewReleaseNotification
{
    [DispId(5060)]
    bool GetResult();

    [DispId(5061)]
    string GetErrorMsg();

    [DispId(5062)]
    void SetResult(bool argValue);

    [DispId(5063)]
    void SetErrorMsg(string argValue);

    /// <summary>
    /// This returns a bare int, and the meaning of each value is not declared in this contract.
    /// </summary>
    [DispId(5149)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetReleaseMode();
}
}
