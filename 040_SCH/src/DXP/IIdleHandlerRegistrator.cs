/*
 * Registers an idle handler as an untyped object. RemoveHandler takes no argument, so it cannot
 * name which handler to remove.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIdleHandlerRegistrator
    {
        [DispId(5415)][EditorBrowsable(EditorBrowsableState.Never)] void RegisterHandler(object argHandler);
        [DispId(5417)] void RemoveHandler();

    }

}
