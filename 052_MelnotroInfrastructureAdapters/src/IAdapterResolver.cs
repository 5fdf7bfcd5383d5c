using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace Melnotro.Infrastructure.Adapters;

/// <summary>Defines the ability to resolve the type of an adapter which converts an instance of the one type to an instance of another type.</summary>
public interface IAdapterResolver
{
	/// <summary>Resolves an IAdapter type.</summary>
	/// <param name="source">The object to be adapted (can be sourceType or a derived type).</param>
	/// <param name="sourceType">The type of <paramref name="source"/>.</param>
	/// <param name="targetType">The type to which conversion is desired.</param>
	/// <param name="adapterKind">Whether an import or export adapter is needed - an ExportAdapter is an adapter to an IAdapter`2; whereas, an ImportAdapter is an adapter from an IAdapter`2.</param>
	/// <param name="resolutionContext">An object to be passed to the ResolveAdapter(...) method to be used as desired.</param>
	/// <returns>The type of an adapter which converts an object of <paramref name="sourceType"/> to an object of <paramref name="targetType"/>; otherwise, <see langword="null" />.</returns>
	Type ResolveAdapter(object source, Type sourceType, Type targetType, AdapterKind adapterKind, object resolutionContext);
}
