/*
 * Declares the dispatch contracts that tie a component to models and parameters: a model choice, a
 * model link, a parameter, and a list type for each. Items are related by passing objects through
 * Set/internal_Get pairs. A model choice holds a required-model object and a model-link object,
 * and a parameter holds a required-parameter object. Model links are looked up in their list by a
 * vault GUID and revision GUID pair. Members typed as object are untyped at this layer, so the
 * caller casts each result to the interface it expects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IModelChoice
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelChoice : IAbstractObject
    {
        /// <summary>
        /// Returns the required model attached to this choice as object. It is set with
        /// SetRequiredModel, and the result must be cast before its members are called.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca72)]
        object
            internal_GetRequiredModel();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca73)]
        void
            SetRequiredModel(object argValue);

        /// <summary>
        /// A choice carries two separate objects, the required model and the model link, and each
        /// has its own getter and setter pair.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca74)]
        object
            internal_GetModelLink();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca75)]
        void
            SetModelLink(object argValue);

        /// <summary>
        /// The map is exchanged only as one string, and this contract does not define its format.
        /// </summary>
        [DispId(0x0007ca76)]
        string
            GetMapAsString();

        [DispId(0x0007ca77)]
        void
            SetMapAsString(string argValue);

        /// <summary>
        /// Excluded parts are also passed as a single string, so the caller packs and unpacks any
        /// content it holds.
        /// </summary>
        [DispId(0x0007ca78)]
        string
            GetExcludedParts();

        [DispId(0x0007ca79)]
        void
            SetExcludedParts(string argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IModelChoiceList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelChoiceList : IAbstractObjectList, IAbstractObject
    {
        /// <summary>
        /// Like the other hidden list Add members here, this Add returns int, and items are passed
        /// as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca7a)]
        int
            Add(object argItem);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca7b)]
        object
            internal_Get(int argI);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IModelLink
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelLink : IAbstractObject
    {
        /// <summary>
        /// Every member of a model link works on a string, including the three GUIDs and the
        /// revision id. Each getter and setter pair has consecutive dispatch ids.
        /// </summary>
        [DispId(0x0007ca62)]
        string
            GetModelName();

        [DispId(0x0007ca63)]
        void
            SetModelName(string argValue);

        [DispId(0x0007ca64)]
        string
            GetModelKind();

        [DispId(0x0007ca65)]
        void
            SetModelKind(string argValue);

        [DispId(0x0007ca66)]
        string
            GetVaultGUID();

        [DispId(0x0007ca67)]
        void
            SetVaultGUID(string argValue);

        [DispId(0x0007ca68)]
        string
            GetItemGUID();

        [DispId(0x0007ca69)]
        void
            SetItemGUID(string argValue);

        /// <summary>
        /// The revision appears twice: by GUID here and by the RevisionId string below. The two are
        /// set independently, and nothing in this contract keeps them in step.
        /// </summary>
        [DispId(0x0007ca6a)]
        string
            GetRevisionGUID();

        [DispId(0x0007ca6b)]
        void
            SetRevisionGUID(string argValue);

        [DispId(0x0007ca6c)]
        string
            GetRevisionId();

        [DispId(0x0007ca6d)]
        void
            SetRevisionId(string argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IModelLinkList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelLinkList : IAbstractObjectList, IAbstractObject
    {
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca6e)]
        int
            Add(object argItem);

        /// <summary>
        /// Looks up a link by the pair of vault GUID and revision GUID strings. The item GUID is
        /// not part of the lookup key.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca6f)]
        object
            internal_Find(string argVaultGUID, string argRevisionGUID);

        /// <summary>
        /// Takes the same two keys as internal_Find under a separate dispatch id, and also returns
        /// the link as object.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca70)]
        object
            internal_FindOrCreate(string argVaultGUID, string argRevisionGUID);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca71)]
        object
            internal_Get(int argI);
    }

// ----------------------------------------------------------------------
    // INTERFACE: IParameter
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParameter : IAbstractObject
    {
        /// <summary>
        /// The parameter's value travels only as a string.
        /// </summary>
        [DispId(0x0007ca7c)]
        string
            GetValue();

        [DispId(0x0007ca7d)]
        void
            SetValue(string argValue);

        /// <summary>
        /// Links the parameter to its required-parameter object, passed untyped.
        /// SetRequiredParameter replaces it.
        /// </summary>
        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca7e)]
        object
            internal_GetRequiredParameter();

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca7f)]
        void
            SetRequiredParameter(object argValue);

        /// <summary>
        /// The name can only be read here, because this contract has no SetName.
        /// </summary>
        [DispId(0x0007ca80)]
        string
            GetName();

        /// <summary>
        /// A plain bool query with no matching setter, so this flag cannot be changed through this
        /// interface.
        /// </summary>
        [DispId(0x0007ca81)]
        bool
            IsSystemParameter();
    }


// ----------------------------------------------------------------------
    // INTERFACE: IParameterList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IParameterList : IAbstractObjectList, IAbstractObject
    {
        /// <summary>
        /// Here DispId comes before EditorBrowsable, unlike the neighbouring lists. Attribute order
        /// has no effect on binding.
        /// </summary>
        [DispId(0x0007ca82)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        int
            Add(object argItem);

        [EditorBrowsable (EditorBrowsableState.Never)]
        [DispId(0x0007ca83)]
        object
            internal_Get(int argI);
    }
}
