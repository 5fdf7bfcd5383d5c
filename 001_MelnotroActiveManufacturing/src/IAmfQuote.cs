/*
 * Describes the outcome of a quote request, combining the returned order DTO with validity, totals
 * in time and money, and the options both as sent and as returned, together with their validation
 * result.
 */
using System;
using System.Collections.Generic;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Represents a result of quote request.
    /// </summary>
    public interface IAmfQuote
    {
        /// <summary>
        /// Gets a DTO representation of quote
        /// </summary>
        AmfOrderDto QuoteDto { get; }

        bool IsValid { get; }

        /// <summary>
        /// Text that goes with IsValid.
        /// </summary>
        string InvalidReason { get; }

        Guid FabricationProfileId { get; }

        string OutputJobTemplate { get; }

        int Quantity { get; }

        TimeSpan TotalTime { get; }

        Money TotalCost { get; }

        IReadOnlyList<IEntity> RequestOptions { get; }

        IReadOnlyList<IEntity> ResponseOptions { get; }

        IValidationResult OptionsValidationResult { get; }
    }
}
