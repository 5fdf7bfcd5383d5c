using System;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Infrastructure.Adapters;

/// <summary>An IAdapterFactory provides the capability to get instances which can convert a given type to another type.  Such instances are called "adapters".</summary>
public interface IAdapterFactory
{
	/// <summary>Locates an export adapter for converting <paramref name="source"/>, which is a <paramref name="sourceType"/>, to a <paramref name="targetType"/>.</summary>
	/// <param name="source">The object to convert.</param>
	/// <param name="sourceType">The type of the object to convert.</param>
	/// <param name="targetType">The target type of the intended conversion.</param>
	/// <param name="adapterResolutionContext">An optional arbitrary context object, which will be passed to the adapter when it is instantiated, for use as needed.</param>
	/// <returns>An adapter which converts <paramref name="sourceType"/> instances to <paramref name="targetType"/> instances.</returns>
    IAdapter GetExportAdapter(object source, Type sourceType, Type targetType, object adapterResolutionContext = null);

    /// <summary>
    /// Returns the converted object rather than the adapter that performs the conversion.
    /// </summary>
    object ExportObject(object source, Type sourceType, Type targetType, object adapterResolutionContext = null);

	TTarget ExportObject<TSource, TTarget>(TSource source, object adapterResolutionContext = null);

    /// <summary>
    /// Works in the reverse direction of GetExportAdapter; the dictionary adapter imports target
    /// keys to look them up in its source.
    /// </summary>
    IAdapter GetImportAdapter(object source, Type sourceType, Type targetType, object adapterResolutionContext = null);

    object ImportObject(object source, Type sourceType, Type targetType, object adapterResolutionContext = null);

	/// <summary>
	/// Generic form used for dictionary keys, where TSource is the target key type and TTarget the
	/// source key type.
	/// </summary>
	TTarget ImportObject<TSource, TTarget>(TSource source, object adapterResolutionContext = null);
}
