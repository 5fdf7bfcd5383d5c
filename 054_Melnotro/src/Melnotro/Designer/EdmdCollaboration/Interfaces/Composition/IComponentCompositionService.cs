/*
 * Declares how components are resolved by type or contract name, registered as instances or types,
 * and given their imports, and how a disposable scope wraps a created value.
 */
using System;
using System.Diagnostics;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces.Composition
{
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

    public interface IComponentScope<T> : IDisposable where T : class
    {
        /// <summary>
        /// Hides Value from debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        T Value { get; }
    }
}
