/*
 * Declares the base catalog result: a read-only success flag and a read-only error message string.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2Result
    {
        [DispId(513636)]
        string GetErrorMessage();

        [DispId(513637)]
        bool GetIsSuccess();
    }
}
