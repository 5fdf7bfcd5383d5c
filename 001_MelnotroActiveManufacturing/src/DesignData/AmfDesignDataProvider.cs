/*
 * Declares how Active Manufacturing reads the PCB design: unit preferences and asynchronously
 * fetched design data, each paired with an event that signals a change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.DesignData
{
    public interface IAmfDesignDataProvider
    {
        IDimPreferences GetUnitPreferences();


        /// <summary>
        /// The fetch is asynchronous and cancellable through the token.
        /// </summary>
        Task<IAmfPcbDesignData> GetPcbDesignData(CancellationToken cancellationToken);


        event EventHandler PcbDesignDataChanged;


        event EventHandler UnitPreferencesChanged;
    }


    public interface IAmfPcbDesignData
    {
        string DesignName { get; }

        IEnumerable<IEntity> DesignData { get; }

        /// <summary>
        /// Gives the design as XLibraries data-contract DTOs, next to the entity form above.
        /// </summary>
        IEnumerable<EntityDto> DesignDataDto { get; }
    }
}
