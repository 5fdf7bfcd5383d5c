/*
 * Declares a COM dispatch list of template model-link entries. It has add, remove and contains
 * taking Object, plus indexed get, count and clear.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateModelLinkList : IAbstractObject
    {
        [DispId(513401)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(Object argModelLink);

        [DispId(513402)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Remove(Object argModelLink);

        [DispId(513403)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Contains(Object argModelLink);

        /// <summary>
        /// The index is an Int32. GetCount gives the valid upper bound for it.
        /// </summary>
        [DispId(513404)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);

        [DispId(513405)]
        Int32 GetCount();

        [DispId(513490)]
        void Clear();
    }
}
