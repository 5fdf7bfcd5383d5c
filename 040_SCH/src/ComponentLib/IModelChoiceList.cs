/*
 * Declares a COM dispatch list of model choices, built on IAbstractObjectList. It adds Add taking
 * Object and returning Int32, indexed Internal_Get, and Delete by Int32 index.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelChoiceList : IAbstractObjectList, IAbstractObject
    {
        [DispId(510586)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Add(Object argItem);

        [DispId(510587)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);

        /// <summary>
        /// Delete takes a position rather than an item, unlike the Remove(Object) used by the
        /// template lists.
        /// </summary>
        [DispId(514084)]
        void Delete(Int32 argI);
    }
}
