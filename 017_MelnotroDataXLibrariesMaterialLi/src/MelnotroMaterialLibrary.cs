/*
 * Builds one strong-type provider factory over the assembly holding PcbLayerMaterial, created
 * lazily on the first read of StrongTypeProviderFactory and then shared.
 */
using System;
using System.Reflection;
using Melnotro.Data.Dimensional;

namespace Melnotro.Data.XLibraries.MaterialLibrary
{
    using DataContracts;
    using DataSource;

    public class MelnotroMaterialLibrary
    {
        static public readonly System.Reflection.Assembly[] StrongTypeAssemblies = new Assembly[]
        { 
            typeof(PcbLayerMaterial).Assembly 
        };

        /// <summary>
        /// Lazy in its default mode is thread-safe, so concurrent first reads build the factory
        /// only once.
        /// </summary>
        static System.Lazy<IStrongTypeProviderFactory> strongTypeProviderFactory = new Lazy<IStrongTypeProviderFactory>( () =>
        {
            return new DefaultStrongTypeProviderFactory( StrongTypeAssemblies);
        });

        public static IStrongTypeProviderFactory StrongTypeProviderFactory { get { return strongTypeProviderFactory.Value; } }
    }

}
