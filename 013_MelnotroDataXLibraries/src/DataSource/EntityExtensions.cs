using System;

namespace Melnotro.Data.XLibraries.DataSource
{
    /// <summary>
    /// Typed property reads on any entity (strong typed or not), as the entity classes do them.
    /// </summary>
    public static class EntityExtensions
    {
        public static T GetPropertyValue<T>(this IEntity entity, string key, Guid typeId)
        {
            if (entity is EntityBase entityBase)
                return entityBase.GetPropertyValue<T>(key, typeId);

            return EntityBase.ConvertValue<T>(Extensions.GetPropertyValue(entity, key, typeId));
        }
    }
}
