/*
 * Extends IInterfaceList with attribute lookups by int index and by name; both are hidden from
 * IntelliSense and return an untyped object that the caller must cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEMDS_AttributeList : IInterfaceList
    {
        [DispId(2931)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get_Attribute(int argi);

        [DispId(2932)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindAttribute(string argttributeName);
    }
}
