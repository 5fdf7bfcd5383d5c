namespace Melnotro.ActiveManufacturing.Client.Mapping
{
    using System;
    using global::Melnotro.Infrastructure.Linq;
    using global::Melnotro.Infrastructure.Mapping;
    using global::Melnotro.Infrastructure.Mapping.AutoMapper;

    /// <summary>
    /// Wraps the mapper/mapper configuratin initialization so that it is initialized once on-demand.
    /// </summary>
    internal static class Mappers
    {
        /// <summary>
        /// Gets the data to DTO mapper.
        /// </summary>
        public static IMapper DataToDtoMapper
        {
            get
            {
                // The first read builds the configuration and wrapper; later reads return the same
                // instance.
                return dataToDtoMapper.Value;
            }
        }

        /// <summary>
        /// Gets the DTO to data mapper.
        /// </summary>
        public static IMapper DtoToDataMapper
        {
            get
            {
                return dtoToDataMapper.Value;
            }
        }

        /// <summary>
        /// Gets the DTO to data expression mapper.
        /// </summary>
        public static IExpressionMapper DtoToTDataExpressionMapper
        {
            get
            {
                return dtoToTDataExpressionMapper.Value;
            }
        }

        /// <summary>
        /// Gets the DTO to DTO mapper.
        /// </summary>
        public static IMapper DtoToDtoMapper
        {
            get
            {
                return dtoToDtoMapper.Value;
            }
        }

        /// <summary>
        /// Lazy uses its default thread-safe mode, so the configuration is built once even when
        /// several threads read the property together. If the factory throws, that exception is
        /// cached and rethrown on every later read, with no retry.
        /// </summary>
        private static readonly Lazy<IMapper> dataToDtoMapper = new Lazy<IMapper>(() =>
        {
            // For now action configuration.
            return new AutoMapperWrapper(new AutoMapper.MapperConfiguration((config) =>
            {
                // The profile must be added inside the configuration callback, because the
                // configuration cannot be changed after it is constructed.
                config.AddProfile(new ODataToDtoMappingProfile());
            }));
        });

        private static readonly Lazy<IMapper> dtoToDataMapper = new Lazy<IMapper>(() =>
        {
            // For now action configuration.
            return new AutoMapperWrapper(new AutoMapper.MapperConfiguration((config) =>
            {
                config.AddProfile(new DtoToODataMappingProfile());
            }));
        });

        /// <summary>
        /// This has no AutoMapper configuration, but it is still deferred so that each mapper is
        /// created only when it is first used.
        /// </summary>
        private static readonly Lazy<IExpressionMapper> dtoToTDataExpressionMapper = new Lazy<IExpressionMapper>(
            () =>
            {
                return new DtoToODataExpressionMapper();
            });

        /// <summary>
        /// This is kept separate from the other mappers so that copying transfer objects uses only
        /// its own profile.
        /// </summary>
        private static readonly Lazy<IMapper> dtoToDtoMapper = new Lazy<IMapper>(() =>
        {
            // For now action configuration.
            return new AutoMapperWrapper(new AutoMapper.MapperConfiguration((config) =>
            {
                config.AddProfile(new DtoToDtoMappingProfile());
            }));
        });
    }
}
