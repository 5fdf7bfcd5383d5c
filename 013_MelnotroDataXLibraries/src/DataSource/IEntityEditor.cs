using System;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Validation;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Reads and edits property values of the entities an editor control shows, by entity id and
    /// property name, and tells which properties may be edited and how the entity validates.
    /// </summary>
    public interface IEntityEditor
    {
        object GetProperty(Guid entityId, string propertyName);

        Task SetProperty(Guid entityId, string propertyName, object propertyValue);

        bool CanEditProperty(Guid entityId, string propertyName, bool allowOverrideDesignData = true);

        IValidationResult GetEntityValidationResult(Guid entityId);
    }
}
