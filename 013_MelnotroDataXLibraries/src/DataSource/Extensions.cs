/*
 * Helpers over entity definitions, type metadata and entities. A display name is built either by
 * filling the type's display name format from named property parts or, when no format is set, by
 * joining those parts with spaces; in both cases a value of an enum-typed property becomes the
 * display name of its enum value. Other helpers convert stored property values through property
 * metadata, map entities to transfer objects with serialized values, and walk references between
 * entities through a provider, using a visited set so cycles end.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Extensions;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Melnotro.Data.XLibraries.Serialization;
using System.Linq;

namespace Melnotro.Data.XLibraries.DataSource
{
    public static class Extensions
    {
        /// <summary>
        /// Falls back to the property name when the display name is null or empty; the three
        /// overloads below follow the same rule with their own name.
        /// </summary>
        public static string GetActualDisplayName(this IPropertyDefinition propertyDefinition)
        {
            var displayName = propertyDefinition.DisplayName;
            if (String.IsNullOrEmpty(displayName))
            {
                displayName = propertyDefinition.PropertyName;
            }

            return displayName;
        }

        public static string GetActualDisplayName(this ITypeDefinition typeDefinition)
        {
            var displayName = typeDefinition.DisplayName;
            if (String.IsNullOrEmpty(displayName))
            {
                displayName = typeDefinition.TypeName;
            }

            return displayName;
        }

        public static string GetActualDisplayName(this IEnumTypeDefinition enumTypeDefinition)
        {
            var displayName = enumTypeDefinition.DisplayName;
            if (String.IsNullOrEmpty(displayName))
            {
                displayName = enumTypeDefinition.EnumName;
            }

            return displayName;
        }

        public static string GetActualDisplayName(this IEnumValueDefinition enumValueDefinition)
        {
            var displayName = enumValueDefinition.DisplayName;
            if (String.IsNullOrEmpty(displayName))
            {
                displayName = enumValueDefinition.Name;
            }

            return displayName;
        }

        /// <summary>
        /// Matches a brace-wrapped name with no braces inside, such as {Title}, and captures the
        /// text between the braces as the group "name".
        /// </summary>
        private static readonly Regex displayNameFormatRegex = new Regex(@"\{(?<name>[^\{\}]+)\}",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// With no format, the parts are joined with single spaces and null values are dropped;
        /// with a format, each placeholder is filled from the part dictionary.
        /// </summary>
        public static string GetDisplayName(this IEntityDefinition entityDefinition, ITypeMetadata typeMetadata)
        {
            var format = GetDisplayNameFormat(typeMetadata);

            return string.IsNullOrEmpty(format)
                ?string.Join(" ", GetDisplayNameParts(entityDefinition, typeMetadata))
                :FormatDisplayName(format, GetDisplayNamePartsDict(entityDefinition, typeMetadata));
        }

        public static string GetDisplayNameFormat(this ITypeMetadata typeMetadata)
        {
            return typeMetadata.DisplayNameFormat;
        }

        /// <summary>
        /// Returns values in the order of the type's display name properties, skipping nulls, and
        /// an empty array when the type lists none.
        /// </summary>
        public static object[] GetDisplayNameParts(this IEntityDefinition entityDefinition, ITypeMetadata typeMetadata)
        {
            if (entityDefinition == null)
            {
                throw new ArgumentNullException(nameof(entityDefinition));
            }

            if (typeMetadata == null)
            {
                throw new ArgumentNullException(nameof(typeMetadata));
            }

            var displayNameProperties = typeMetadata.DisplayNameProperties;
            if (displayNameProperties == null || !displayNameProperties.Any())
            {
                return new object[0];
            }

            return displayNameProperties
                .Select(propertyName => GetDisplayNameProperty(entityDefinition, typeMetadata, propertyName))
                .Where(v => v != null)
                .ToArray();
        }

        public static IReadOnlyDictionary<string, object> GetDisplayNamePartsDict(this IEntityDefinition entityDefinition, ITypeMetadata typeMetadata)
        {
            if (entityDefinition == null)
            {
                throw new ArgumentNullException(nameof(entityDefinition));
            }

            if (typeMetadata == null)
            {
                throw new ArgumentNullException(nameof(typeMetadata));
            }

            var displayNameProperties = typeMetadata.DisplayNameProperties;
            if (displayNameProperties == null || !displayNameProperties.Any())
            {
                return new Dictionary<string, object>();
            }

            // Distinct keeps ToDictionary from throwing on a property listed twice; unlike the
            // array form, null values stay in as entries.
            return displayNameProperties.Distinct().ToDictionary(propertyName => propertyName, propertyName => GetDisplayNameProperty(entityDefinition, typeMetadata, propertyName));
        }

        /// <summary>
        /// Resolves one part. The special name SelfTypeName yields the type's display name. A value
        /// of an enum-typed property is replaced by the display name of the first enum value equal
        /// to it, or left as stored when none matches.
        /// </summary>
        private static object GetDisplayNameProperty(IEntityDefinition entityDefinition, ITypeMetadata typeMetadata, string propertyName)
        {
            if (propertyName == "SelfTypeName")
            {
                return typeMetadata.ActualDisplayName;
            }

            var value = entityDefinition.Properties.GetOrDefault(propertyName);

            if (value != null)
            {
                var propertyMetadata = typeMetadata.DefaultProperties.Dictionary.GetOrDefault(propertyName);

                if (propertyMetadata?.EnumType != null)
                {
                    var enumValueDefinition =
                        propertyMetadata.EnumType.DefaultValues.Where(x => Equals(x.Value, value)).FirstOrDefault();
                    if (enumValueDefinition != null)
                    {
                        value = enumValueDefinition.ActualDisplayName;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Doubled braces are swapped for tokens first so the regex does not take them as parts,
        /// and they are restored as doubled braces at the end. A part that is missing from the
        /// dictionary or null becomes an empty string.
        /// </summary>
        public static string FormatDisplayName(string format, IReadOnlyDictionary<string, object> parts)
        {
            var builder = new StringBuilder(format)
                .Replace("{{", "$XLIB_FMT_ESC_OPEN_CURV_BR$")
                .Replace("}}", "$XLIB_FMT_ESC_CLOSE_CURV_BR$");

            // Match positions refer to the string before any replacement, so offset tracks the
            // total length change so far. For "{A}-{B}" with A = "x" and B = "yz", the first match
            // at 0 shrinks the text by 2, so the second match at 4 is applied at 2, giving "x-yz".
            int offset = 0;
            foreach (Match match in displayNameFormatRegex.Matches(builder.ToString()))
            {
                var partName = match.Groups["name"].Value;
                var partValue = (parts.GetOrDefault(partName)?.ToString() ?? string.Empty);
                builder = builder.Remove(match.Index + offset, match.Length).Insert(match.Index + offset, partValue);
                offset += partValue.Length - match.Length;
            }

            return builder
                .Replace("$XLIB_FMT_ESC_OPEN_CURV_BR$", "{{")
                .Replace("$XLIB_FMT_ESC_CLOSE_CURV_BR$", "}}")
                .ToString();
        }

        public static IEntity AsStrongTyped(this IEntity entity, IStrongTypeProvider strongTypeProvider)
        {
            return strongTypeProvider.GetEntity(entity);
        }

        /// <summary>
        /// The cast throws InvalidCastException when the provider returns an entity of another
        /// type.
        /// </summary>
        public static TEntity AsStrongTyped<TEntity>(this IEntity entity, IStrongTypeProvider strongTypeProvider)
            where TEntity : IEntity
        {
            return (TEntity)strongTypeProvider.GetEntity(entity);
        }

        /// <summary>
        /// Reads only an attribute declared on the type itself, not an inherited one, and returns
        /// Guid.Empty for a null type or a type without the attribute.
        /// </summary>
        public static Guid EntityTypeId(this Type type)
        {
            return type?.GetCustomAttributes(typeof(EntityTypeAttribute), false)
                       .Cast<EntityTypeAttribute>()
                       .FirstOrDefault()?.EntityTypeId ?? Guid.Empty;
        }

        /// <summary>
        /// Converts the raw stored value with the metadata that the entity's own type holds for the
        /// key.
        /// </summary>
        public static object GetPropertyValue(this IEntity entity, string key)
        {
            return PropertyValueConverter.Convert(
                entity.Properties.GetOrDefault(key),
                entity.Type.DefaultProperties.GetByKey(key));
        }

        /// <summary>
        /// Walks from the entity's type up through its base types until the id matches, so the
        /// value is converted with that ancestor's metadata for the key; an exception is thrown
        /// when no type in the chain has the id.
        /// </summary>
        public static object GetPropertyValue(this IEntity entity, string key, Guid typeId)
        {
            var type = entity.Type;
            while (type != null && type.Id != typeId)
            {
                type = type.BaseType;
            }

            if (type == null)
            {
                throw new Exception($"Base type not found: {typeId}");
            }

            return PropertyValueConverter.Convert(
                entity.Properties.GetOrDefault(key),
                type.DefaultProperties.GetByKey(key));
        }

        /// <summary>
        /// Null property values are left out of the transfer object, and every other value is
        /// serialized with the default value serializer.
        /// </summary>
        public static EntityDto ToDto(this IEntity entity)
        {
            return new EntityDto
            {
                Id = entity.Id,
                TypeId = entity.TypeId,
                RevisionId = entity.RevisionId,
                Properties = entity.Properties
                    .Where(p => p.Value != null)
                    .Select(kv => new PropertyValueDto
                    {
                        Name = kv.Key,
                        Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(kv.Value)
                    })
                    .ToList()
            };
        }

        public static void CollectEntitiesFromGraph(this IEntity entity, IEntityProvider entityProvider, HashSet<IEntity> graphEntities, Func<IEntity, bool> filter = null)
        {
            CollectEntitiesFromGraph(entity, entityProvider, graphEntities, filter, new HashSet<IEntity>());
        }

        /// <summary>
        /// Depth-first walk: an entity is added only when a filter is given and returns true for
        /// it, but its references are followed either way.
        /// </summary>
        private static void CollectEntitiesFromGraph(IEntity entity, IEntityProvider entityProvider, HashSet<IEntity> graphEntities, Func<IEntity, bool> filter, HashSet<IEntity> visited)
        {
            if (entity == null || !visited.Add(entity))
            {
                return;
            }

            if (filter != null && filter(entity))
            {
                graphEntities.Add(entity);
            }

            Action<EntityReference> processEntityReference = er =>
            {
                // A reference that can resolve itself is used directly; any other reference is
                // looked up by id through the provider, and a null result ends that branch.
                var resolvableReference = er as IEntityReference;
                var referencedEntity = resolvableReference != null
                                       ? resolvableReference.Entity
                                       : entityProvider.GetEntity(er.Id);
                if (referencedEntity != null)
                {
                    // Visited entities are skipped, so a cycle of references ends.
                    CollectEntitiesFromGraph(referencedEntity, entityProvider, graphEntities, filter, visited);
                }
            };

            // Only property values that are a single EntityReference or a sequence of them are
            // followed; every other value is ignored.
            foreach (var propertyValue in entity.Properties.Values)
            {
                var entityReference = propertyValue as EntityReference;
                if (entityReference != null)
                {
                    processEntityReference(entityReference);
                    continue;
                }

                var entityReferences = propertyValue as IEnumerable<EntityReference>;
                if (entityReferences != null)
                {
                    foreach (var er in entityReferences)
                    {
                        processEntityReference(er);
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// Each root gets its own visited set, so an entity reachable from two roots is walked
        /// twice, while graphEntities, being a set, keeps it only once.
        /// </summary>
        public static void CollectEntitiesFromGraph(this IEnumerable<IEntity> entities, IEntityProvider entityProvider, HashSet<IEntity> graphEntities, Func<IEntity, bool> filter = null)
        {
            foreach (var entity in entities)
            {
                entity.CollectEntitiesFromGraph(entityProvider, graphEntities, filter);
            }
        }
    }
}
