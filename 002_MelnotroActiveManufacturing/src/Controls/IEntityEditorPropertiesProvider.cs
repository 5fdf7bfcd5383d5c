/*
 * Supplies the property metadata to show in the entity editor for a given entity.
 */
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Mapping.AutoMapper;

namespace Melnotro.ActiveManufacturing.Controls
{
	public interface IEntityEditorPropertiesProvider
	{
		IEnumerable<IPropertyMetadata> GetProperties(IEntity entity);
	}
}
