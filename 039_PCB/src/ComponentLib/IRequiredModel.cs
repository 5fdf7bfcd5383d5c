/*
 * Declares a required model, which can be read only by kind and id, and its list. The list offers
 * lookup by model id, a find-or-create call with the same key, indexed access, and an add call
 * keyed by model kind instead.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IRequiredModel
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRequiredModel : IAbstractObject
    {
        /// <summary>
        /// There are no setters for kind or id, so neither can be changed through this interface.
        /// </summary>
        [DispId(0x0007ca5b)]
        string
            GetModelKind();

        [DispId(0x0007ca5c)]
        string
            GetID();
    }


// ----------------------------------------------------------------------
    // INTERFACE: IRequiredModelList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRequiredModelList : IAbstractObjectList, IAbstractObject
    {
        [DispId(0x0007ca5d)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        [DispId(0x0007ca5e)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Find(string argModelID);

        [DispId(0x0007ca5f)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_FindOrCreate(string argModelID);

        [DispId(0x0007ca60)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);

        /// <summary>
        /// Takes a model kind string rather than the model id used by the other lookups, and
        /// returns its result as object.
        /// </summary>
        [DispId(0x0007ca61)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_AddForModelKind(string argModelKind);
    }
}
