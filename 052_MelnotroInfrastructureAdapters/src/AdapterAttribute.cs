namespace Melnotro.Infrastructure.Adapters;

/// <summary>
/// Indicates that a class is an adapter between a source type and a target type.
/// </summary>
/// <param name="sourceType">The adapter's <see cref="IAdapter.SourceType"/>.</param>
/// <param name="targetType">The adapter's <see cref="IAdapter.TargetType"/>.</param>
/// <param name="adapterKind">The adapter's <see cref="IAdapter.AdapterKind"/>.</param>
[AttributeUsage(AttributeTargets.Class)]
public class AdapterAttribute(
   Type sourceType,
   Type targetType,
   AdapterKind adapterKind) : Attribute {
   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.SourceType"/>.
   /// </summary>
   public Type SourceType { get; } = sourceType;

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.TargetType"/>.
   /// </summary>
   public Type TargetType { get; } = targetType;

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.AdapterKind"/>.
   /// </summary>
   public AdapterKind AdapterKind { get; } = adapterKind;
}
