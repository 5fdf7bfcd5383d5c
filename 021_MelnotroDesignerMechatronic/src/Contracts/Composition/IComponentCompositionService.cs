/*
 * Declares one contract for looking up components by type or contract name, registering instances
 * or types, and composing parts; each Resolve overload has a TryResolve twin with the same
 * arguments.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Composition
{
    /// <summary>
    /// Resolves and registers components of the application.
    /// </summary>
    public interface IComponentCompositionService
    {
        T Resolve<T>();
        T Resolve<T>(string contractName);
        T TryResolve<T>();
        T TryResolve<T>(string contractName);
        T[] ResolveAll<T>();
        IComponentScope<T> Create<T>() where T : class;
        void ComposeParts(object component);
        void SatisfyImportsOnce(object component);
        void RegisterComponent<T>(T instance);
        void RegisterComponent<T>();
    }
}
