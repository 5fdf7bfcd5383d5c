/*
 * Declares contracts for active manufacturing libraries: options that hold a library directory
 * reference, a library that lists templates and fab profiles, and two providers that each expose a
 * library and a change event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Infrastructure.Composition;




namespace Melnotro.ActiveManufacturing.Libraries
{
    /// <summary>
    /// Libraries options.
    /// </summary>
    public interface IAmfLibrariesOptions
    {
        /// <summary>
        /// The library directory these options point to.
        /// </summary>
        IXLibDirectoryReference XLibDirectoryReference { get; }
    }

    /// <summary>
    /// Adds template and fab profile lists to the strongly typed library and entity provider
    /// contracts.
    /// </summary>
    public interface IAmfLibrary : IStrongTypeLibrary, IEntityProvider
    {
        IReadOnlyList<IAmfTemplate> GetTemplates();
        IReadOnlyList<IAmfFabProfile> GetFabProfiles();
    }

    /// <summary>
    /// The library provider.
    /// </summary>
    public interface IMelnotroAmfLibraryProvider : IServiceProvider<IAmfLibrary>
    {
        event EventHandler LibraryChanged;
    }

    /// <summary>
    /// LayerstackLibraryProvider.
    /// </summary>
    public interface IMelnotroLayerStackLibraryProvider : IServiceProvider<IStrongTypeLibrary>
    {
        /// <summary>
        /// The layer stack provider's own change event, separate from the active manufacturing
        /// provider's event.
        /// </summary>
        event EventHandler LibraryChanged;
    }
}
