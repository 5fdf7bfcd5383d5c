/*
 * Gives read access to one attribute as three strings, its GUID, name and value, each fetched by a
 * separate dispatch call.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEMDS_Attribute
    {
        [DispId(2928)]
        string GUID();

        [DispId(2929)]
        string Name();

        [DispId(2930)]
        string Value();
    }
}
