/*
 * Looks up adapter types for the SDK and closes open generic adapters over concrete types. The
 * constructor registers this assembly's adapters once. FindExact then searches that registry by
 * the generic definitions of the source and target types; when the match is a two-parameter
 * generic adapter, it fills those parameters with item types drawn from the requested types. A
 * non-generic match is returned unchanged, and no match returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    public class XLibSdkAdapterResolver : DefaultAdapterResolver
    {
        /// <summary>
        /// Registration happens once, when the resolver is built, and covers the assembly that
        /// holds these adapter classes.
        /// </summary>
        public XLibSdkAdapterResolver() => RegisterAdapters(Assembly.GetExecutingAssembly());

        protected override Type FindExact(
            object source,
            Type sourceType,
            Type targetType,
            AdapterKind adapterKind,
            IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository,
            object resolutionContext)
        {
            // This code enables using adapters registered for a generic type [IReadOnlyList<>] as a target type
            // from the(non - generic) base classes of the types that support IReadOnlyList (eg. XDS, XLibRecord).

            Type sourceDefinitionOrSourceType = sourceType.IsGenericType ? sourceType.GetGenericTypeDefinition() : sourceType;
            Type targetDefinitionOrTargetType = targetType.IsGenericType ? targetType.GetGenericTypeDefinition() : targetType;

            // Keys use generic definitions, so IReadOnlyList<IEntity> and IReadOnlyList<object>
            // find the same registration.
            if (adapterRepository.TryGetValue(new AdapterTypeKey(sourceDefinitionOrSourceType, targetDefinitionOrTargetType, adapterKind), out var adapterType))
            {
                if (adapterType.IsGenericType)
                {
                    if (adapterType.GetGenericArguments().Length == 2)
                    {
                        Type adaptedSourceType = sourceType;
                        // The XLib-side list and dictionary wrappers are not generic, so their
                        // item side is taken as IXLibObject.
                        if (typeof(IXLibReadOnlyList).IsAssignableFrom(sourceType) || typeof(IXLibReadOnlyDictionaryByString).IsAssignableFrom(sourceType))
                        {
                            adaptedSourceType = typeof(IXLibObject);
                        }
                        else if (sourceDefinitionOrSourceType.IsGenericType)
                        {
                            if (sourceDefinitionOrSourceType == typeof(IReadOnlyList<>) ||
                                sourceDefinitionOrSourceType == typeof(IReadOnlyDictionary<,>) ||
                                targetDefinitionOrTargetType == typeof(IReadOnlyHashedCollection<,>))
                            {
                                // The last type argument is the element of a list or the value of
                                // a dictionary: IReadOnlyDictionary<string, object> gives object.
                                adaptedSourceType = sourceType.GenericTypeArguments.Last();
                            }
                        }

                        Type adaptedTargetType = targetType;
                        if (typeof(IXLibReadOnlyList).IsAssignableFrom(targetType) || typeof(IXLibReadOnlyDictionaryByString).IsAssignableFrom(targetType))
                        {
                            adaptedTargetType = typeof(IXLibObject);
                        }
                        else if (targetDefinitionOrTargetType.IsGenericType)
                        {
                            if (targetDefinitionOrTargetType == typeof(IReadOnlyList<>) ||
                                targetDefinitionOrTargetType == typeof(IReadOnlyDictionary<,>) ||
                                targetDefinitionOrTargetType == typeof(IReadOnlyHashedCollection<,>))
                            {
                                adaptedTargetType = targetType.GenericTypeArguments.Last();
                            }
                        }

                        // For example, a source of IReadOnlyList<IEntity> with a target of
                        // IXLibReadOnlyList closes the adapter over IEntity and IXLibObject.
                        adapterType = adapterType.MakeGenericType(adaptedSourceType, adaptedTargetType);
                    }
                    else
                    {
                        // A generic adapter with any other number of type parameters cannot be
                        // closed here, so the lookup throws with the source type's name.
                        throw new Exception("Unknown generic sdk adapter: " + sourceType.Name);
                    }
                }
            }

            return adapterType;
        }
    }
}
