/*
 * Tests UnityContainerAdapter, which serves itself as IDIContainer, through its Configure builder.
 * It covers type and instance registrations, named registrations, and the Singleton, Transient,
 * PerRequest and External lifetimes. It also covers constructor parameter overrides at
 * registration and at resolve time, child containers, ResolveAll and TryResolve. Greeter has two
 * constructors so overrides can be seen picking one, and it records Dispose so the tests can see
 * which lifetimes dispose their objects.
 */
using System;
using System.Linq;
using Xunit;

namespace Melnotro.Infrastructure.Composition.Unity.Tests
{
    public class UnityContainerAdapterTests
    {
        public interface IClock { }

        public class Clock : IClock { }

        public interface IGreeter
        {
            string Greet();
        }

        public class Greeter : IGreeter, IDisposable
        {
            /// <summary>
            /// Without an override, the container can fill this constructor's only parameter from
            /// its registrations, and the greeting defaults to "Hello".
            /// </summary>
            public Greeter(IClock clock) : this(clock, "Hello")
            {
            }

            public Greeter(IClock clock, string greeting)
            {
                Clock = clock;
                Greeting = greeting;
            }

            public IClock Clock { get; }
            public string Greeting { get; }
            public bool Disposed { get; private set; }

            public string Greet() => Greeting;

            /// <summary>
            /// Only sets a flag, which the tests read to see whether the container disposed the
            /// object.
            /// </summary>
            public void Dispose() => Disposed = true;
        }

        [Fact]
        public void Resolves_registrations_with_constructor_overrides_and_lifetimes()
        {
            using (var container = new UnityContainerAdapter())
            {
                container.Configure(config => config
                    .RegisterType(typeof(IClock), typeof(Clock), null, LifetimePolicy.Singleton)
                    .RegisterType(typeof(IGreeter), typeof(Greeter), "formal", LifetimePolicy.Transient,
                        new CtorParameterOverride("greeting", "Good day")));

                // The registration's override picks the two-parameter constructor and fills the
                // other parameter from the container.
                var formal = (Greeter) container.Resolve<IGreeter>("formal");
                Assert.Equal("Good day", formal.Greet());
                // The singleton IClock injected into Greeter is the same instance returned by a
                // direct resolve.
                Assert.Same(container.Resolve<IClock>(), formal.Clock);
                // Transient: each resolve builds a new Greeter.
                Assert.NotSame(formal, container.Resolve<IGreeter>("formal"));

                // An override given at resolve time reaches the constructor too.
                Assert.Equal("Hi", container.Resolve<IGreeter>("formal", new CtorParameterOverride("greeting", "Hi")).Greet());

                // The adapter serves itself as the container and as the factory of child containers.
                Assert.Same(container, container.Resolve<IDIContainer>());
                var factory = container.Resolve<IContainerFactory>();
                using (var child = factory.CreateContainer())
                {
                    // The child container hands out the parent's singleton.
                    Assert.Same(container.Resolve<IClock>(), child.Resolve<IClock>());
                }
            }
        }

        [Fact]
        public void Per_request_objects_live_and_die_with_their_child_container()
        {
            using (var container = new UnityContainerAdapter())
            {
                container.Configure(config => config
                    .RegisterType(typeof(IClock), typeof(Clock), null, LifetimePolicy.Transient)
                    .RegisterType(typeof(IGreeter), typeof(Greeter), null, LifetimePolicy.PerRequest));

                Greeter inChild;
                using (var child = container.CreateChildContainer())
                {
                    inChild = (Greeter) child.Resolve<IGreeter>();
                    // PerRequest: one instance within a child container, and a different one from
                    // the root.
                    Assert.Same(inChild, child.Resolve<IGreeter>());
                    Assert.NotSame(inChild, container.Resolve<IGreeter>());
                    // A transient IClock is new on every resolve, even inside one child.
                    Assert.NotSame(child.Resolve<IClock>(), child.Resolve<IClock>());
                }
                // Disposing the child container disposed its per-request Greeter.
                Assert.True(inChild.Disposed);
            }
        }

        [Fact]
        public void Instances_named_registrations_and_what_is_not_registered()
        {
            using (var container = new UnityContainerAdapter())
            {
                var external = new Greeter(new Clock(), "Ext");
                container.Configure(config => config
                    .RegisterInstance(typeof(IGreeter), null, new Greeter(new Clock(), "Default"))
                    .RegisterInstance(typeof(IGreeter), "ext", external, LifetimePolicy.External));

                // Unity lists only named registrations; the default one is added on request.
                Assert.Equal(new[] { "Ext" }, container.ResolveAll<IGreeter>().Select(x => x.Greet()));
                Assert.Equal(new[] { "Default", "Ext" }, container.ResolveAll<IGreeter>(true).Select(x => x.Greet()));
                // An unregistered type gives null from TryResolve instead of throwing.
                Assert.Null(container.TryResolve<IClock>());

                // Registered, but its constructor needs an IClock nobody registered.
                container.Configure(config => config.RegisterType(typeof(IGreeter), typeof(Greeter), "bad", LifetimePolicy.Transient));
                // TryResolve also returns null when construction fails for lack of a dependency,
                // since IClock is not registered in this test.
                Assert.Null(container.TryResolve<IGreeter>("bad"));

                // No constructor takes a parameter of that name.
                Assert.Throws<InvalidOperationException>(() => container.Configure(config =>
                    config.RegisterType(typeof(IGreeter), typeof(Greeter), "x", LifetimePolicy.Transient, new CtorParameterOverride("salutation", "Hey"))));
                // The container is disposed here and again by the using block, and the second
                // dispose must not throw.
                container.Dispose();
                // An External instance is left undisposed when the container is disposed.
                Assert.False(external.Disposed);
            }
        }
    }
}
