/*
 * Extends OData client queries so a caller can address one record of an entity set by its key,
 * then build calls to server-side functions and actions on that record. Key lookups turn a Guid,
 * or a caller's name-to-value dictionary, into a key segment on the source query's path. They wrap
 * that path, with the same context, in a typed single-record query. Bound operations refuse a
 * source marked not composable, then append a namespace-qualified operation name. Functions pass
 * their parameters in the address and return queries that the guarded methods here will not extend
 * further. Actions pass their parameters in the request body. No method here sends a request.
 */
namespace Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries
{
    using Microsoft.OData.Client;
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Extension methods for DataServiceQuerySingle<T>, DataServiceQuery<T>,
    /// and DataServiceActionQuery
    /// </summary> 
    internal static class ExtensionMethods
    {			        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for LibraryKind
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Passes the caller's dictionary through without checking it. GetKeyString formats
            // whatever it receives, and GetKeyPath appends that key text to the source's request
            // address, so the names and values must already match the entity's key properties.
            // Reusing _source.Context keeps the new query on the same service root and tracking
            // context as the source.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDto> _source, System.Guid id)
        {
            // Builds a one-entry key named "Id". That name must match the key property the service
            // declares for LibraryKindDto, or the resulting address names a record the service
            // cannot resolve.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // Same path as the dictionary overload. For a source addressing a set S and a Guid g,
            // the result addresses S(g) as a single LibraryKindDto. Formatting the key and forming
            // the path send no request.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryKindDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for LibraryInfo
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Dictionary overload for LibraryInfoDto, for key values that only arrive as data at
            // run time. A misspelled key name is not caught by this method; it is handed on
            // exactly as given.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, System.Guid id)
        {
            // A single Guid key under "Id". The LibraryKindDto, CategoryDto, EnumTypeDto,
            // EnumTypeExtensionDto, TypeDto, TypeExtensionDto and EntityDto lookups in this class
            // use the same shape.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // The resulting path identifies one LibraryInfoDto. The key value is formatted by the
            // context's serializer, so the OData library decides how the Guid appears in the
            // address, not this method.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for Category
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Adds no validation of its own. Any mistake in the dictionary's names, entry count or
            // value types is left to the serializer or to the service.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> _source, System.Guid id)
        {
            // Category records are keyed by one Guid named "Id". The dictionary is rebuilt on
            // every call, so callers never share or mutate it between lookups.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // For a category id g on a source at set S, the returned query addresses S(g).
            // GetKeyPath only reads the source's address and returns a new one, so the source
            // query can still be reused for other lookups.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for LibraryDependency
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // LibraryDependencyDto is keyed by RefLibraryId rather than Id. A dictionary built for
            // another entity's lookup would therefore carry the wrong key name here.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDto> _source, System.Guid refLibraryId)
        {
            // The single key property of LibraryDependencyDto is named "RefLibraryId". The Guid
            // goes under that name; any other name would address a record the service does not key
            // that way.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"RefLibraryId", refLibraryId}
                    };
            // Example: refLibraryId r on set S gives S(r). With only one key property, the key
            // segment holds just the formatted value, without the property name.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for EnumType
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // A null _source fails at the first read of _source.Context. The dictionary is not
            // inspected before it is handed to the serializer, so a null or empty dictionary
            // reaches GetKeyString unchanged.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDto> _source, System.Guid id)
        {
            // EnumTypeDto uses the common single-Guid "Id" key, like most lookups in this class.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // Returns a new EnumTypeDtoSingle on every call. Two calls with the same id produce
            // two separate query objects that address the same record.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for EnumTypeExtension
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Same dictionary pass-through as the other lookups. The Guid overload below supplies
            // only "Id", so a matching dictionary for EnumTypeExtensionDto holds that one entry.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDto> _source, System.Guid id)
        {
            // The typed parameter guarantees the key value is a Guid, which the dictionary
            // overload cannot enforce, since it accepts any object values.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // The same context both formats the key text and owns the new query. Key formatting
            // and later execution therefore follow the same context settings.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for Type
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Accepts any object values for TypeDto's key. The Guid overload below fixes both the
            // key name and its type at compile time.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> _source, System.Guid id)
        {
            // TypeDto is addressed by a single Guid stored under "Id".
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // Example: id g on a source addressing S yields S(g), wrapped as a TypeDtoSingle that
            // shares _source.Context.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for TypeExtension
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Dictionary lookup for TypeExtensionDto. Entry names go into the key text as given,
            // so they must use the service's property spelling.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> _source, System.Guid id)
        {
            // One-entry key under "Id"; TypeExtensionDto has the same key shape as TypeDto.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // Produces a TypeExtensionDtoSingle bound to the same context. The source query's own
            // address is left as it was.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for Entity
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // Dictionary lookup for EntityDto. The key is formatted from the dictionary as given,
            // with nothing added or removed.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDto> _source, System.Guid id)
        {
            // EntityDto uses the single "Id" Guid key. For a composite key, see the
            // EntityExtensionDto lookup below.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"Id", id}
                    };
            // For id g on a source at S, the returned EntityDtoSingle addresses S(g).
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region ByKey methods for EntityExtension
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDto> _source, global::System.Collections.Generic.IDictionary<string, object> _keys)
        {
            // EntityExtensionDto has a two-part key in the Guid overload below. A dictionary
            // passed here therefore needs both EntityId and TypeExtensionId to pick out a single
            // record.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, _keys)));
        }
        
        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        public static global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDtoSingle ByKey(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDto> _source, System.Guid entityId, System.Guid typeExtensionId)
        {
            // Both key parts go into one dictionary. With more than one key property, the
            // serializer writes each part as name=value, so both names must exactly match the
            // service's property names.
            global::System.Collections.Generic.IDictionary<string, object> keys = new global::System.Collections.Generic.Dictionary<string, object>()
                    {
                        {"EntityId", entityId},
                        {"TypeExtensionId", typeExtensionId}
                    };
            // Example: entityId e and typeExtensionId t on set S give a path of the form
            // S(EntityId=e,TypeExtensionId=t). The record is identified by the pair, not by either
            // Guid alone.
            return new global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDtoSingle(_source.Context, _source.GetKeyPath(global::Microsoft.OData.Client.Serializer.GetKeyString(_source.Context, keys)));
        }
        #endregion

        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.LibraryInfoDto
        /// <summary>
        /// Invoke the GetCaps function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetCaps")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryCapsDto> GetCaps(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // A query is marked not composable when it was built with isComposable false, as every
            // function method in this class does. This check stops another operation segment from
            // being appended to such a result.
            if ((_source.IsComposable == false))
            {
                // Thrown synchronously while the query is being built. A chaining mistake
                // therefore shows up where the query is composed, not when it is executed.
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Appends the namespace-qualified function GetCaps with no parameters and a
            // single-value LibraryCapsDto result. The false argument marks the new query as not
            // composable.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryCapsDto>("Melnotro.Data.XLibraries.GetCaps", false);
        }

        /// <summary>
        /// Invoke the GetDependencies function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetDependencies")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> GetDependencies(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // Same composability guard as GetCaps. It is repeated in each method because any one
            // of them can be the first call made on a single-record query.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Returns a collection query of LibraryInfoDto. Create extends that same query type,
            // but because of the false flag it throws at its guard if it is called on this result.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto>("Melnotro.Data.XLibraries.GetDependencies", false);
        }

        /// <summary>
        /// Invoke the GetSharingMode function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetSharingMode")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.SharingMode> GetSharingMode(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // The guard runs before any address is built, so a rejected call leaves nothing
            // half-formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The result type is the SharingMode value itself, not an entity, so executing the
            // query yields one SharingMode. SetSharingMode below sends such a value in the request
            // body instead.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.SharingMode>("Melnotro.Data.XLibraries.GetSharingMode", false);
        }

        /// <summary>
        /// Invoke the GetUsers function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetUsers")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserDto> GetUsers(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // Same guard as the other LibraryInfoDto functions.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Returns a collection query of LibraryUserDto. SetUsers takes a collection of the
            // same element type as its body parameter.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserDto>("Melnotro.Data.XLibraries.GetUsers", false);
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.CategoryDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> _source, int revision, ICollection<string> includes)
        {
            // GetRevision, GetHistory and GetHistoryByDate exist once for each of seven record
            // types. C# chooses the overload from the source's element type, while the operation
            // name sent is the same string for all seven.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Both parameters travel in the address as UriOperationParameter values. For revision
            // 3, the value 3 is sent under the name "revision". The includes collection is
            // serialized by the OData client in the same address.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard shared by all history functions; it rejects a source built by an earlier
            // non-composable function.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // sinceRevision is nullable, so a caller may send no starting revision at all. The
            // OData client decides how null is written into the address, and the service decides
            // what a null selects.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.CategoryDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // As in GetHistory, the guard comes before any address text is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Like GetHistory but with a nullable DateTimeOffset. The value keeps its UTC offset,
            // so two equal instants given with different offsets are sent as different text.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfCategoryDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.LibraryDependencyDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDto> _source, int revision, ICollection<string> includes)
        {
            // Overload chosen when the source addresses a LibraryDependencyDto, such as a result
            // of that entity's ByKey overloads.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Single-value result of type Revision_1OfLibraryDependencyDataDto. The parameter
            // names "revision" and "includes" become part of the request, so they must match the
            // service's function signature.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Rejects a non-composable source before building the history query.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Collection result whose element type is Revision_1OfLibraryDependencyDataDto. The
            // returned query is not composable because of the false argument.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDependencyDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Same guard, kept in every method so that each one works as an entry point.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // sinceDate and includes are both sent in the address. A null sinceDate is still sent
            // as a named parameter, not dropped from the call.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfLibraryDependencyDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.EnumTypeDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDto> _source, int revision, ICollection<string> includes)
        {
            // Overload bound to EnumTypeDto; the guard behaves exactly as in the other GetRevision
            // methods.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Builds a single-value revision query for the enum type. revision is a plain int, so
            // every call sends an explicit number.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard before the history query is appended.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Returns Revision_1OfEnumTypeDataDto items as a collection query. Nothing is fetched
            // until the caller enumerates or executes it.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // The guard runs even when sinceDate is null.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The function name string must keep the Melnotro.Data.XLibraries namespace prefix.
            // Without it, the appended segment would not name a function the service binds to this
            // type.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.EnumTypeExtensionDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDto> _source, int revision, ICollection<string> includes)
        {
            // EnumTypeExtensionDto overload; the guard is unchanged from the others.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The same operation name as the other GetRevision methods. The service tells them
            // apart by the record type in the address in front of it.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard for the EnumTypeExtensionDto history query.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The includes collection is passed by reference into the parameter object. It is
            // serialized when the query's address is produced, not copied here.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EnumTypeExtensionDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Guard for the date-based history query.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Collection query of Revision_1OfEnumTypeExtensionDataDto, filtered by the service
            // according to sinceDate.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEnumTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.TypeDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> _source, int revision, ICollection<string> includes)
        {
            // TypeDto overload; it is chosen by C# because the source addresses a TypeDto.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Single-value revision query for a TypeDto record. The false argument blocks the
            // guarded methods here from extending the result.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Same non-composable check as every bound operation in this class.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Passing null for sinceRevision still produces a valid call from this method; the
            // parameter is named and included either way.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Guard before the TypeDto date history query.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Returns a collection of Revision_1OfTypeDataDto items. The element type is fixed by
            // the type argument, so the response is read as that type.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.TypeExtensionDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> _source, int revision, ICollection<string> includes)
        {
            // TypeExtensionDto overload of the revision lookup.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Builds a single-value query returning Revision_1OfTypeExtensionDataDto, with
            // revision and includes sent in the address.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard for the TypeExtensionDto history function.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Collection-valued history query. Like every function result here, it is marked not
            // composable.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.TypeExtensionDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Guard before the date-based history query is built.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The sinceDate parameter name sent to the service is "sinceDate"; renaming the C#
            // parameter does not change it, but editing this string does.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfTypeExtensionDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.EntityDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDto> _source, int revision, ICollection<string> includes)
        {
            // EntityDto overload of the revision lookup.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Single-value query of Revision_1OfEntityDataDto for the addressed entity.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard for the EntityDto history function.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // History query for EntityDto records, with the optional starting revision in the
            // address.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Same guard as above; a non-composable source throws NotSupportedException here.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Date-based history for EntityDto. The result is a collection query of
            // Revision_1OfEntityDataDto.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion
        
        /// <param name="_source">
        /// The DataServiceQuerySingle<T> instance.
        /// </param>
        #region Bound functions for Melnotro.Data.XLibraries.EntityExtensionDto
        /// <summary>
        /// Invoke the GetRevision function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetRevision")]
        public static global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetRevision(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDto> _source, int revision, ICollection<string> includes)
        {
            // EntityExtensionDto overload. Its source usually comes from the two-part ByKey
            // lookup, since that is how this type is addressed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The revision query is appended after the composite key segment, so it targets the
            // record named by both EntityId and TypeExtensionId.
            return _source.CreateFunctionQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>("Melnotro.Data.XLibraries.GetRevision", false, new UriOperationParameter("revision", revision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistory function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistory")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetHistory(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDto> _source, Nullable<int> sinceRevision, ICollection<string> includes)
        {
            // Guard for the EntityExtensionDto history function.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Collection of Revision_1OfEntityExtensionDataDto items, built with the same two
            // address parameters as the other GetHistory overloads.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>("Melnotro.Data.XLibraries.GetHistory", false, new UriOperationParameter("sinceRevision", sinceRevision), new UriOperationParameter("includes", includes));
        }

        /// <summary>
        /// Invoke the GetHistoryByDate function.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("GetHistoryByDate")]
        public static global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto> GetHistoryByDate(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.EntityExtensionDto> _source, Nullable<global::System.DateTimeOffset> sinceDate, ICollection<string> includes)
        {
            // Last function guard; it matches every other bound function in this class.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Date-based history for EntityExtensionDto. Every function method ends this way, with
            // the false flag and UriOperationParameter values.
            return _source.CreateFunctionQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.Revision_1OfEntityExtensionDataDto>("Melnotro.Data.XLibraries.GetHistoryByDate", false, new UriOperationParameter("sinceDate", sinceDate), new UriOperationParameter("includes", includes));
        }
        #endregion

        /// <param name="_source">
        /// The DataServiceQuery<T> instance.
        /// </param>
        #region Bound actions for Melnotro.Data.XLibraries.LibraryInfoDto
        /// <summary>
        /// Invoke the Create action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Create")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery Create(this global::Microsoft.OData.Client.DataServiceQuery<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryDto library)
        {
            // Create is the only action bound to the whole LibraryInfoDto collection rather than
            // to one record, so it extends DataServiceQuery. Because of this guard, it throws if
            // that set query came from a non-composable function such as GetDependencies.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // AppendRequestUri adds the namespace-qualified action name to the set's address. The
            // library object goes in the request body under the name "library". The returned
            // action query sends nothing until the caller executes it.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.Create"), new BodyOperationParameter("library", library));
        }

        /// <summary>
        /// Invoke the Publish action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Publish")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery Publish(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // Actions check composability the same way functions do, because they too append a
            // segment to the source's address.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Takes no parameters, so the request body carries none. The target record comes
            // entirely from the source's address, giving a form such as
            // S(g)/Melnotro.Data.XLibraries.Publish.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.Publish"));
        }

        /// <summary>
        /// Invoke the Unpublish action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("Unpublish")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery Unpublish(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // Guard identical to Publish.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Mirrors Publish with a different operation name. Both rely on the source already
            // addressing exactly one LibraryInfoDto.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.Unpublish"));
        }

        /// <summary>
        /// Invoke the SetName action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetName")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetName(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, string name)
        {
            // Guard before the SetName action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The new name is a body parameter, so it is not placed in the address. A null string
            // is handed as is to the body serializer.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.SetName"), new BodyOperationParameter("name", name));
        }

        /// <summary>
        /// Invoke the SetKind action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetKind")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetKind(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, System.Guid kindId)
        {
            // Guard before the SetKind action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // kindId travels in the body as a plain Guid. Nothing here checks that a
            // LibraryKindDto with that id exists.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.SetKind"), new BodyOperationParameter("kindId", kindId));
        }

        /// <summary>
        /// Invoke the SetSharingMode action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetSharingMode")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetSharingMode(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.SharingMode sharingMode)
        {
            // Guard before the SetSharingMode action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The enum value is sent in the body under "sharingMode". It is the same type that
            // GetSharingMode returns, so a value read from one can be passed to the other.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.SetSharingMode"), new BodyOperationParameter("sharingMode", sharingMode));
        }

        /// <summary>
        /// Invoke the SetUsers action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetUsers")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetUsers(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, ICollection<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryUserDto> users)
        {
            // Guard before the SetUsers action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // The whole users collection is sent as one body parameter named "users". Its element
            // type matches the results of GetUsers.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.SetUsers"), new BodyOperationParameter("users", users));
        }

        /// <summary>
        /// Invoke the ClearLibrary action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("ClearLibrary")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery ClearLibrary(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source)
        {
            // Guard before the ClearLibrary action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // A parameterless action like Publish. Building it only forms the address; executing
            // the returned query sends the request for this record.
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.ClearLibrary"));
        }

        /// <summary>
        /// Invoke the SetRestoreDumpMode action.
        /// </summary>
        [global::Microsoft.OData.Client.OriginalNameAttribute("SetRestoreDumpMode")]
        public static global::Microsoft.OData.Client.DataServiceActionQuery SetRestoreDumpMode(this global::Microsoft.OData.Client.DataServiceQuerySingle<global::Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries.LibraryInfoDto> _source, int revisionId, int schemaRevisionId)
        {
            // Guard before the SetRestoreDumpMode action is formed.
            if ((_source.IsComposable == false))
            {
                throw new global::System.NotSupportedException("The previous function is not composable.");
            }
            // Two int body parameters go in one request body. For revisionId 5 and
            // schemaRevisionId 2, the body carries 5 under "revisionId" and 2 under
            // "schemaRevisionId".
            return new DataServiceActionQuery(_source.Context, _source.AppendRequestUri("Melnotro.Data.XLibraries.SetRestoreDumpMode"), new BodyOperationParameter("revisionId", revisionId), new BodyOperationParameter("schemaRevisionId", schemaRevisionId));
        }
        #endregion
    }
}
