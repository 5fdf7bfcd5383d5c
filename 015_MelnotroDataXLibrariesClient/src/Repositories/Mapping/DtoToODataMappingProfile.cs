/*
 * Defines the AutoMapper profile that copies data-contract DTO objects into OData client DTO
 * objects, one map per type pair. Mappers uses it to build DtoToDataMapper. ValueDto needs special
 * handling because its Collection is nested and rebuilt by hand.
 */
using System.Linq;
using AutoMapper;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Extensions;
using OData = Melnotro.Data.XLibraries.Client.Melnotro.Data.XLibraries;

namespace Melnotro.Data.XLibraries.Client.Repositories.Mapping
{
    internal class DtoToODataMappingProfile : Profile {
        public DtoToODataMappingProfile() {

            CreateMap<LibraryKindDto, OData.LibraryKindDto>();
            CreateMap<LibraryDto, OData.LibraryDto>();
            CreateMap<LibraryDependencyDto, OData.LibraryDependencyDto>();
            CreateMap<LibraryUserDto, OData.LibraryUserDto>();

            CreateMap<CategoryDto, OData.CategoryDto>();

            CreateMap<EnumTypeDto, OData.EnumTypeDto>();
            CreateMap<EnumTypeExtensionDto, OData.EnumTypeExtensionDto>();
            CreateMap<EnumValueDto, OData.EnumValueDto>();

            CreateMap<TypeDto, OData.TypeDto>();
            CreateMap<TypeExtensionDto, OData.TypeExtensionDto>();
            CreateMap<PropertyDto, OData.PropertyDto>();

            CreateMap<EntityDto, OData.EntityDto>();
            CreateMap<EntityExtensionDto, OData.EntityExtensionDto>();

            CreateMap<PropertyValueDto, OData.PropertyValueDto>();

            CreateMap<StringResourceDto, OData.StringResourceDto>();

            // Collection is excluded from automatic member mapping and filled in AfterMap, where
            // each nested ValueDto is mapped recursively through the same mapper context.
            CreateMap<ValueDto, OData.ValueDto>()
                .ForMember(dst => dst.Collection, opt => opt.Ignore())
                .AfterMap((src, dst, ctx) => {
                // Clearing first keeps earlier items out when mapping onto an existing
                // destination. Clear is called without a null check, so dst.Collection must
                // already exist.
                dst.Collection.Clear();
                // A null source collection leaves the destination collection empty rather than
                // null.
                if (src.Collection != null) {
                    dst.Collection.AddRange(src.Collection.Select(x => ctx.Mapper.Map<OData.ValueDto>(x)));
                }
            });
        }
    }
}
