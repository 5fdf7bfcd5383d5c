using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Com = System.Runtime.InteropServices.ComTypes;



namespace EDP
{
    /// <summary>
    /// Provides read-only access to aspects of a lib-type - its name, unique identifier, etc.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Type metadata offers a high level of self-description for a type, encapsulating the state to represent an instance
    /// of the type. This metadata can be used to discover type-level information about a type - useful for generic code that
    /// can query user-defined types. Where instances are known to be of a specific type, this generic approach based on
    /// querying metadata should not be required. For example, code targeting the Entity type can use the Name property to
    /// display entity names, rather than accessing the type metadata of each entity to access the same information.
    /// </para>
    /// </remarks>
    ///
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IXLibTypeMetadata : IXLibObject
    {

        /// <summary>
        /// Provides access to the unique identifier for a lib-type.
        /// </summary>
        ///
        /// <returns>
        /// The unique identifier for a lib-type.
        /// </returns>
        [DispId(522850)]
        string GetState_Id();


        /// <summary>
        /// Provides access to the common programming language runtime name for a lib-type.
        /// </summary>
        ///
        /// <returns>
        /// The common programming language runtime name for a lib-type.
        /// </returns>
        [DispId(522851)]
        string GetState_TypeName();


        /// <summary>
        /// Describes the source of a Type-Metadata object
        /// </summary>
        ///
        /// <returns>
        /// A string describing the source of a Type-Metadata object
        /// </returns>
        [DispId(522783)]
        string GetState_Source();


        /// <summary>
        /// Provides access to the unique identifier for a base lib-type.
        /// </summary>
        ///
        /// <returns>
        /// The unique identifier for a base lib-type.
        /// </returns>
        [DispId(522852)]
        string GetState_BaseTypeId();


        /// <summary>
        /// Provides access to the metadata for the base(super) type.
        /// </summary>
        ///
        /// <returns>
        /// The metadata of the type that this type inherits from
        /// </returns>
        [DispId(522785)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_BaseType();


        /// <summary>
        /// An enumeration of the metadata for all known types that inherit from this type.
        /// </summary>
        ///
        /// <returns>
        /// An IEnumerable of IXLibTypeMetadata objects when accessed.
        /// </returns>
        ///
        /// <remarks>
        /// <para>This property re-queries all inherited types each time it is accessed</para>
        /// <para>Callers should keep a reference to the IEnumerable returned by this
        /// property if they want to re-use the results of the enumeration</para>
        /// </remarks>
        [DispId(522833)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_InheritedTypes();


        /// <summary>
        /// Provides access to a boolean indicating whether the lib-type is abstract.
        /// </summary>
        ///
        /// <returns>
        /// True if the type is abstract, false otherwise.
        /// </returns>
        [DispId(522853)]
        bool GetState_IsAbstract();


        /// <summary>
        /// Provides access to a boolean indicating whether the type metadata is read-only or not.
        /// </summary>
        ///
        /// <returns>
        /// True if the metadata is read-only, false otherwise.
        /// </returns>
        ///
        /// <remarks>
        /// Type metadata is only read-only if property bags haven't been defined to control the visibility of property
        /// descriptions on a per-language basis.
        /// </remarks>
        [DispId(522784)]
        bool GetState_IsMetadataReadOnly();


        /// <summary>
        /// Provides access to -display-friendly- names for the lib-type.
        /// </summary>
        ///
        /// <returns>
        /// An object contained of -display-friendly- names for the lib-type for each language culture supported.
        /// </returns>
        [DispId(522854)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_DisplayName();


        /// <summary>
        /// Provides access to the correct -display-friendly- name for the lib-type based upon the current language culture.
        /// </summary>
        ///
        /// <returns>
        /// A string containing display-friendly- names for the type, using the translated name if available.
        /// </returns>
        [DispId(522855)]
        string GetState_ActualDisplayName();


        /// <summary>
        /// Provides access to -display-friendly- descriptions for the lib-type.
        /// </summary>
        ///
        /// <returns>
        /// An object containing -display-friendly- descriptions for the lib-type for each language culture supported.
        /// </returns>
        [DispId(522856)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Description();


        /// <summary>
        /// Provides access to the default order in which to display properties of the type.
        /// </summary>
        ///
        /// <returns>
        /// An integer representing the default position in which to order properties in a list.
        /// </returns>
        [DispId(522857)]
        int GetState_DefaultOrdering();


        /// <summary>
        /// Declared without documentation here; the name suggests a list of properties used to
        /// build the display name, with DisplayNameFormat saying how they are combined. Dispatch
        /// ids are matched by number at run time, so 522859 must stay as the host application
        /// defines it, and the gap before 522861 is left alone.
        /// </summary>
        [DispId(522859)]
        string GetState_DisplayNamePropertyList();


        /// <summary>
        /// Read together with DisplayNamePropertyList; the string is returned as the host supplies
        /// it, and this contract does not parse or validate it. Keep dispatch id 522861 unchanged,
        /// because late-bound callers resolve members by this number rather than by name.
        /// </summary>
        [DispId(522861)]
        string GetState_DisplayNameFormat();


        /// <summary>
        /// Provides access to the property lists that exist for the Lib-Type.
        /// </summary>
        ///
        /// <returns>
        /// An enumerable that contains the property lists.
        /// </returns>
        [DispId(522862)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Properties();


        /// <summary>
        /// Provides access to the unique identifier for the category that this type is a part of.
        /// Common Examples for Categories are Pulblic(the default), Test, or Dark Matter.
        /// </summary>
        ///
        /// <returns>
        /// The unique identifier of the category.
        /// </returns>
        [DispId(523860)] string GetState_CategoryId();


        /// <summary>
        /// Reports whether this type is or extends (if a class type) a given base/Metadata
        /// </summary>
        /// <param name="argTypeId">
        /// Unique Identifier of the base/Metadata type to check this type against
        /// </param>
        ///
        /// <returns>
        /// A boolean indicating if the this type (class) is or extends another.
        /// </returns>
        [DispId(522786)]
        bool IsOfType(string argTypeId);
    }


    /// <summary>
    /// Lookup contract for type metadata. It is late-bound through IDispatch, so every call
    /// resolves by DispId, and renumbering or reusing an id silently binds callers to a different
    /// member. The Guid is the same one carried by every interface in these files, so it does not
    /// tell them apart; each contract is identified only by its member ids.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IXLibTypeMetadataProvider : IXLibObject
    {
        /// <summary>
        /// Returns the categories as an untyped object, so callers must cast or enumerate the
        /// result themselves. It is hidden from editors like the other Internal_ members, which are
        /// meant to be wrapped rather than called directly. The id 523870 sits in a separate range
        /// alongside GetState_CategoryId (523860) on the metadata contract.
        /// </summary>
        [DispId(523870)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCategories();

        /// <summary>
        /// Takes a category id such as the one returned by IXLibTypeMetadata.GetState_CategoryId.
        /// Nothing in this declaration states what comes back for an unknown or null id, so callers
        /// should handle both a null and an empty result. The return type is object, so the caller
        /// must cast it.
        /// </summary>
        [DispId(523871)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCategory(string argCategoryId);


        /// <summary>
        /// Gets the metadata for all defined enum types.
        /// </summary>
        ///
        /// <returns>
        /// an oject holding an enumeration of IXLibTypeMetadata of all loaded enums..
        /// </returns>
        [DispId(522914)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumTypes();


        /// <summary>
        /// Gets the metadata for an enum type.
        /// </summary>
        /// <param name="argEnumTypeId">
        /// The identifier (presumably) of an enum type.
        /// </param>
        ///
        /// <returns>
        /// an oject holding an IXLibTypeMetadata object or null if not found..
        /// </returns>
        [DispId(522915)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEnumTypeMetadata(string argEnumTypeId);


        /// <summary>
        /// Get all the inherited types from a base type
        /// </summary>
        /// <param name="argBaseTypeId">
        /// Base Type ID of which inherited types should be retreived.
        /// </param>
        ///
        /// <returns>
        /// an enumeration of IXLibTypeMetadata objects inheriting from the base type in question
        /// </returns>
        [DispId(522916)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetInheritedTypes(string argBaseTypeId);


        /// <summary>
        /// Get all the derived types from a base type
        /// </summary>
        /// <param name="argBaseTypeId">
        /// Base Type ID of which derived types should be retreived.
        /// </param>
        ///
        /// <returns>
        /// an enumeration of IXLibTypeMetadata objects derived from the base type in question
        /// </returns>
        [DispId(522917)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDerivedTypes(string argBaseTypeId);


        /// <summary>
        /// Gets the metadata for a type.
        /// </summary>
        /// <param name="argTypeId">
        /// An identifier for a type somewhere in the schema.
        /// </param>
        ///
        /// <returns>
        /// an IXLibTypeMetadata object or null if not found.
        /// </returns>
        [DispId(522918)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTypeMetadata(string argTypeId);


        /// <summary>
        /// Queries whether a type is or is derived from a type.
        /// </summary>
        /// <param name="argTypeIdToCheck">
        /// An identifier of a type - existing in the schema.
        /// </param>
        /// <param name="argRequiredTypeId">
        /// An identifier - existing in the schema - of a type that is required.
        /// </param>
        ///
        /// <returns>
        /// A value indicating whether the first specified type is either the same, or derived from, the second.
        /// </returns>
        [DispId(522919)]
        bool IsTypeOfType(string argTypeIdToCheck, string argRequiredTypeId);

    }


}
