namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// An observable hashed collection is also handed out read-only (013's data source gives its
    /// types, properties and enum values to callers as IReadOnlyHashedCollection views); the
    /// members are those of the class.
    /// </summary>
    public partial class ObservableHashedCollection<TKey, TValue> : IReadOnlyHashedCollection<TKey, TValue>
    {
    }
}
