/*
 * Declares a COM dispatch list of template component-type entries. It supports add, remove,
 * contains, indexed get, count and clear.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateComponentTypeList : IAbstractObject
    {
        /// <summary>
        /// Add, Remove and Contains all take an untyped Object, so the element type is not checked
        /// at compile time.
        /// </summary>
        [DispId(513421)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(Object argComponentType);

        [DispId(513422)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Remove(Object argComponentType);

        [DispId(513423)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Contains(Object argComponentType);

        /// <summary>
        /// This takes an Int32 index. Use GetCount for the bound, since the behaviour of an
        /// out-of-range index is not fixed here.
        /// </summary>
        [DispId(513424)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);

        [DispId(513425)]
        Int32 GetCount();

        [DispId(513491)]
        void Clear();
    }
}
