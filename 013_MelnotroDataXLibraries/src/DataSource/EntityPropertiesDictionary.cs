/*
 * A property dictionary tied to one entity that never stores null values and, on reads of missing
 * keys, falls back to the default values of the entity's type.
 */
using Melnotro.Infrastructure.Collections;

namespace Melnotro.Data.XLibraries.DataSource
{
    public class EntityPropertiesDictionary : ObservableDictionary<string, object>
    {
        public EntityPropertiesDictionary(EntityBase entity)
        {
            Entity = entity;
        }

        private EntityBase Entity { get; }

        public override object this[string key]
        {
            get
            {
                object value;

                // A missing key yields the type's default only when the entity, its type and a
                // non-null default all exist; otherwise the getter returns null rather than
                // throwing.
                if (!TryGetValue(key, out value))
                {
                    IPropertyMetadata propertyMetadata;

                    if (Entity?.Type != null &&
                        Entity.Type.DefaultProperties.TryGetByKey(key, out propertyMetadata) &&
                        propertyMetadata.DefaultValue != null)
                    {
                        value = propertyMetadata.DefaultValue;
                    }
                }

                return value;
            }
            set
            {
                // Assigning null removes the key instead of storing it, so a later read falls back
                // to the type default again.
                if (value != null)
                {
                    base[key] = value;
                }
                else
                {
                    if (ContainsKey(key))
                    {
                        Remove(key);
                    }
                }
            }
        }

        public override void Add(string key, object value)
        {
            // Null values are dropped silently rather than added.
            if (value != null)
            {
                base.Add(key, value);
            }
        }
    }
}
