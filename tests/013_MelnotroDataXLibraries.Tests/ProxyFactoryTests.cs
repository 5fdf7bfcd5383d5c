/*
 * Checks that DefaultLibraryProxyFactory picks a provider from a Unity container adapter. The
 * container is set up with itself as IDIContainer and LocalXLibraryProxyProvider registered under
 * the name "local". With that setup, a file reference opens as an XLibLocalLibrary and a
 * runtime-service reference opens by name. An already-open library is handed back as it is, and an
 * http URI is refused.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Composition.Unity;
using Xunit;

namespace Melnotro.Data.XLibraries.Tests
{
    public class ProxyFactoryTests
    {
        [Fact]
        public async Task The_factory_opens_local_and_runtime_libraries_through_the_registered_provider_and_refuses_other_uris()
        {
            using (var container = new UnityContainerAdapter())
            {
                // The container registers itself under the External lifetime policy, and the local
                // provider is a named singleton.
                container.Configure(config => config
                    .RegisterInstance(typeof(IDIContainer), null, container, LifetimePolicy.External)
                    .RegisterType(typeof(IXLibraryProxyProvider), typeof(LocalXLibraryProxyProvider), "local", LifetimePolicy.Singleton));
                var factory = new DefaultLibraryProxyFactory(container);

                // The finally block deletes the temp file whether or not the assertions pass.
                var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlib");
                try
                {
                    var local = await factory.CreateProxy(new XLibraryReference { Id = Guid.NewGuid(), Name = "Local", Uri = new Uri(file) });
                    Assert.IsType<XLibLocalLibrary>(local);
                    Assert.Equal("Local", local.Name);
                    ((IDisposable)local).Dispose();
                }
                finally
                {
                    File.Delete(file);
                }

                var runtime = await factory.CreateProxy(XLibRuntimeLibraryUriHelper.GetLibraryReference(
                    XLibRuntimeLibraryUriHelper.CreateXLibRuntimeServiceUri("Memory", Guid.NewGuid(), Guid.NewGuid())));
                Assert.Equal("Memory", runtime.Name);
                // Passing an open library back in as the reference returns that same object rather
                // than a new proxy.
                Assert.Same(runtime, await factory.CreateProxy(runtime));

                // Only the local provider is registered, and the expected message "Can not create
                // library proxy" shows that no provider takes an http URI.
                var error = await Assert.ThrowsAnyAsync<Exception>(() => factory.CreateProxy(new XLibraryReference { Uri = new Uri("http://xlibs.example/lib") }));
                Assert.Contains("Can not create library proxy", error.Message);
            }
        }
    }
}
