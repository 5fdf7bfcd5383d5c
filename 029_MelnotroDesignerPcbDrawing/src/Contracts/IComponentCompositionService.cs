using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
	/// <summary>
	/// Provides interfaces for managing the instance of objects that are subject to automatic DI (dependency injection).
	/// </summary>
	public interface IComponentCompositionService
    {
	    /// <summary>
		/// Resolves an instance of a component.
		/// </summary>
		/// <typeparam name="T">Component type.</typeparam>
		/// <returns>Instance of the specified type.</returns>
		T Resolve<T>();

		/// <summary>
		/// Resolves an instance of a component.
		/// </summary>
		/// <typeparam name="T">Component type.</typeparam>
		/// <param name="contractName">Component type contract name.</param>
		/// <returns>Instance of the specified type.</returns>
		T Resolve<T>(string contractName);

		/// <summary>
		/// Tries to resolve an instance of an object without throwing overhead exceptions.
		/// </summary>
		/// <typeparam name="T">Component type.</typeparam>
		/// <returns>Instance of the specified type or null if it is not found.</returns>
		T TryResolve<T>();

		/// <summary>
		/// Tries to resolve an instance of an object without throwing overhead exceptions.
		/// </summary>
		/// <typeparam name="T">Component type.</typeparam>
		/// <param name="contractName">Component type contract name.</param>
		/// <returns>Instance of the specified type or null if it is not found.</returns>
		T TryResolve<T>(string contractName);

		/// <summary>
		/// Resolves an instance of a component.
		/// </summary>
		/// <param name="typeObject">Component type.</param>
		/// <returns>Instance of the specified type.</returns>
		object Resolve(Type typeObject);

		/// <summary>
		/// Resolves an instance of a component.
		/// </summary>
		/// <param name="typeObject">Component type.</param>
		/// <param name="contractName">Component type contract name.</param>
		/// <returns>Instance of the specified type.</returns>
		object Resolve(Type typeObject, string contractName);

		/// <summary>
		/// Resolves all registered instances of objects of a given type.
		/// </summary>
		/// <typeparam name="T">Instance type.</typeparam>
		/// <returns>Instances found.</returns>
		T[] ResolveAll<T>();

		/// <summary>
		/// Creates a scope and composes the given type.
		/// </summary>
		/// <typeparam name="T">Scope type.</typeparam>
		/// <returns>Created scope.</returns>
		IComponentScope<T> Create<T>() where T : class;

        /// <summary>
        /// Applies DI on the specified object without saving an instance of it.
        /// </summary>
        /// <param name="component">Object on which to apply DI.</param>
        void ComposeParts(object component);

		/// <summary>
        /// Applies automatic resolving (DI) on the specified object only once.
        /// </summary>
        /// <param name="component">Object to resolve.</param>
        void SatisfyImportsOnce(object component);

		/// <summary>
        /// Registers an instance of a component for DI.
        /// </summary>
        /// <typeparam name="T">Component type.</typeparam>
        /// <param name="instance">Instance of the component.</param>
        void RegisterComponent<T>(T instance);

		/// <summary>
        /// Registers an instance of a component for DI. Type will be resolved using DI on creation.
        /// </summary>
        /// <typeparam name="T">Component type.</typeparam>
        void RegisterComponent<T>();
	}

    /// <summary>
    /// Represents a scope created by <see cref="IComponentCompositionService"/>.
    /// </summary>
    /// <typeparam name="T">Scope type.</typeparam>
    public interface IComponentScope<T> : IDisposable
        where T : class
    {
        /// <summary>
        /// Gets the scope's value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        T Value { get; }
    }
}
