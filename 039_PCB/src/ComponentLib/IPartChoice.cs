/*
 * Declares the dispatch contracts for part choices. These are a single choice carrying a catalog
 * GUID, a link object holding indexed entries, a list of such links with an item naming scheme and
 * a parent group, and a choice that points at one link. Callers walk a link with Count and
 * internal_Get, or reach a single entry with internal_FindByCatalogGUID. The link list and the
 * choice list also inherit the shared object-list contract. The count calls have different names,
 * Count on the link and Count_1 on the link list, so callers use the one each interface declares.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IPartChoice
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice : IAbstractObject
    {
        /// <summary>
        /// The catalog GUID is kept as a string. It is the kind of key that
        /// internal_FindByCatalogGUID on IPartChoiceListLink is named to search by.
        /// </summary>
        [DispId(0x0007ca98)]
        string
            GetCatalogGuid();

        [DispId(0x0007ca99)]
        void
            SetCatalogGuid(string argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IPartChoiceListChoice
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceListChoice : IAbstractObject
    {
        /// <summary>
        /// A choice holds one link object, passed untyped through this getter and
        /// SetPartChoiceListLink.
        /// </summary>
        [DispId(0x0007ca9e)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_GetPartChoiceListLink();

        [DispId(0x0007ca9f)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            SetPartChoiceListLink(object argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IPartChoiceListLink
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceListLink : IAbstractObject
    {
        /// <summary>
        /// This interface inherits only IAbstractObject, unlike IPartChoiceListLinkList. Count,
        /// internal_Get, Add and internal_FindByCatalogGUID are therefore all of its collection
        /// calls.
        /// </summary>
        [DispId(0x0007ca9a)]
        int
            Count();

        [DispId(0x0007ca9b)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argIndex);

        [DispId(0x0007ca9c)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        /// <summary>
        /// Returns an entry for a catalog GUID string as object, which saves callers from scanning
        /// with Count and internal_Get.
        /// </summary>
        [DispId(0x0007ca9d)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_FindByCatalogGUID(string argCatalogGUID);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IPartChoiceListLinkList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceListLinkList : IAbstractObjectList, IAbstractObject
    {
        /// <summary>
        /// The link list carries its own item naming scheme as a string, next to its entries.
        /// </summary>
        [DispId(0x0007caab)]
        string
            GetItemNamingScheme();

        [DispId(0x0007caac)]
        void
            SetItemNamingScheme(string argValue);

        /// <summary>
        /// The parent group is set and read as an untyped object.
        /// </summary>
        [DispId(0x0007caad)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_GetParentGroup();

        [DispId(0x0007caae)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            SetParentGroup(object argValue);

        [DispId(0x0007caaf)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        /// <summary>
        /// Count_1 is this interface's count call and has its own dispatch id. Call it here rather
        /// than Count from IPartChoiceListLink.
        /// </summary>
        [DispId(0x0007cab0)]
        int
            Count_1();

        [DispId(0x0007cab1)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);
    }

// ----------------------------------------------------------------------
    // INTERFACE: IPartChoiceListChoiceList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoiceListChoiceList : IAbstractObjectList, IAbstractObject
    {
        /// <summary>
        /// The same hidden Add and internal_Get pair as the other lists, with Add returning int.
        /// </summary>
        [DispId(0x0007cab2)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        [DispId(0x0007cab3)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);
    }
}
