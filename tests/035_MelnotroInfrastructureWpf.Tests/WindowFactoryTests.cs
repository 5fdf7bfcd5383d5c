/*
 * Checks which container the window factory resolves a window interface from, using containers
 * that only record Resolve<T> calls and return default. When a parent container is given, the
 * window comes from that container; without one, it comes from the container the factory was built
 * with. In both cases the constructor overrides are named parentWindow and then parentContainer,
 * and the parentContainer override carries whichever container did the resolving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Implementation;
using Xunit;

namespace Melnotro.Infrastructure.Wpf.Tests
{
    /// <summary>
    /// How the window factory picks the window for a window interface: it asks the container for
    /// the class registered under that interface and hands it the parent window and container.
    /// No window is built (WPF does not run here); the container records what it was asked.
    /// </summary>
    public class WindowFactoryTests
    {
        [Fact]
        public void Window_is_resolved_from_the_parent_container_else_from_the_factory_container()
        {
            var root = new RecordingContainer();
            var dialogContainer = new RecordingContainer();
            var factory = new WindowFactory(root);

            // Null parent window with an explicit container. The next call passes neither, so it
            // falls back to the root container.
            factory.Create<IProgressWindow>(null, dialogContainer);
            factory.Create<IStandardDialogWindow>();

            // Single fails unless each container received exactly one request, so neither call
            // leaked to the other container.
            var (type, overrides) = dialogContainer.Resolved.Single();
            Assert.Equal(typeof(IProgressWindow), type);
            Assert.Equal(new[] { "parentWindow", "parentContainer" }, overrides.Select(x => x.Name));
            // Index 1 is parentContainer, by the name order asserted just above.
            Assert.Same(dialogContainer, overrides[1].Value);

            var (rootType, rootOverrides) = root.Resolved.Single();
            Assert.Equal(typeof(IStandardDialogWindow), rootType);
            Assert.Same(root, rootOverrides[1].Value);
        }

        private class RecordingContainer : IDIContainer
        {
            /// <summary>
            /// Records each generic Resolve call with its type argument and the overrides exactly
            /// as passed.
            /// </summary>
            public readonly List<(Type, CtorParameterOverride[])> Resolved = new List<(Type, CtorParameterOverride[])>();

            public T Resolve<T>(params CtorParameterOverride[] ctorParams)
            {
                Resolved.Add((typeof(T), ctorParams));
                // Returning default means the factory gets null windows back; the test only looks
                // at what was requested.
                return default(T);
            }

            public object Engine => null;
            /// <summary>
            /// Every other member throws except Dispose, which does nothing, so a factory that
            /// called anything but the generic Resolve&lt;T&gt; would fail the test.
            /// </summary>
            public void Configure(Action<IContainerConfiguration> configuration) => throw new NotSupportedException();
            public IDIContainer CreateChildContainer() => throw new NotSupportedException();
            public object Resolve(Type type, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public object TryResolve(Type type, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public object Resolve(Type type, string name, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public object TryResolve(Type type, string name, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public IEnumerable ResolveAll(Type type, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public bool IsRegistered(Type type) => throw new NotSupportedException();
            public bool IsRegistered(Type type, string name) => throw new NotSupportedException();
            public T TryResolve<T>(params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public T Resolve<T>(string name, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public T TryResolve<T>(string name, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public IEnumerable<T> ResolveAll<T>(bool includeDefault = false, params CtorParameterOverride[] ctorParams) => throw new NotSupportedException();
            public bool IsRegistered<T>() => throw new NotSupportedException();
            public bool IsRegistered<T>(string name) => throw new NotSupportedException();
            public void Dispose() { }
        }
    }
}
