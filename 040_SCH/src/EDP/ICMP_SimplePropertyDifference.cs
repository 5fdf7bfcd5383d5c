/*
 * Late-bound interface for a property difference carrying old and new string values and old and
 * new metadata strings, each with a getter and setter. It builds on the property-difference and
 * difference interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_SimplePropertyDifference : ICMP_PropertyDifference, ICMP_Difference
    {
        [DispId(526497)] string GetOldValue();
        [DispId(526653)] void SetOldValue(string argValue);
        [DispId(526517)] string GetNewValue();
        [DispId(526650)] void SetNewValue(string argValue);
        [DispId(527279)] string GetOldMetadata();
        [DispId(527278)] void SetOldMetadata(string argValue);
        [DispId(527280)] string GetNewMetadata();
        [DispId(527283)] void SetNewMetadata(string argValue);
    }
}
