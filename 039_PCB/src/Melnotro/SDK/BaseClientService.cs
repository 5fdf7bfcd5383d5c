/*
 * Gives each instance a lazily created client channel for contract T, built from channel factories
 * cached per endpoint address and shared by all instances of the same closed generic type. The
 * first Channel read creates the factory if needed and then one channel for this instance under a
 * per-instance lock, and later reads return that same channel. CreateBasicHttpBinding supplies a
 * binding with large message and timeout limits for derived classes.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Melnotro.SDK
{
    public abstract partial class BaseClientService<T> : IDisposable where T : class
    {
        private readonly string address;
        private readonly Binding binding;
        private bool disposed;
        private T channel;
        private readonly object lockObject = new object();

        protected BaseClientService(string urlAddress, Binding binding)
        {
            address = urlAddress;
            this.binding = binding;
        }

        /// <summary>
        /// Static and keyed only by address, so the binding of the first instance to reach an
        /// address is used by all later instances with that address. Under a race GetOrAdd may
        /// build more than one factory, but only one is stored and returned.
        /// </summary>
        private static readonly ConcurrentDictionary<string, ChannelFactory<T>> CacheOfFactories = new ConcurrentDictionary<string, ChannelFactory<T>>();

        public T Channel
        {
            get
            {
                // Checked before locking; once disposed, reads throw instead of creating a new
                // channel.
                if (disposed)
                {
                    throw new ObjectDisposedException(string.Format("Resource ServiceWrapper<{0}> has been disposed", typeof(T)));
                }

                // The lock makes concurrent first reads create a single channel for this instance.
                lock (lockObject)
                {
                    if (channel == null)
                    {
                        var factory = CacheOfFactories.GetOrAdd(address, s => CreateFactory());
                        channel = factory.CreateChannel();
                    }
                }

                return channel;
            }
        }

        private ChannelFactory<T> CreateFactory()
        {
            return new ChannelFactory<T>(binding, new EndpointAddress(address));
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The address must be absolute, since new Uri throws for a relative one; https selects
        /// transport security, and any other scheme leaves the default security mode.
        /// </summary>
        public static BasicHttpBinding CreateBasicHttpBinding(string address)
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = 1073741824, // In bytes (1048576 * 1024. Equals a gigabyte).
                OpenTimeout = TimeSpan.FromMinutes(20),
                SendTimeout = TimeSpan.FromMinutes(20),
                ReceiveTimeout = TimeSpan.FromMinutes(20),
                CloseTimeout = TimeSpan.FromMinutes(5)
            };

            var uri = new Uri(address);
            if (uri.Scheme == Uri.UriSchemeHttps)
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }

            return binding;
        }
    }
}
