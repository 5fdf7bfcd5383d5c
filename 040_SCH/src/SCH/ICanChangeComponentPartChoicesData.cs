/*
 * Pairs a component GUID string with a flag saying whether that component's part choices can be
 * changed.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICanChangeComponentPartChoicesData
    {
        [DispId(526337)]
        string GetComponentGuid();

        [DispId(526342)]
        bool GetCanChangePartChoices();
    }
}
