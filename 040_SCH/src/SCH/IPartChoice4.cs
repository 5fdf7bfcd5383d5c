/*
 * Declares a single int rank value with a getter and a setter under adjacent DispIds.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice4
    {
        [DispId(521045)]
        int GetRank();

        [DispId(521046)]
        void SetRank(int argValue);
    }
}
