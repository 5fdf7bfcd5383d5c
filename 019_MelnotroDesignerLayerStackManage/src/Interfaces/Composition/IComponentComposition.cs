/*
 * Declares the composition contract through which code gets components by type or contract name,
 * collects every component of a type, registers an instance or a type, and receives a disposable
 * scope wrapping a created component.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Composition {
    using System;
    using System.Diagnostics;
    
    public interface IComponentCompositionService {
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

    public interface IComponentScope<T> : IDisposable where T : class {
        /// <summary>
        /// The attribute hides Value from the debugger's variable windows; as the scope is
        /// IDisposable, callers can wrap it in a using block.
        /// </summary>
        [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        T Value { get; }
    }
}
