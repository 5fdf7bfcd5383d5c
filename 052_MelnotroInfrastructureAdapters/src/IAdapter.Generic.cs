namespace Melnotro.Infrastructure.Adapters
{
	// Strong typed interface sharing aspects which use both source and target type.
	/// <summary>The strong-typed generic version of the IAdapter interface.</summary>
    /// <typeparam name="TSource">The given input source type - all implementations must take as a constructor parameter.</typeparam>
    /// <typeparam name="TTarget">The target type of the adapter.  The instance is an adapter to this type.</typeparam>
	public interface IAdapter<in TSource, out TTarget> : IAdapter
    {
        /// <summary>
        /// The adapted target object.
        /// </summary>
        new TTarget TargetObject { get; }
    }
}
