/*
 * Declares late-bound dispatch contracts for parts of a component template: a template parameter,
 * a list of parameters, a parameter value, a revision naming scheme and a vault setting. Each
 * member is called through IDispatch using the DispId it carries, so the number, not the C# name,
 * decides which host member runs. Changing an id breaks the call. Properties appear as Get/Set
 * method pairs rather than C# properties. The members marked EditorBrowsable Never all take or
 * return plain object, so callers must cast what they get back.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ComponentLib
{
// ----------------------------------------------------------------------
    // INTERFACE: IComponentTemplateParameter
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameter : IAbstractObject
    {
        [DispId(0x0007cb4f)]
        string
            GetName();

        [DispId(0x0007cb50)]
        void
            SetName(string argValue);

        /// <summary>
        /// The data type is carried as free text, and nothing in this contract limits which strings
        /// may be passed.
        /// </summary>
        [DispId(0x0007cb51)]
        string
            GetDataType();

        [DispId(0x0007cb52)]
        void
            SetDataType(string argValue);

        [DispId(0x0007cb53)]
        bool
            GetIsReadOnly();

        [DispId(0x0007cb54)]
        void
            SetIsReadOnly(bool argValue);

        [DispId(0x0007cb55)]
        bool
            GetIsHidden();

        [DispId(0x0007cb56)]
        void
            SetIsHidden(bool argValue);

        [DispId(0x0007cb57)]
        bool
            GetIsRequired();

        [DispId(0x0007cb58)]
        void
            SetIsRequired(bool argValue);

        [DispId(0x0007cb59)]
        string
            GetDescription();

        [DispId(0x0007cb5a)]
        void
            SetDescription(string argValue);

        /// <summary>
        /// The default value crosses the dispatch boundary untyped, and the caller converts it. Its
        /// id comes after the ids of IComponentTemplateParameterValue, not next to the other
        /// parameter members, so you cannot work out ids from where a member sits.
        /// </summary>
        [DispId(0x0007cb77)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_GetDefaultValue();

        [DispId(0x0007cb78)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            SetDefaultValue(object argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IComponentTemplateParameterList
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameterList : IAbstractObject
    {
        /// <summary>
        /// In these files, this is the only list Add that returns nothing. This list also offers
        /// Remove and Contains, and items go in and come out as untyped object.
        /// </summary>
        [DispId(0x0007cb5b)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            Add(object argParameter);

        [DispId(0x0007cb5c)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            Remove(object argParameter);

        [DispId(0x0007cb5d)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        bool
            Contains(object argParameter);

        /// <summary>
        /// Fetches one entry by integer index as object. Use GetCount to learn how many entries
        /// there are when walking the list.
        /// </summary>
        [DispId(0x0007cb5e)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        object
            internal_Get(int argI);

        [DispId(0x0007cb5f)]
        int
            GetCount();
    }


// ----------------------------------------------------------------------
    // INTERFACE: IComponentTemplateParameterValue
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateParameterValue : IAbstractObject
    {
        /// <summary>
        /// The parameter value is a string in both directions, so a typed value must be formatted
        /// before SetAsString and parsed after GetAsString.
        /// </summary>
        [DispId(0x0007cb75)]
        string
            GetAsString();

        [DispId(0x0007cb76)]
        void
            SetAsString(string argValue);
    }

// ----------------------------------------------------------------------
    // INTERFACE: IComponentTemplateRevisionNamingScheme
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateRevisionNamingScheme : IAbstractObject
    {
        /// <summary>
        /// The scheme is referenced by a GUID held as a string, not as a Guid struct, and comes
        /// with a separate AllowOverride flag.
        /// </summary>
        [DispId(0x0007cb43)]
        string
            GetRevisionNamingSchemeGUID();

        [DispId(0x0007cb44)]
        void
            SetRevisionNamingSchemeGUID(string argValue);

        [DispId(0x0007cb45)]
        bool
            GetAllowOverride();

        [DispId(0x0007cb46)]
        void
            SetAllowOverride(bool argValue);
    }


// ----------------------------------------------------------------------
    // INTERFACE: IComponentTemplateVault
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplateVault : IAbstractObject
    {
        /// <summary>
        /// Has the same shape as the revision naming scheme contract: a GUID string plus an
        /// AllowOverride flag, each with its own dispatch ids.
        /// </summary>
        [DispId(0x0007cb3b)]
        string
            GetVaultGUID();

        [DispId(0x0007cb3c)]
        void
            SetVaultGUID(string argValue);

        [DispId(0x0007cb3d)]
        bool
            GetAllowOverride();

        [DispId(0x0007cb3e)]
        void
            SetAllowOverride(bool argValue);
    }
}
