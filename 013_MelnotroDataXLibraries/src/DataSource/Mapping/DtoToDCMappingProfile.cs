/*
 * Configures AutoMapper to copy library transfer objects onto data-source objects that already
 * exist. Every object map's ConstructUsing throws, so callers must use the Map overload that takes
 * both source and destination. Ignore entries leave relations, collections and read-only flags to
 * the synchronizer and the data context. Members whose stored form differs are converted by
 * serializer calls in MapFrom, and some by AfterMap steps. Localized text goes through
 * LStringFromDtoTypeConverter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using AutoMapper;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Globalization;
using Melnotro.Infrastructure.Mapping.AutoMapper;

namespace Melnotro.Data.XLibraries.DataSource.Mapping
{
  /// <summary>
  /// Maps the transfer objects read from a library onto data source objects that the synchronizer
  /// has already created with their id and source; type names and values are read back through
  /// the default value serializer, the reverse of <see cref="DCToDtoMappingProfile"/>. Nested
  /// objects (properties, enum values, entity property values) and the relations between objects
  /// are set by the synchronizer and the data context, not here.
  /// </summary>
  [SuppressMessage("ReSharper", "UnusedMember.Global")]
  [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
  internal class DtoToDCMappingProfile : Profile
  {
    public DtoToDCMappingProfile()
    {
      // A null collection in a transfer object maps to null instead of an empty collection, and a
      // null source value is written as null to the destination.
      AllowNullCollections = true;
      AllowNullDestinationValues = true;

      // Parent is resolved later from ParentId, once every source is loaded, and the read-only
      // flag comes from the client.
      CreateMap<CategoryDto, Category>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.Parent, opt => opt.Ignore())
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore());

      // ValueType is stored as a type string and turned back into a Type by the default value
      // serializer. Values are left alone because the synchronizer maps each value separately onto
      // an object it builds with the value's id.
      CreateMap<EnumTypeDto, EnumTypeMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.ValueType, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.TypeFromString(src.ValueType)))
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.Values, opt => opt.Ignore())
        .ForMember(dst => dst.LinkedObjects, opt => opt.Ignore())
        .ForMember(dst => dst.EnumTypeExtensions, opt => opt.Ignore())
        .ForMember(dst => dst.AggregatedValues, opt => opt.Ignore());

      // ExtendedEnumType is a relation to another context object, so it is left for the context to
      // link and is not mapped.
      CreateMap<EnumTypeExtensionDto, EnumTypeExtensionMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.ExtendedEnumType, opt => opt.Ignore())
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.Values, opt => opt.Ignore());

      // A value is stored in serialized form and read back as an object by the default value
      // serializer.
      CreateMap<EnumValueDto, EnumValueMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.Value, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.Deserialize(src.Value)));

      // DisplayNameProperties is excluded from member mapping and filled in AfterMap from the
      // transfer object's single string through StringListConverter.
      CreateMap<TypeDto, TypeMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.BaseType, opt => opt.Ignore())
        .ForMember(dst => dst.InheritedTypes, opt => opt.Ignore())
        .ForMember(dst => dst.TypeExtensions, opt => opt.Ignore())
        .ForMember(dst => dst.Properties, opt => opt.Ignore())
        .ForMember(dst => dst.AggregatedProperties, opt => opt.Ignore())
        .ForMember(dst => dst.LinkedObjects, opt => opt.Ignore())
        .ForMember(dst => dst.Entities, opt => opt.Ignore())
        .ForMember(dst => dst.DisplayNameProperties, opt => opt.Ignore())
        .AfterMap((typeDto, type, ctx) =>
          StringListConverter.MapStringListFromString(typeDto.DisplayNameProperties, type.DisplayNameProperties));

      // The extended type and the entity extensions are relations, and the properties are mapped
      // one by one by the synchronizer, so all three are ignored.
      CreateMap<TypeExtensionDto, TypeExtensionMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.ExtendedType, opt => opt.Ignore())
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.Properties, opt => opt.Ignore())
        .ForMember(dst => dst.EntityExtensions, opt => opt.Ignore());

      // The transfer object's Name maps to PropertyName, and its type string becomes a Type. The
      // unit, range and default members are ignored by member mapping and set in AfterMap, where
      // they can be converted.
      CreateMap<PropertyDto, PropertyMetadata>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.PropertyName, opt => opt.MapFrom(src => src.Name))
        .ForMember(dst => dst.PropertyType, opt => opt.MapFrom(src => XLibSerializationHelper.DefaultValueSerializer.TypeFromString(src.Type)))
        .ForMember(dst => dst.StrictUnitSystem, opt => opt.Ignore())
        .ForMember(dst => dst.StrictUnitId, opt => opt.Ignore())
        .ForMember(dst => dst.MinValue, opt => opt.Ignore())
        .ForMember(dst => dst.MaxValue, opt => opt.Ignore())
        .ForMember(dst => dst.DefaultValue, opt => opt.Ignore())
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.EnumType, opt => opt.Ignore())
        .ForMember(dst => dst.LinkedObjects, opt => opt.Ignore())
        .AfterMap((propertyDto, property, ctx) =>
        {
          // The strict unit is stored by designator within the property's dimension; a unit
          // system that does not parse is dropped like a unit that is not found.
          var unit = propertyDto.Dimension != null && !string.IsNullOrEmpty(propertyDto.StrictUnit)
            ? DimUnitRepository.Units.Values.FirstOrDefault(u => u.Dimension == propertyDto.Dimension && u.Designator == propertyDto.StrictUnit)
            : null;
          // Example: if Dimension is set and StrictUnit matches the designator of a unit in that
          // dimension, both StrictUnitId and StrictUnitSystem come from that unit. With no match,
          // StrictUnitId is null and StrictUnitSystem is parsed from the stored name, or left null
          // if parsing fails.
          property.StrictUnitId = unit?.Id;
          property.StrictUnitSystem = unit != null
            ? unit.System
            : (Enum.TryParse<UnitSystem>(propertyDto.StrictUnitSystem, out var unitSystem) ? unitSystem : (UnitSystem?)null);

          // Min, max and default values are deserialized as plain objects; the property type is
          // not applied to them here.
          property.MinValue = XLibSerializationHelper.DefaultValueSerializer.Deserialize(propertyDto.MinValue);
          property.MaxValue = XLibSerializationHelper.DefaultValueSerializer.Deserialize(propertyDto.MaxValue);
          property.DefaultValue = XLibSerializationHelper.DefaultValueSerializer.Deserialize(propertyDto.DefaultValue);
        });

      // Property values are ignored because the synchronizer stores them raw and the data context
      // builds the typed values later. Type and the entity extensions are links that the context
      // sets.
      CreateMap<EntityDto, Entity>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.IsReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.Type, opt => opt.Ignore())
        .ForMember(dst => dst.AggregatedProperties, opt => opt.Ignore())
        .ForMember(dst => dst.RawProperties, opt => opt.Ignore())
        .ForMember(dst => dst.Properties, opt => opt.Ignore())
        .ForMember(dst => dst.DisplayNameParts, opt => opt.Ignore())
        .ForMember(dst => dst.EntityExtensions, opt => opt.Ignore());

      // The extended entity and the type extension are links for the context, and property values
      // are set raw by the synchronizer.
      CreateMap<EntityExtensionDto, EntityExtension>()
        .ConstructUsing((src, ctx) =>
        { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.IsReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.ExtendedEntity, opt => opt.Ignore())
        .ForMember(dst => dst.TypeExtension, opt => opt.Ignore())
        .ForMember(dst => dst.RawProperties, opt => opt.Ignore())
        .ForMember(dst => dst.Properties, opt => opt.Ignore());

      // A list of string resource transfer objects becomes an LString through the converter
      // wherever a member of that shape maps to an LString member.
      CreateMap<IEnumerable<StringResourceDto>, LString>()
        .ConvertUsing<LStringFromDtoTypeConverter>();
    }
  }
}
