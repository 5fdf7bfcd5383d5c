/*
 * Parameterless callback contract whose only member is Invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIdleHandler
    {
        [DispId(5414)] void Invoke();
    }
}
