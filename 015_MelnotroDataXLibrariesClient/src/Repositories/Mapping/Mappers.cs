using System;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using AutoMapper;
using IMapper = Melnotro.Infrastructure.Mapping.IMapper;

namespace Melnotro.Data.XLibraries.Client.Repositories.Mapping
{
    /// <summary>
    /// Holds the shared mappers for this client: one AutoMapper-based object mapper in each
    /// direction between OData and data-contract DTOs, plus the DTO-to-OData expression mapper.
    /// Each mapper is wrapped in Lazy, so its configuration is built only on first access. By
    /// default, Lazy also ensures that a single instance is created across threads.
    /// </summary>
    internal static class Mappers {
        private static readonly Lazy<IMapper> dataToDtoMapper = new Lazy<IMapper>(() => {
            // Each configuration holds a single profile and is wrapped in AutoMapperWrapper, so
            // callers see only the infrastructure IMapper.
            return new AutoMapperWrapper(new MapperConfiguration(config => {
                config.AddProfile(new ODataToDtoMappingProfile());
            }));
        });

        private static readonly Lazy<IMapper> dtoToDataMapper = new Lazy<IMapper>(() => {
            return new AutoMapperWrapper(new MapperConfiguration(config => {
                config.AddProfile(new DtoToODataMappingProfile());
            }));
        });

        /// <summary>
        /// Unlike the object mappers, this one is built from its own type-pair list rather than an
        /// AutoMapper profile.
        /// </summary>
        private static readonly Lazy<IExpressionMapper> dtoToTDataExpressionMapper =
            new Lazy<IExpressionMapper>(() => { return new DtoToODataExpressionMapper(); });

        public static IMapper DataToDtoMapper => dataToDtoMapper.Value;
        public static IMapper DtoToDataMapper => dtoToDataMapper.Value;
        public static IExpressionMapper DtoToTDataExpressionMapper => dtoToTDataExpressionMapper.Value;
    }
}
