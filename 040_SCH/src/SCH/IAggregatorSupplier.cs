/*
 * Exposes an aggregator supplier record over late-bound COM dispatch as paired getters and setters
 * for its GUID, name, description and active flag, with each call bound by its DispId rather than
 * by name.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAggregatorSupplier
    {
        [DispId(513640)]
        string GetGUID();

        [DispId(513641)]
        string GetName();

        [DispId(513642)]
        string GetDescription();

        [DispId(513643)]
        bool GetIsActive();

        [DispId(513644)]
        void SetGUID(string argValue);

        [DispId(513645)]
        void SetName(string argValue);

        [DispId(513646)]
        void SetDescription(string argValue);

        [DispId(513647)]
        void SetIsActive(bool argValue);
    }
}
