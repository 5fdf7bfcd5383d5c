namespace Melnotro.Infrastructure.Components
{
    /// <summary>
    /// Gives the components of the host by id: the loaded one, or loads it first.
    /// </summary>
    public interface IComponentLoader
    {
        /// <summary>
        /// The loaded component of that id as <typeparamref name="T"/>; null when it is not loaded.
        /// </summary>
        T GetComponent<T>(ComponentId id) where T : class;

        /// <summary>
        /// The component of that id as <typeparamref name="T"/>, loaded first when it is not yet.
        /// </summary>
        T GetOrLoadComponent<T>(ComponentId id) where T : class;
    }
}
