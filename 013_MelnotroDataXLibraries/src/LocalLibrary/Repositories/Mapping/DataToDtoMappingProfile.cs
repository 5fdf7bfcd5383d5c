/*
 * Configures AutoMapper to turn each local-library data class into its DTO contract. Plain
 * one-to-one maps cover single objects, while explicit converters handle collections and nested
 * ValueDto so that a null source stays null rather than becoming an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using AutoMapper;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories.Mapping
{
    internal class DataToDtoMappingProfile : Profile
    {
        public DataToDtoMappingProfile()
        {
            // With null collections allowed, a null source list maps to null instead of an empty
            // collection, and null member values likewise stay null in the DTO.
            AllowNullCollections = true;
            AllowNullDestinationValues = true;

            CreateMap<LibraryDependency, LibraryDependencyDto>();
            CreateMap<Category, CategoryDto>();
            CreateMap<EnumType, EnumTypeDto>();
            CreateMap<EnumTypeExtension, EnumTypeExtensionDto>();
            CreateMap<EnumValue, EnumValueDto>();
            CreateMap<Data.Type, TypeDto>();
            CreateMap<TypeExtension, TypeExtensionDto>();
            CreateMap<Property, PropertyDto>();
            CreateMap<Data.Entity, EntityDto>();
            CreateMap<EntityExtension, EntityExtensionDto>();
            CreateMap<PropertyValue, PropertyValueDto>();
            CreateMap<StringResource, StringResourceDto>();
            
            // ValueDto is mapped onto itself to copy nested values: Collection is skipped by the
            // default member mapping and rebuilt afterwards.
            CreateMap<ValueDto, ValueDto>().ForMember(dst => dst.Collection, opt => opt.Ignore()).AfterMap((src, dst, ctx) =>
            {
                // Each element goes through ctx.Mapper again, so nesting of any depth is copied,
                // and a null Collection stays null. The result is a deferred Select, evaluated
                // each time it is enumerated.
                dst.Collection = src.Collection?.Select(x => ctx.Mapper.Map<ValueDto>(x));
            });

            // The four collection converters share one pattern: null returns null, otherwise every
            // element is mapped and gathered into a List. For example, two StringResource items
            // become a two-element List of StringResourceDto.
            CreateMap<IEnumerable<StringResource>, IEnumerable<StringResourceDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src == null) { return null; }
                    return src.Select(x => ctx.Mapper.Map<StringResourceDto>(x)).ToList();
                });
            CreateMap<IEnumerable<EnumValue>, IEnumerable<EnumValueDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src == null) { return null; }
                    return src.Select(x => ctx.Mapper.Map<EnumValueDto>(x)).ToList();
                });
            CreateMap<IEnumerable<Property>, IEnumerable<PropertyDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src == null) { return null; }
                    return src.Select(x => ctx.Mapper.Map<PropertyDto>(x)).ToList();
                });
            CreateMap<IEnumerable<PropertyValue>, IEnumerable<PropertyValueDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src == null) { return null; }
                    return src.Select(x => ctx.Mapper.Map<PropertyValueDto>(x)).ToList();
                });
        }
    }
}
