namespace Melnotro.Infrastructure.Composition
{
    /// <summary>
    /// Creates containers for components that need a container of their own (a library, a
    /// manufacturer connection) while still seeing the registrations of the application.
    /// </summary>
    public interface IContainerFactory
    {
        IDIContainer CreateContainer();
    }
}
