/*
 * Converts in-memory metadata and entity objects into their Dto forms with AutoMapper. Value types
 * and values are turned into strings by XLibSerializationHelper.DefaultValueSerializer, and
 * display-name property lists are flattened by StringListConverter. For properties, an after-map
 * step checks the strict unit against the property's dimension before writing the unit fields.
 * Entity and extension properties become name/value lists that leave out null values. LString
 * objects become a sequence of StringResourceDto through a custom converter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Globalization;
#nullable enable

namespace Melnotro.Data.XLibraries.DataSource.Mapping
{
    internal class DCToDtoMappingProfile : Profile
    {
        public DCToDtoMappingProfile(XLibraryDataSource dataSource)
        {
            // Null source collections and members stay null in the Dto instead of being replaced
            // by empty collections or default objects.
            AllowNullCollections = true;
            AllowNullDestinationValues = true;

            CreateMap<EnumTypeMetadata, EnumTypeDto>()
                .ForMember(dst => dst.ValueType, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.TypeToString(src.ValueType)));
            CreateMap<EnumTypeExtensionMetadata, EnumTypeExtensionDto>();
            CreateMap<EnumValueMetadata, EnumValueDto>()
                .ForMember(dst => dst.Value, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.Serialize(src.Value)));
            CreateMap<TypeMetadata, TypeDto>()
                .ForMember(dst => dst.DisplayNameProperties, opt => opt.MapFrom(src => StringListConverter.StringListToString(src.DisplayNameProperties)));
            CreateMap<TypeExtensionMetadata, TypeExtensionDto>();
            // The unit, default, minimum and maximum members are ignored here because the AfterMap
            // below sets all five of them.
            CreateMap<PropertyMetadata, PropertyDto>()
                .ForMember(dst => dst.Name, opt => opt.MapFrom(src => src.PropertyName))
                .ForMember(dst => dst.Type, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.TypeToString(src.PropertyType)))
                .ForMember(dst => dst.StrictUnitSystem, opt => opt.Ignore())
                .ForMember(dst => dst.StrictUnit, opt => opt.Ignore())
                .ForMember(dst => dst.DefaultValue, opt => opt.Ignore())
                .ForMember(dst => dst.MinValue, opt => opt.Ignore())
                .ForMember(dst => dst.MaxValue, opt => opt.Ignore())
                .AfterMap((property, propertyDto, context) =>
                {
                    if (property.Dimension != null)
                    {
                        // The unit is looked up by id only when StrictUnitId has a value;
                        // otherwise there is no unit.
                        var unit = property.StrictUnitId.HasValue ? DimUnitRepository.Units[property.StrictUnitId.Value] : null;
                        // A unit whose dimension differs from the property's dimension is
                        // discarded. For example, a length property with a unit of some other
                        // dimension ends up with a null StrictUnit, and its unit system comes from
                        // property.StrictUnitSystem instead.
                        if (unit != null && unit.Dimension != property.Dimension)
                        {
                            unit = null; //silently drop the unit
                        }
                        // The unit system comes from the valid unit if there is one, then from the
                        // property's own StrictUnitSystem, and is otherwise null.
                        var propertyDtoStrictUnitSystem = unit?.System ?? property.StrictUnitSystem;

                        if (unit != null)
                        {
                            propertyDto.StrictUnit = unit.Designator;
                            propertyDto.StrictUnitSystem = unit.System.ToString();
                        }
                        else
                        {
                            propertyDto.StrictUnit = null;
                            if (propertyDtoStrictUnitSystem != null)
                            {
                                propertyDto.StrictUnitSystem = propertyDtoStrictUnitSystem.ToString();
                            }
                            else
                            {
                                propertyDto.StrictUnitSystem = null;
                            }
                        }
                    }
                    else
                    {
                        // A property without a dimension gets no unit information, even if
                        // StrictUnitId or StrictUnitSystem is set.
                        propertyDto.StrictUnit = null;
                        propertyDto.StrictUnitSystem = null;
                    }

                    // Min, max and default values are serialized whether or not the property has a
                    // dimension.
                    propertyDto.MinValue = XLibSerializationHelper.DefaultValueSerializer.Serialize(property.MinValue);
                    propertyDto.MaxValue = XLibSerializationHelper.DefaultValueSerializer.Serialize(property.MaxValue);
                    propertyDto.DefaultValue = XLibSerializationHelper.DefaultValueSerializer.Serialize(property.DefaultValue);
                });
            CreateMap<Entity, EntityDto>()
                .ForMember(dst => dst.Properties, opt => opt.Ignore())
                .AfterMap((entity, entityDto, context) =>
                {
                    // Only entries with non-null values are kept, so the Dto lists just the
                    // properties that are set, named by each key's Name.
                    var propertyValues = entity.Properties
                        .Where(kv => kv.Value != null)
                        .Select(kv => new PropertyValueDto { Name = kv.Key.Name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(kv.Value) })
                        .ToList();

                    entityDto.Properties = propertyValues;
                });
            // Uses the same property-list conversion as Entity and also records the id of the
            // extended entity.
            CreateMap<EntityExtension, EntityExtensionDto>()
                .ForMember(dst => dst.Properties, opt => opt.Ignore())
                .ForMember(dst => dst.EntityId, opt => opt.MapFrom(src => src.ExtendedEntity.Id))
                .AfterMap((entityExtension, entityExtensionDto, context) =>
                {
                    var propertyValues = entityExtension.Properties
                        .Where(kv => kv.Value != null)
                        .Select(kv => new PropertyValueDto { Name = kv.Key.Name, Value = XLibSerializationHelper.DefaultValueSerializer.Serialize(kv.Value) })
                        .ToList();

                    entityExtensionDto.Properties = propertyValues;
                });
            // An LString becomes a whole sequence of StringResourceDto objects rather than a
            // single value, so the conversion is left to LStringToDtoTypeConverter.
            CreateMap<LString, IEnumerable<StringResourceDto>>()
                .ConvertUsing<LStringToDtoTypeConverter>();
        }
    }
}
