/*
 * Late-bound interface for a text primitive with a string and a height, each exposed as a getter
 * and setter pair.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Text : ICMP_Primitive, ICMP_PCBObject, ICMP_Object
    {
        [DispId(526969)] string GetStr();
        [DispId(526940)] void SetStr(string argValue);
        [DispId(527006)] double GetHeight();
        [DispId(526971)] void SetHeight(double argValue);
    }
}
