namespace Melnotro.ActiveManufacturing
{
    using System;
    using System.Collections.Generic;

    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Infrastructure.Globalization;
    using Melnotro.Infrastructure.Validation;

    /// <inheritdoc />
    internal class AmfQuote : IAmfQuote
    {
        /// <inheritdoc />
        public AmfOrderDto QuoteDto { get; set; }

        /// <inheritdoc />
        public bool IsValid { get; set; }

        /// <inheritdoc />
        public string InvalidReason { get; set; }

        /// <inheritdoc />
        public Guid FabricationProfileId { get; set; }

        /// <inheritdoc />
        public string OutputJobTemplate { get; set; }

        /// <inheritdoc />
        public int Quantity { get; set; }

        /// <inheritdoc />
        public TimeSpan TotalTime { get; set; }

        /// <inheritdoc />
        public Money TotalCost { get; set; }

        /// <summary>
        /// Request and response options are kept as separate lists exposed through read-only views,
        /// so a caller can compare what was asked for with what came back. The quote holds no link
        /// between them, and their lengths may differ.
        /// </summary>
        IReadOnlyList<IEntity> IAmfQuote.RequestOptions => this.RequestOptions;

        /// <summary>
        /// Same read-only view over the live list as for the request options.
        /// </summary>
        IReadOnlyList<IEntity> IAmfQuote.ResponseOptions => this.ResponseOptions;

        /// <summary>
        /// Gets the request options.
        /// </summary>
        /// <value>
        /// The request options.
        /// </value>
        public List<IEntity> RequestOptions { get; } = new List<IEntity>();

        /// <summary>
        /// Gets the response options.
        /// </summary>
        /// <value>
        /// The response options.
        /// </value>
        public List<IEntity> ResponseOptions { get; } = new List<IEntity>();

        /// <inheritdoc />
        public IValidationResult OptionsValidationResult { get; set; } = new ValidationResult();
    }
}
