using System;
using Melnotro.Infrastructure.Globalization;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// The data that defines a category of types.
    /// </summary>
    public interface ICategoryDefinition
    {
        Guid Id { get; }

        Guid? ParentId { get; }

        LString DisplayName { get; }

        int DefaultOrdering { get; }
    }

    /// <summary>
    /// A category as the data source gives it.
    /// </summary>
    public interface ICategory : ICategoryDefinition
    {
        string Source { get; }

        ICategory Parent { get; }

        bool IsMetadataReadOnly { get; }
    }
}
