using System;

namespace Melnotro.Infrastructure.Adapters;

/// <summary>This is the interface shared by all adapters.</summary>
public interface IAdapter
{
	/// <summary>The given kind of adapter.</summary>
	AdapterKind AdapterKind { get; }

    /// <summary>The source type given at instantiation.</summary>
    Type SourceType { get; }

	/// <summary>The target type of the adapter.  The instance is an adapter to this type.</summary>
	Type TargetType { get; }

	/// <summary>The effective source object given at construction.</summary>
	object SourceObject { get; }

	/// <summary>
	/// The adapted target object.
	/// </summary>
	object TargetObject { get; }

	/// <summary>The adapter factory which created this adapter.</summary>
	IAdapterFactory AdapterFactory { get; }

	/// <summary>The resolution context, if any, which was used when the AdapterFactory was called to instantiate the adapter; otherwise, null.</summary>
	object ResolutionContext { get; }
}
