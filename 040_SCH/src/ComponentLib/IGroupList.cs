/*
 * Declares a COM dispatch group list that inherits both IAbstractObjectList and IAbstractObject.
 * It adds an Add method taking Object and returning an Int32, and an indexed Internal_Get.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGroupList : IAbstractObjectList, IAbstractObject
    {
        [DispId(510614)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Add(Object argItem);

        [DispId(510615)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);
    }
}
