/*
 * Builds a strong-type library of manufacturing entities and returns typed lists of its templates
 * and fab profiles. The constructor is protected, so outside code gets instances through the async
 * Create methods. These construct the library and await Initialize before handing it out.
 * CreateMelnotroAmfLibrary fixes the manufacturing library id and uses a shared, lazily built
 * provider factory over three assemblies.
 */
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Infrastructure.Composition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing.Libraries
{
    public class AmfLibrary : StrongTypeLibrary, IAmfLibrary
    {
        /// <summary>
        /// Assemblies holding the layer, material and fab-profile types, passed to the default
        /// provider factory.
        /// </summary>
        public static readonly Assembly[] MelnotroAmfLibrararyStrongTypeAssemblies =
        {
            typeof (AbstractLayer).Assembly,
            typeof (PcbLayerMaterial).Assembly,
            typeof (AmfFabProfile).Assembly
        };

        /// <summary>
        /// Built on first access and then shared by every caller; Lazy's default mode runs the
        /// delegate once even when first accessed concurrently.
        /// </summary>
        private static Lazy<IStrongTypeProviderFactory> melnotroAmfLibraryStrongTypeProviderFactory = new Lazy<IStrongTypeProviderFactory>(() =>
        {
            return new DefaultStrongTypeProviderFactory(MelnotroAmfLibrararyStrongTypeAssemblies);
        });

        public static IStrongTypeProviderFactory MelnotroAmfLibraryStrongTypeProviderFactory => melnotroAmfLibraryStrongTypeProviderFactory.Value;

        public static async Task<AmfLibrary> Create(
            IContainerFactory containerFactory, 
            IXLibDirectoryReference libraryDirectoryReference,
            IStrongTypeProviderFactory strongTypeProviderFactory,
            Guid libraryId)
        {
            AmfLibrary library = new AmfLibrary(containerFactory, libraryDirectoryReference, strongTypeProviderFactory, libraryId);

            // The caller receives the library only after Initialize completes, so an uninitialized
            // instance is never returned from here.
            await library.Initialize();

            return library;
        }

        public static Task<AmfLibrary> CreateMelnotroAmfLibrary(IContainerFactory containerFactory, IXLibDirectoryReference libraryDirectoryReference)
        {
            return Create(containerFactory, libraryDirectoryReference, MelnotroAmfLibraryStrongTypeProviderFactory, XLibConstants.MelnotroManufacturingLibraryId);
        }

        protected AmfLibrary(IContainerFactory containerFactory, IXLibDirectoryReference libraryDirectoryReference, IStrongTypeProviderFactory strongTypeProviderFactory, Guid libraryId)
            : base(containerFactory, libraryDirectoryReference, strongTypeProviderFactory, libraryId)
        {
        }

        public IReadOnlyList<IAmfTemplate> GetTemplates()
        {
            // Takes entities with the template type id, then OfType drops any that do not
            // implement IAmfTemplate; ToList returns a snapshot, empty when none match.
            return base.GetEntitiesOfType(AmfTemplate.EntityTypeId).OfType<IAmfTemplate>().ToList();            
        }

        public IReadOnlyList<IAmfFabProfile> GetFabProfiles()
        {
            // Same filtering as GetTemplates, keyed by the fab-profile type id.
            return base.GetEntitiesOfType(AmfFabProfile.EntityTypeId).OfType<IAmfFabProfile>().ToList();
        }
    }
}
