/*
 * Supplies a shared, lazily created strong-type provider factory limited to the layer-stack
 * assembly, and a helper that builds the standard layer-stack library with it. The helper calls
 * the inherited static Create, so its result is typed as the base StrongTypeLibrary. The class
 * adds no members of its own beyond passing constructor arguments to the base.
 */
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries;
using Melnotro.Infrastructure.Composition;
using System;
using System.Reflection;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.LayerStackLibrary;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class LayerStackLibrary : StrongTypeLibrary
    {
        /// <summary>
        /// Only the assembly holding the layer types; AmfLibrary's list adds the material and
        /// fab-profile assemblies as well.
        /// </summary>
        public static readonly Assembly[] MelnotroLayerStackLibrararyStrongTypeAssemblies =
        {
            typeof (AbstractLayer).Assembly
        };

        /// <summary>
        /// Created on first access of the public property below and then reused by every call.
        /// </summary>
        private static Lazy<IStrongTypeProviderFactory> melnotroLayerStackLibraryStrongTypeProviderFactory = new Lazy<IStrongTypeProviderFactory>(() =>
        {
            return new DefaultStrongTypeProviderFactory(MelnotroLayerStackLibrararyStrongTypeAssemblies);
        });

        public static IStrongTypeProviderFactory MelnotroLayerStackLibraryStrongTypeProviderFactory => melnotroLayerStackLibraryStrongTypeProviderFactory.Value;      

        public static Task<StrongTypeLibrary> CreateMelnotroLayerStackLibrary(IContainerFactory containerFactory, IXLibDirectoryReference libraryDirectoryReference)
        {
            // Create resolves to the static method inherited from StrongTypeLibrary, not to
            // AmfLibrary.Create.
            return Create(containerFactory, libraryDirectoryReference, MelnotroLayerStackLibraryStrongTypeProviderFactory, XLibConstants.MelnotroLayerStackLibraryId);
        }

        protected LayerStackLibrary(IContainerFactory containerFactory, IXLibDirectoryReference libraryDirectoryReference, IStrongTypeProviderFactory strongTypeProviderFactory, Guid libraryId)
            : base(containerFactory, libraryDirectoryReference, strongTypeProviderFactory, libraryId)
        {
        }       
    }
}
