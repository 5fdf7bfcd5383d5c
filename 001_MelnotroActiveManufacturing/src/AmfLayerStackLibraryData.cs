namespace Melnotro.ActiveManufacturing
{
    using Melnotro.Data.XLibraries.DataSource;

    /// <inheritdoc cref="IAmfLayerStackLibraryData" />
    internal class AmfLayerStackLibraryData : IAmfLayerStackLibraryData
    {
        /// <inheritdoc />
        public IStrongTypeLibrary LayerStackLibrary { get; set; }
    }
}
