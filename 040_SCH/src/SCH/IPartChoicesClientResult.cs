/*
 * Declares a success flag and an error message, named like IPartCatalog2Result but bound to
 * different DispIds.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoicesClientResult
    {
        [DispId(526449)]
        string GetErrorMessage();

        [DispId(526443)]
        bool GetIsSuccess();
    }
}
