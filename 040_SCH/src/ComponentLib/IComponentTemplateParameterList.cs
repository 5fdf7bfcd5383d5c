/*
 * Declares a COM dispatch list of template parameter definitions. It has add, remove and contains
 * taking Object, plus indexed get, count and clear.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameterList : IAbstractObject
    {
        [DispId(510811)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(Object argParameter);

        [DispId(510812)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Remove(Object argParameter);

        [DispId(510813)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Contains(Object argParameter);

        [DispId(510814)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);

        /// <summary>
        /// This returns the count as an Int32. Use it as the bound for the index passed to
        /// Internal_Get.
        /// </summary>
        [DispId(510815)]
        Int32 GetCount();

        [DispId(513489)]
        void Clear();
    }
}
