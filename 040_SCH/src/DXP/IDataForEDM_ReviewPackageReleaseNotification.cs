/*
 * Declares a dispatch-only COM contract that reports a boolean outcome, two identifier strings and
 * an error message.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_ReviewPackageReleaseNotification
{
    /// <summary>
    /// Only getters are declared, so a receiver can read this outcome but cannot change it.
    /// </summary>
    [DispId(4970)]
    bool GetResult();

    [DispId(4971)]
    string GetManagedProjectGUID();

    [DispId(4972)]
    string GetReviewPackageRevisionGUID();

    [DispId(4973)]
    string GetErrorMsg();
}
}
