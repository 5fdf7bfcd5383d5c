namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// A named library to be used as a source of an <see cref="IXLibraryDataSource"/>.
    /// </summary>
    public class SourceDefinition : ISourceDefinition
    {
        public string Name { get; set; }

        public IXLibraryReference LibraryReference { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
