/*
 * Registers AutoMapper maps that turn the client's generated DTOs into the matching DataContracts
 * types. Both the full client DTOs and their DataDto variants map onto the same contract type.
 * Revision wrappers carry their Date over as a UTC DateTime. Nested ValueDto trees are converted
 * level by level, and four element-sequence maps build Lists whose elements go through the
 * single-item maps. The profile holds no state of its own, and its maps take effect only once it
 * is added to a mapper configuration.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AutoMapper;
using Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.Client.Repositories.Mapping
{
    /// <summary>
    /// This profile maps the generated client types, which share simple names with the contracts,
    /// onto the DataContracts types. The global:: prefix is needed because the client namespace
    /// also contains a Melnotro.Data.XLibraries segment, which would otherwise capture the name.
    /// </summary>
    internal class ODataToDtoMappingProfile : Profile
    {
        /// <summary>
        /// The maps are declared here, so AutoMapper reads them when it loads the profile, not when
        /// an object is mapped.
        /// </summary>
        public ODataToDtoMappingProfile()
        {
            // With this set, a null source collection maps to a null destination collection rather
            // than an empty one.
            this.AllowNullCollections = true;
            // A null source member stays null on the destination instead of being replaced by a
            // new empty object.
            this.AllowNullDestinationValues = true;

            this.CreateMap<LibraryKindDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryKindDto>();
            // The client's SharingMode is nullable, so null first becomes the client's
            // SharingMode.None. That value is then cast to the contract enum by its underlying
            // number, so the two enums must keep matching numeric values; a client member with
            // value 2 becomes whichever contract member has value 2.
            this.CreateMap<LibraryInfoDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryInfoDto>()
                .ForMember(dst => dst.SharingMode, opt => opt.MapFrom(x => (global::Melnotro.Data.XLibraries.DataContracts.SharingMode)(x.SharingMode ?? SharingMode.None)));
            this.CreateMap<LibraryDependencyDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryDependencyDto>();
            // The DataDto variant targets the same contract type as LibraryDependencyDto, and
            // members are matched by name, so either source shape yields the same contract object.
            this.CreateMap<LibraryDependencyDataDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryDependencyDto>();
            this.CreateMap<LibraryUserDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryUserDto>();
            this.CreateMap<CategoryDto, global::Melnotro.Data.XLibraries.DataContracts.CategoryDto>();
            this.CreateMap<CategoryDataDto, global::Melnotro.Data.XLibraries.DataContracts.CategoryDto>();
            this.CreateMap<EnumTypeDto, global::Melnotro.Data.XLibraries.DataContracts.EnumTypeDto>();
            this.CreateMap<EnumTypeDataDto, global::Melnotro.Data.XLibraries.DataContracts.EnumTypeDto>();
            this.CreateMap<EnumTypeExtensionDto, global::Melnotro.Data.XLibraries.DataContracts.EnumTypeExtensionDto>();
            this.CreateMap<EnumTypeExtensionDataDto, global::Melnotro.Data.XLibraries.DataContracts.EnumTypeExtensionDto>();
            this.CreateMap<EnumValueDto, global::Melnotro.Data.XLibraries.DataContracts.EnumValueDto>();
            this.CreateMap<TypeDto, global::Melnotro.Data.XLibraries.DataContracts.TypeDto>();
            this.CreateMap<TypeDataDto, global::Melnotro.Data.XLibraries.DataContracts.TypeDto>();
            this.CreateMap<TypeExtensionDto, global::Melnotro.Data.XLibraries.DataContracts.TypeExtensionDto>();
            this.CreateMap<TypeExtensionDataDto, global::Melnotro.Data.XLibraries.DataContracts.TypeExtensionDto>();
            this.CreateMap<PropertyDto, global::Melnotro.Data.XLibraries.DataContracts.PropertyDto>();
            this.CreateMap<EntityDto, global::Melnotro.Data.XLibraries.DataContracts.EntityDto>();
            this.CreateMap<EntityDataDto, global::Melnotro.Data.XLibraries.DataContracts.EntityDto>();
            this.CreateMap<EntityExtensionDto, global::Melnotro.Data.XLibraries.DataContracts.EntityExtensionDto>();
            this.CreateMap<EntityExtensionDataDto, global::Melnotro.Data.XLibraries.DataContracts.EntityExtensionDto>();
            this.CreateMap<PropertyValueDto, global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>();
            this.CreateMap<StringResourceDto, global::Melnotro.Data.XLibraries.DataContracts.StringResourceDto>();
            this.CreateMap<LibraryCapsDto, global::Melnotro.Data.XLibraries.DataContracts.LibraryCapsDto>();

            // Date is read through UtcDateTime, so an offset timestamp is shifted to UTC; for
            // example 10:00 at +02:00 becomes 08:00 with Kind Utc. Other revision members are
            // matched by name.
            this.CreateMap<Revision_1OfLibraryDependencyDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.LibraryDependencyDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            // Same revision pattern as above, applied to categories. Each revision map needs its
            // matching single-item map registered above for its payload to convert.
            this.CreateMap<Revision_1OfCategoryDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.CategoryDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            this.CreateMap<Revision_1OfEnumTypeDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.EnumTypeDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            this.CreateMap<Revision_1OfEnumTypeExtensionDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.EnumTypeExtensionDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            this.CreateMap<Revision_1OfTypeDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.TypeDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            this.CreateMap<Revision_1OfTypeExtensionDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.TypeExtensionDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            // The entity revision maps also depend on the EntityDataDto and EntityExtensionDataDto
            // maps declared earlier.
            this.CreateMap<Revision_1OfEntityDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.EntityDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            this.CreateMap<Revision_1OfEntityExtensionDataDto, Revision<global::Melnotro.Data.XLibraries.DataContracts.EntityExtensionDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            // Ignore stops AutoMapper from filling Collection by name-matching, so the AfterMap
            // below is the only place where Collection is set.
            this.CreateMap<ValueDto, global::Melnotro.Data.XLibraries.DataContracts.ValueDto>()
                .ForMember(dst => dst.Collection, opt => opt.Ignore())
                .AfterMap((src, dst, ctx) =>
                {
                    // The nested values are mapped once and copied into a new List at once, like
                    // the list converters below. A null source list stays null. Nested
                    // values map through this same map, so every level is converted.
                    dst.Collection = src.Collection?.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.ValueDto>(x)).ToList();
                });

            // ConvertUsing replaces AutoMapper's built-in sequence handling for this pair of
            // types. The destination argument is not used, so a new result is built on every call.
            this.CreateMap<IEnumerable<StringResourceDto>, IEnumerable<global::Melnotro.Data.XLibraries.DataContracts.StringResourceDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // A null source gives null. Otherwise each element goes through the single
                    // StringResourceDto map and ToList runs the whole conversion at once; three
                    // source items yield a List of three.
                    return src == null ? null : src.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.StringResourceDto>(x)).ToList();
                });

            this.CreateMap<IEnumerable<EnumValueDto>, IEnumerable<global::Melnotro.Data.XLibraries.DataContracts.EnumValueDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // Each element is converted with the EnumValueDto map declared above, so that
                    // map must exist or this call fails at runtime.
                    return src == null ? null : src.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.EnumValueDto>(x)).ToList();
                });

            this.CreateMap<IEnumerable<PropertyDto>, IEnumerable<global::Melnotro.Data.XLibraries.DataContracts.PropertyDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // Element order follows the source sequence, because Select preserves order
                    // and ToList copies the elements in that order.
                    return src == null ? null : src.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.PropertyDto>(x)).ToList();
                });

            this.CreateMap<IEnumerable<PropertyValueDto>, IEnumerable<global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // As with the other converters, an empty source gives an empty List, not null.
                    return src == null ? null : src.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>(x)).ToList();
                });

        }
    }
}
