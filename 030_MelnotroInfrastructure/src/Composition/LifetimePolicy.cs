namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// How long a registered object lives in the container.
    /// </summary>
    public enum LifetimePolicy
    {
        /// <summary>A new object for every resolve.</summary>
        Transient,

        /// <summary>One object, owned and disposed by the container.</summary>
        Singleton,

        /// <summary>One object per resolve call graph.</summary>
        PerRequest,

        /// <summary>One object held weakly; its owner is outside the container.</summary>
        External,

        /// <summary>Same as <see cref="External"/>.</summary>
        ExternallyControlled = External,

        /// <summary>Same as <see cref="Singleton"/>: the container controls the lifetime.</summary>
        Container = Singleton,
    }
}
