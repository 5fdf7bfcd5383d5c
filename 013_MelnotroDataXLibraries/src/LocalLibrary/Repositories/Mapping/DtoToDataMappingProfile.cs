/*
 * Maps data-contract DTOs onto the local library's data objects with AutoMapper. The expression
 * mapper lists plain pairs for both base and full DTOs. The profile maps full DTOs only, and after
 * each object map it calls back into the mapper so that each keyed child collection follows the
 * DTO's list. Those collection maps work on the destination's existing collection: they key the
 * DTO children by culture or name and hand each one to a delegate that maps it onto a data item,
 * so nested types recurse through the same profile. Property values are copied through a ValueDto
 * self-map instead of being shared with the DTO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Linq;
using AutoMapper;
using TypeExtension = Melnotro.Data.XLibraries.LocalLibrary.Data.TypeExtension;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories.Mapping
{
    /// <summary>
    /// Hands the fixed pair list to the ExpressionMapper base. Each data type is listed twice, once
    /// for its base DTO and once for its full DTO, so either DTO level maps to the same data type.
    /// </summary>
    internal class DtoToDataExpressionMapper : ExpressionMapper
    {
        /// <summary>
        /// Static, so it is built once and every instance passes the same configuration delegate to
        /// the base constructor.
        /// </summary>
        private static readonly Action<ExpressionMapperConfigurationBuilder> configAction = config =>
        {
            config.CreateMap<LibraryDependencyBaseDto, LibraryDependency>();
            config.CreateMap<LibraryDependencyDto, LibraryDependency>();
            config.CreateMap<CategoryBaseDto, Category>();
            config.CreateMap<CategoryDto, Category>();
            config.CreateMap<EntityBaseDto, Entity>();
            config.CreateMap<EntityDto, Entity>();
            config.CreateMap<EntityExtensionBaseDto, EntityExtension>();
            config.CreateMap<EntityExtensionDto, EntityExtension>();
            config.CreateMap<EnumTypeBaseDto, EnumType>();
            config.CreateMap<EnumTypeDto, EnumType>();
            config.CreateMap<EnumTypeExtensionBaseDto, EnumTypeExtension>();
            config.CreateMap<EnumTypeExtensionDto, EnumTypeExtension>();
            config.CreateMap<EnumValueDto, EnumValue>();
            config.CreateMap<PropertyDto, Property>();
            config.CreateMap<PropertyValueDto, PropertyValue>();
            config.CreateMap<StringResourceDto, StringResource>();
            config.CreateMap<TypeBaseDto, Data.Type>();
            config.CreateMap<TypeDto, Data.Type>();
            config.CreateMap<TypeExtensionBaseDto, TypeExtension>();
            config.CreateMap<TypeExtensionDto, TypeExtension>();
        };
        public DtoToDataExpressionMapper()
            : base(configAction)
        { }
    }

    /// <summary>
    /// The object maps copy scalar members by convention, and their AfterMap steps reach the child
    /// collections through the four collection converters at the end.
    /// </summary>
    internal class DtoToDataMappingProfile : Profile
    {
        public DtoToDataMappingProfile()
        {
            // With null collections allowed, AutoMapper leaves a null source collection as null
            // instead of creating an empty one.
            AllowNullCollections = true;
            AllowNullDestinationValues = true;

            CreateMap<LibraryDependencyDto, LibraryDependency>();
            CreateMap<CategoryDto, Category>();
            // Each AfterMap passes the destination's own collection as the target, so the
            // converter updates that instance rather than replacing it, and anything subscribed to
            // it stays attached.
            CreateMap<EnumTypeDto, EnumType>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.Description, dst.Description);
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.DisplayName, dst.DisplayName);
                    // Enum values are keyed by Name, and each one goes through the EnumValueDto
                    // map, which in turn syncs its own description and display name.
                    ctx.Mapper.Map<IEnumerable<EnumValueDto>, ObservableHashedCollection<string, EnumValue>>(src.Values, dst.Values);
                });
            CreateMap<EnumTypeExtensionDto, EnumTypeExtension>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<EnumValueDto>, ObservableHashedCollection<string, EnumValue>>(src.Values, dst.Values);
                });
            CreateMap<EnumValueDto, EnumValue>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.Description, dst.Description);
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.DisplayName, dst.DisplayName);
                });
            CreateMap<TypeDto, Data.Type>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.Description, dst.Description);
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.DisplayName, dst.DisplayName);
                    // Properties recurse into the PropertyDto map, so their descriptions and
                    // display names are synced as well.
                    ctx.Mapper.Map<IEnumerable<PropertyDto>, ObservableHashedCollection<string, Property>>(src.Properties, dst.Properties);
                });
            CreateMap<TypeExtensionDto, TypeExtension>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<PropertyDto>, ObservableHashedCollection<string, Property>>(src.Properties, dst.Properties);
                });

            CreateMap<PropertyDto, Property>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.Description, dst.Description);
                    ctx.Mapper.Map<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>(src.DisplayName, dst.DisplayName);
                });
            CreateMap<EntityDto, Entity>()
                .AfterMap((src, dst, ctx) =>
                {
                    // Entity properties go through the PropertyValueDto map, which gives each
                    // value a fresh ValueDto copy.
                    ctx.Mapper.Map<IEnumerable<PropertyValueDto>, ObservableHashedCollection<string, PropertyValue>>(src.Properties, dst.Properties);
                });
            CreateMap<EntityExtensionDto, EntityExtension>()
                .AfterMap((src, dst, ctx) =>
                {
                    ctx.Mapper.Map<IEnumerable<PropertyValueDto>, ObservableHashedCollection<string, PropertyValue>>(src.Properties, dst.Properties);
                });
            // The value is set as a new copy: mapped into the held ValueDto it would change in
            // place, PropertyValue.Value would raise no change and the edit would not be saved.
            CreateMap<PropertyValueDto, PropertyValue>()
                .ForMember(dst => dst.Value, opt => opt.Ignore())
                .AfterMap((src, dst, ctx) => dst.Value = ctx.Mapper.Map<ValueDto>(src.Value));
            // There is no AfterMap here: members are copied by name only.
            CreateMap<StringResourceDto, StringResource>();
            // This is a self-map, so Map<ValueDto>(value) yields a new ValueDto. Each collection
            // item is sent back through this same map, so nested collections are copied at every
            // depth.
            CreateMap<ValueDto, ValueDto>()
                .ForMember(dst => dst.Collection, opt => opt.Ignore())
                .AfterMap((src, dst, ctx) =>
                {
                    // The result is materialized here, so nested items are mapped once and the
                    // copy does not read the source sequence again. A null source collection stays
                    // null.
                    dst.Collection = src.Collection?.Select(x => ctx.Mapper.Map<ValueDto>(x)).ToList();
                });

            CreateMap<IEnumerable<StringResourceDto>, ObservableHashedCollection<string, StringResource>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // A null source list leaves the existing destination items untouched and
                    // returns dst as it was. An empty list still reaches SynchronizeWith.
                    if (src != null)
                    {
                        // ToDictionary keys the DTOs by Culture. A repeated culture, such as two
                        // entries both with "en", throws ArgumentException and fails the whole
                        // map, and a null culture throws as well. New items carry only their
                        // culture, and the last delegate maps the DTO onto the item in place
                        // through the StringResourceDto map.
                        dst.SynchronizeWith(src.ToDictionary(x => x.Culture),
                            (s, d) => true,
                            s => new StringResource { Culture = s.Culture },
                            null,
                            (s, d) => ctx.Mapper.Map(s, d)
                        );
                    }

                    // The same collection instance goes back, which the AfterMap callers rely on,
                    // since they discard the result.
                    return dst;
                });

            CreateMap<IEnumerable<EnumValueDto>, ObservableHashedCollection<string, EnumValue>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src != null)
                    {
                        // Keyed by Name under the same rules: duplicate or null names throw. New
                        // values start with only their name and are filled in by the EnumValueDto
                        // map.
                        dst.SynchronizeWith(src.ToDictionary(x => x.Name),
                            (s, d) => true,
                            s => new EnumValue { Name = s.Name },
                            null,
                            (s, d) => ctx.Mapper.Map(s, d)
                        );
                    }

                    return dst;
                });

            CreateMap<IEnumerable<PropertyDto>, ObservableHashedCollection<string, Property>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src != null)
                    {
                        // Properties are keyed by Name. The DTO is mapped onto each one with the
                        // PropertyDto map, which also syncs its string resources.
                        dst.SynchronizeWith(src.ToDictionary(x => x.Name),
                            (s, d) => true,
                            s => new Property { Name = s.Name },
                            null,
                            (s, d) => ctx.Mapper.Map(s, d)
                        );
                    }

                    return dst;
                });

            CreateMap<IEnumerable<PropertyValueDto>, ObservableHashedCollection<string, PropertyValue>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    if (src != null)
                    {
                        // Property values are keyed by Name. The PropertyValueDto map then
                        // replaces each item's Value with a copy rather than editing it in place.
                        dst.SynchronizeWith(src.ToDictionary(x => x.Name),
                            (s, d) => true,
                            s => new PropertyValue { Name = s.Name },
                            null,
                            (s, d) => ctx.Mapper.Map(s, d)
                        );
                    }

                    // A null source again returns the destination collection with its items
                    // unchanged.
                    return dst;
                });
        }
    }
}
