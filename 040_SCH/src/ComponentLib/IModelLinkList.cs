/*
 * Declares a COM dispatch list of model links, built on IAbstractObjectList. It has Add taking
 * Object and returning Int32, indexed Internal_Get, Delete by index, and two lookups keyed by a
 * vault GUID and a revision GUID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelLinkList : IAbstractObjectList, IAbstractObject
    {
        [DispId(510574)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Add(Object argItem);

        /// <summary>
        /// Internal_Find and Internal_FindOrCreate both take the vault GUID first and the revision
        /// GUID second, and both return an untyped Object.
        /// </summary>
        [DispId(510575)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Find(String argVaultGUID, String argRevisionGUID);

        [DispId(510576)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_FindOrCreate(String argVaultGUID, String argRevisionGUID);

        [DispId(510577)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_Get(Int32 argI);

        [DispId(514083)]
        void Delete(Int32 argI);
    }
}
