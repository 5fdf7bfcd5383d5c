/*
 * Maps a source object, source type, target type and adapter kind to an adapter type. Adapter
 * types are registered from their AdapterAttribute into a dictionary keyed by source type, target
 * type and kind. ResolveAdapter runs a chain of strategies under the dictionary lock and returns
 * the first non-null answer. In order, these are: identical types, unwrapping an adapter of a
 * different kind, an exact registered key with generic closing, a service-name probe for import
 * sources, then any assignable registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Melnotro.Infrastructure.Adapters;

public class DefaultAdapterResolver : IAdapterResolver
{
    /// <summary>
    /// Strategies in the order they are tried; subclasses can reorder or extend the list, and the
    /// delegates bind through virtual dispatch, so overrides take effect.
    /// </summary>
    protected List<AdapterResolverMethod> AdapterResolverMethods { get; } = [];

    /// <summary>
    /// Holds one adapter type per key, and is also the lock that guards registration and
    /// resolution.
    /// </summary>
    private readonly Dictionary<AdapterTypeKey, Type> adapterRepository = [];

    public DefaultAdapterResolver()
    {
        this.AdapterResolverMethods.Add(FindTransparent);
        this.AdapterResolverMethods.Add(FindInverse);
        this.AdapterResolverMethods.Add(FindExact);
        this.AdapterResolverMethods.Add(FindDispatch);
        this.AdapterResolverMethods.Add(FindAnyCompatible);
    }

    public void RegisterAdapter(Type adapterType)
    {
        adapterType = adapterType ?? throw new ArgumentNullException(nameof(adapterType));

        var adapterAttribute = adapterType.GetCustomAttribute<AdapterAttribute>();
        if (adapterAttribute == null) {
            throw new ArgumentException("AdapterAttribute not found on type " + adapterType.FullName, nameof(adapterType));
        }

        var key = new AdapterTypeKey(adapterAttribute.SourceType, adapterAttribute.TargetType, adapterAttribute.AdapterKind);
        lock (this.adapterRepository) {
            // Registering a second type with the same source, target and kind replaces the first.
            this.adapterRepository[key] = adapterType;
        }
    }

    public void RegisterAdapters(IEnumerable<Type> adapterTypes)
    {
        adapterTypes = adapterTypes ?? throw new ArgumentNullException(nameof(adapterTypes));

        foreach (var adapterType in adapterTypes) {
            RegisterAdapter(adapterType);
        }
    }

    public void RegisterAdapters(Assembly assembly)
    {
        assembly = assembly ?? throw new ArgumentNullException(nameof(assembly));

        // The query is lazy, so the attribute lookup runs inside the lock below. Types without
        // AdapterAttribute are skipped here, whereas RegisterAdapter rejects them.
        var adapterTypes = assembly.GetTypes()
            .Select(x => new
            {
                Type = x,
                Attr = x.GetCustomAttribute<AdapterAttribute>()
            })
            .Where(x => x.Attr != null);

        lock (this.adapterRepository) {
            foreach (var adapterType in adapterTypes) {
                var key = new AdapterTypeKey(adapterType.Attr!.SourceType, adapterType.Attr.TargetType, adapterType.Attr.AdapterKind);
                this.adapterRepository[key] = adapterType.Type;
            }
        }
    }

    public Type? ResolveAdapter(object source, Type sourceType, Type targetType, AdapterKind adapterKind, object? resolutionContext)
    {
        Type? resolvedAdapterType = null;
        // The lock is held across all strategies, so registrations wait until resolution finishes
        // and each strategy sees one consistent repository.
        lock (this.adapterRepository) {
            foreach (var method in this.AdapterResolverMethods) {
                resolvedAdapterType = method(source, sourceType, targetType, adapterKind, this.adapterRepository, resolutionContext);
                if (resolvedAdapterType != null) {
                    break;
                }
            }
        }
        return resolvedAdapterType;
    }

    protected virtual Type? FindTransparent(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext)
    {
        // Matching source and target types need no conversion, so TransparentAdapter is chosen
        // before any registration is consulted.
        if (targetType != sourceType) {
            return null;
        }

        return typeof(TransparentAdapter);
    }

    protected virtual Type? FindInverse(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext)
    {
        // Only a source that is itself an adapter of a different kind qualifies, and only when the
        // caller asks for that adapter's original source type. For example, importing an Export
        // adapter back to the type it wraps gives InverseAdapter.
        if (source is not IAdapter sourceAdapter || sourceAdapter.AdapterKind == adapterKind) {
            return null;
        }

        if (targetType != sourceAdapter.SourceType) {
            return null;
        }

        return typeof(InverseAdapter);
    }

    protected virtual Type? FindExact(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext)
    {
        // Generic types are reduced to their open definitions, so registrations for generic
        // sources or targets must name the open types; IReadOnlyList<Foo> to IReadOnlyList<IBar>
        // looks up IReadOnlyList<> to IReadOnlyList<>.
        var key = new AdapterTypeKey(sourceType.IsGenericType ? sourceType.GetGenericTypeDefinition() : sourceType,
            targetType.IsGenericType ? targetType.GetGenericTypeDefinition() : targetType,
            adapterKind);

        if (!adapterRepository.TryGetValue(key, out var adapterType)) {
            return null;
        }

        if (!adapterType.IsGenericType) {
            return adapterType;
        }

        // When both sides are generic and the adapter's arity equals their combined arity, the
        // source arguments come first: a two-parameter adapter for IReadOnlyList<Foo> to
        // IReadOnlyList<IBar> closes as Adapter<Foo, IBar>.
        if (sourceType.IsGenericType && targetType.IsGenericType && adapterType.GetGenericArguments().Length == sourceType.GetGenericArguments().Length + targetType.GetGenericArguments().Length) {
            var genericArgs = sourceType.GetGenericArguments()
                .Concat(targetType.GetGenericArguments())
                .ToArray();
            adapterType = adapterType.MakeGenericType(genericArgs);
        }
        else if (adapterType.GetGenericArguments().Length == 2) {

            // Otherwise a two-parameter adapter is closed over element types: the last type
            // argument for IReadOnlyList and IReadOnlyDictionary, and the type itself for anything
            // else. IReadOnlyDictionary<string, Foo> to IReadOnlyDictionary<string, IBar> has four
            // arguments, so it lands here and closes over Foo and IBar.
            var adapterSourceTypeToAssign = sourceType;
            if (sourceType.IsGenericType) {
                if (sourceType.GetGenericTypeDefinition() == typeof(IReadOnlyList<>) || sourceType.GetGenericTypeDefinition() == typeof(IReadOnlyDictionary<,>)) {
                    adapterSourceTypeToAssign = sourceType.GenericTypeArguments.Last();
                }
            }

            var adapterTargetTypeToAssign = targetType;
            if (targetType.IsGenericType) {
                if (targetType.GetGenericTypeDefinition() == typeof(IReadOnlyList<>) || targetType.GetGenericTypeDefinition() == typeof(IReadOnlyDictionary<,>)) {
                    adapterTargetTypeToAssign = targetType.GenericTypeArguments.Last();
                }
            }

            adapterType = adapterType.MakeGenericType(adapterSourceTypeToAssign, adapterTargetTypeToAssign);
        }
        else {
            throw new Exception("Unknown generic adapter: " + sourceType.Name);
        }
        return adapterType;
    }

    protected virtual Type? FindDispatch(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext)
    {
        // Only imports are probed, and only from sources that can answer service-name queries.
        if (adapterKind != AdapterKind.Import) {
            return null;
        }
        if (source is not IDxpDispSupportService imp) {
            return null;
        }

        Type? adapterType = null;
        // Candidates are import registrations whose source is an interface and whose target
        // satisfies the requested type; the first one the source supports, in dictionary
        // enumeration order, wins.
        var list = adapterRepository.Where(x => x.Key.AdapterKind == adapterKind && targetType.IsAssignableFrom(x.Key.TargetType) && x.Key.SourceType.IsInterface);
        foreach (var item in list) {
            var name = item.Key.SourceType.Name;
            if (name.StartsWith("I")) {
                name = name[1..];
            }
            if (imp.SupportsService(name)) {
                adapterType = item.Value;
                break;
            }
        }

        return adapterType;
    }

    protected virtual Type? FindAnyCompatible(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext)
    {
        // Last resort: the first registration of the same kind whose source type accepts the given
        // source type and whose target type can stand in for the requested one. When several
        // match, dictionary enumeration order decides.
        return adapterRepository.Where(kv => kv.Key.AdapterKind == adapterKind)
            .Where(kv => kv.Key.SourceType.IsAssignableFrom(sourceType) && targetType.IsAssignableFrom(kv.Key.TargetType))
            .Select(kv => kv.Value)
            .FirstOrDefault();
    }

    /// <summary>
    /// The shape every strategy shares; a null result means the strategy does not apply and the
    /// next one is tried.
    /// </summary>
    protected delegate Type? AdapterResolverMethod(object source, Type sourceType, Type targetType, AdapterKind adapterKind, IReadOnlyDictionary<AdapterTypeKey, Type> adapterRepository, object? resolutionContext);
}
