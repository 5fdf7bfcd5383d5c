using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.DesignData;
using Melnotro.ActiveManufacturing.Dfm;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Threading;
using Melnotro.Infrastructure.Validation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Per-source application state for a quoting session: manufacturer, template, fabrication
    /// profile and derived data managers.
    /// </summary>
    public interface IAmfApplication
    {
        IAmfSourceInfo SourceInfo { get; }

        object Context { get; }

        IDimPreferences DimPreferences { get; }

        CultureInfo Culture { get; set; }

        Currency Currency { get; set; }

        /// <summary>
        /// Gets the AMF manufacturers list manager.
        /// </summary>
        IDataManager<IReadOnlyList<AmfManufacturerInfoDto>> ManufacturersListManager { get; }

        /// <summary>
        /// Gets the manufacturer data manager.
        /// </summary>
        IDataManager<IAmfManufacturerData> ManufacturerDataManager { get; }

        /// <summary>
        /// Gets the design-specific manufacturer data manager.
        /// </summary>
        IDataManager<IAmfDesignSpecificManufacturerData> DesignSpecificManufacturerDataManager { get; }

        /// <summary>
        /// Gets the PCB design data manager.
        /// </summary>
        IDataManager<IAmfPcbDesignData> DesignDataManager { get; }

        /// <summary>
        /// Gets the AMF manufacturing templates data manager.
        /// </summary>
        IDataManager<IAmfManufacturingTemplateData> ManufacturingTemplateManager { get; }

        /// <summary>
        /// Gets the quote data manager.
        /// </summary>

        IDataManager<IAmfQuote> QuoteManager { get; }

        /// <summary>
        /// Gets the AMF DFM Report manager
        /// </summary>
        IDataManager<IAmfDfmReport> DfmReportManager { get; }

        /// <summary>
        /// Gets the fabrication profile selection mode.
        /// </summary>
        EAmfProfileSelectionMode FabProfileSelectionMode { get; }

        /// <summary>
        /// Gets the selected manufacturer fabrication profile.
        /// </summary>
        IAmfFabProfile FabProfile { get; }

        /// <summary>
        /// Gets the design-driven enabled options sets.
        /// </summary>
        IEnumerable<IAmfOptionSet> DesignDrivenOptionSets { get; }
        
        /// <summary>
        /// Recovers the application from an invalid initialization state (e.g. Initialize).
        /// </summary>
        Task RecoverInvalidState();

        /// <summary>
        /// Sets the manufacturer (if <c>null</c>, the first available will be selected).
        /// </summary>
        /// <param name="manufacturerId">The manufacturer unique id.</param>
        Task SetManufacturer(Guid? manufacturerId);

        /// <summary>
        /// Sets the current manufacturing template (if <c>null</c>, the first will be selected).
        /// </summary>
        /// <param name="templateId">The manufacturing template unique id.</param>
        Task SetTemplate(Guid? templateId);

        /// <summary>
        /// Sets the fabrication profile to be used by quotes.
        /// </summary>
        /// <param name="selectionMode">The fabrication profile selection mode.</param>
        /// <param name="fabProfileId">The manufacturer fabrication profile id.</param>
        Task SetFabProfile(EAmfProfileSelectionMode selectionMode, Guid? fabProfileId);

        /// <summary>
        /// Sets a Template property to a specific value and refreshes the applicable options.
        /// </summary>
        /// <param name="args">The set template property arguments.</param>
        Task SetTemplateProperty(SetTemplatePropertyArgs args);

        /// <summary>
        /// The currently selected manufacturer material library.
        /// </summary>
        IXLibraryReference ManufacturerMaterialLibrary { get; }

        /// <summary>
        /// Exports the material library.
        /// </summary>
        Task ExportMaterialLibrary(Uri destinationUri, IProgress<double> progress, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// A list of all the manufacturer's predefined stackups.
        /// </summary>
        IReadOnlyList<IAmfStackupTemplate> ManufacturerStackupTemplates { get; }

        /// <summary>
        /// Exports the stackups to the specified folder path.
        /// </summary>
        Task ExportStackups(string folderPath, IProgress<double> progress, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the application state.
        /// </summary>
        AmfAppState AppState { get; }
        
        /// <summary>
        /// Gets the invalid reason exception.
        /// </summary>
        Exception AppInvalidReason { get; }

        /// <summary>
        /// Gets the app state details.
        /// </summary>
        string AppStateDetails { get; }

        /// <summary>
        /// Gets the latest quote conditions and validity status.
        /// </summary>
        bool IsQuoteValid { get; }
    }
}
