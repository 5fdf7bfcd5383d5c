/*
 * Late-bound IDispatch interface for a property value, held as four string getter and setter
 * pairs: name, display text, value and metadata. Each call is matched to the host by its DispId,
 * not by its method name.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_PropertyValue
    {
        [DispId(526526)] string GetName();
        [DispId(526641)] void SetName(string argValue);
        [DispId(528146)] string GetDisplayText();
        [DispId(528147)] void SetDisplayText(string argValue);
        [DispId(526530)] string GetValue();
        [DispId(526643)] void SetValue(string argValue);
        [DispId(527282)] string GetMetadata();
        [DispId(527281)] void SetMetadata(string argValue);
    }
}
