namespace Melnotro.Infrastructure.Adapters
{
    /// <summary>
    /// Serves as a transparent adapter for objects derived from the source type being adapted to the target type.
    /// <para />
    /// This adapter works with source objects that derive from the base type. For instance, if the target type is
    /// <c>DFarm.Part</c>, this adapter will handle any source object that derives from the <c>DFarm.Part</c> class.
    /// </summary>
    public class TransparentAdapter : IAdapter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransparentAdapter"/> class.
        /// </summary>
        /// <param name="source">The source object being adapted.</param>
        /// <param name="sourceType">The type of the source object.</param>
        /// <param name="targetType">The target (base) type of the source object.</param>
        /// <param name="adapterKind">The kind of this adapter.</param>
        /// <param name="adapterFactory">The adapter factory instance that is managing this adapter.</param>
        /// <param name="resolutionContext">An optional resolution context passed upon resolving the underlying source
        /// object (which might be used for dynamic adaptation).</param>
        /// <exception cref="System.ArgumentException">
        /// The specified <paramref name="source"/> object does not match the specified <paramref name="sourceType"/>,
        /// or the specified <paramref name="sourceType"/> does not match the specified <paramref name="targetType"/>.
        /// </exception>
        public TransparentAdapter(
            object source,
            System.Type sourceType,
            System.Type targetType,
            AdapterKind adapterKind,
            IAdapterFactory adapterFactory,
            object? resolutionContext = null)
        {
            // The check uses the runtime type, so a source whose declared type is an interface or
            // base class passes as long as the actual object implements or derives from it. A null
            // source throws NullReferenceException here, before either ArgumentException.
            if (!sourceType.IsAssignableFrom(source.GetType()))
            {
                throw new System.ArgumentException(
                    "Source type does not match source object",
                    nameof(sourceType));
            }

            // This runs after the object check. Together the two checks make the object assignable
            // to the target type, so handing it out as the target type never fails a cast. Equal
            // types pass, since a type is assignable from itself.
            if (!targetType.IsAssignableFrom(sourceType))
            {
                throw new System.ArgumentException(
                    "Target type does not match source type",
                    nameof(targetType));
            }

            AdapterKind = adapterKind;
            SourceType = sourceType;
            TargetType = targetType;
            SourceObject = source;
            // Target and source are the same reference, so nothing is copied or wrapped and
            // identity holds. The target type only narrows how callers see the object.
            TargetObject = source;
            AdapterFactory = adapterFactory;
            ResolutionContext = resolutionContext;
        }

        /// <summary>
        /// Gets the kind of this adapter.
        /// </summary>
        protected AdapterKind AdapterKind { get; }

        /// <summary>
        /// Gets the type of the source object of this adapter.
        /// </summary>
        protected System.Type SourceType { get; }

        /// <summary>
        /// Gets the target type of the adapter, i. e. the base type of the source object.
        /// </summary>
        protected System.Type TargetType { get; }

        /// <summary>
        /// Gets the source object of this adapter.
        /// </summary>
        protected object SourceObject { get; }

        /// <summary>
        /// Gets the resolved target/adapted object of this adapter.
        /// </summary>
        protected object TargetObject { get; }

        /// <summary>
        /// Gets the adapter factory managing this adapter.
        /// </summary>
        protected IAdapterFactory AdapterFactory { get; }

        /// <summary>
        /// Gets the optional resolution context passed upon resolving the underlying source object (which might be
        /// used for dynamic adaptation).
        /// </summary>
        protected object? ResolutionContext { get; }

        /// <summary>
        /// The interface members are implemented explicitly and forward to protected properties.
        /// Subclasses can read the values, while outside callers see them only through IAdapter.
        /// </summary>
        AdapterKind IAdapter.AdapterKind => AdapterKind;

        System.Type IAdapter.SourceType => SourceType;

        System.Type IAdapter.TargetType => TargetType;

        object IAdapter.SourceObject => SourceObject;

        object IAdapter.TargetObject => TargetObject;

        IAdapterFactory IAdapter.AdapterFactory => AdapterFactory;

        /// <summary>
        /// This may be null when no context was given. It is stored as passed and is not checked
        /// here.
        /// </summary>
        object? IAdapter.ResolutionContext => ResolutionContext;
    }
}
