/*
 * Extends the catalog result with a completion query and a cancel call, each bound by its own
 * DispId.
 */
using System;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2AsyncResult : IPartCatalog2Result
    {
        [DispId(513750)]
        bool GetIsCompleted();

        [DispId(513751)]
        void CancelCallback();
    }
}
