/*
 * Configures AutoMapper maps that copy API definition interfaces onto metadata, entity and
 * unit-preference objects. Most maps forbid AutoMapper from creating the destination, so callers
 * must map into an existing instance. Members listed as ignored keep their current values on the
 * target, which leaves relationships, read-only flags and extensions untouched. Unit preferences
 * differ: they are built through a constructor, and their precision collections are rebuilt after
 * member mapping.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Melnotro.Data.Dimensional;
using AutoMapper;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using Melnotro.Data.XLibraries.LocalLibrary;

namespace Melnotro.Data.XLibraries.DataSource.Mapping
{
  // ReSharper disable InconsistentNaming
  [SuppressMessage("ReSharper", "UnusedMember.Global")]
  [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
  internal class ApiToDCMappingProfile : Profile
  {
    public ApiToDCMappingProfile()
    {
      // With these flags, a null source collection or value is written as null rather than
      // replaced by an empty collection or a default object.
      AllowNullCollections = true;
      AllowNullDestinationValues = true;

      // Throwing from the construction hook makes mapping to a new EnumTypeMetadata fail, so only
      // mapping into an existing object works.
      CreateMap<IEnumTypeDefinition, EnumTypeMetadata>()
        .ConstructUsing(
          (src, ctx) =>
          { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.Values, opt => opt.Ignore())
        .ForMember(dst => dst.LinkedObjects, opt => opt.Ignore())
        .ForMember(dst => dst.EnumTypeExtensions, opt => opt.Ignore())
        .ForMember(dst => dst.AggregatedValues, opt => opt.Ignore());
      CreateMap<IEnumValueDefinition, EnumValueMetadata>()
        .ConstructUsing((src, ctx) =>
          { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown();
      CreateMap<ITypeDefinition, TypeMetadata>()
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
        .AfterMap((typeDefinition, type, ctx) =>
          StringListConverter.MapStringListFromStringList(typeDefinition.DisplayNameProperties,
            type.DisplayNameProperties));

      CreateMap<IPropertyDefinition, PropertyMetadata>()
        .ConstructUsing(
          (src, ctx) =>
          { throw new NotSupportedException("Construction with mapping is not allowed"); })
        .IgnoreWellKnown()
        .ForMember(dst => dst.IsMetadataReadOnly, opt => opt.Ignore())
        .ForMember(dst => dst.EnumType, opt => opt.Ignore())
        .ForMember(dst => dst.LinkedObjects, opt => opt.Ignore());

      // The destination is built from the source itself. Both precision collections are skipped in
      // member mapping so they can be filled by hand below.
      CreateMap<IDimUnitPreferences, DimUnitPreferences>()
        .ConstructUsing((src) => new DimUnitPreferences(src))
        .ForMember(dst => dst.AutoPrecisions, opt => opt.Ignore())
        .ForMember(dst => dst.DisplayPrecisions, opt => opt.Ignore())
        .AfterMap((src, dst, ctx) =>
        {
          // Clearing first makes the target hold exactly the source entries: mapping a source with
          // only key A onto a target holding keys A and B leaves just A.
          dst.AutoPrecisions.Clear();
          foreach (var kv in src.AutoPrecisions)
          {
            // Each source value is passed to a new DimUnitAutoPrecision, so every target entry is
            // a fresh object.
            dst.AutoPrecisions[kv.Key] = new DimUnitAutoPrecision(kv.Value);
          }

          dst.DisplayPrecisions.Clear();
          // Only the values of the source dictionary are added; its keys are dropped.
          dst.DisplayPrecisions.AddRange(src.DisplayPrecisions.Values);
        });

      CreateMap<IEntityDefinition, Entity>()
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
    }
  }
}
