/*
 * Lazily builds one shared mapper from the general AutoMapper profile and wraps it in the
 * infrastructure mapper interface.
 */
namespace Melnotro.ActiveManufacturing.Plugin.Mapping
{
    using System;

    using Melnotro.Infrastructure.Mapping;
    using Melnotro.Infrastructure.Mapping.AutoMapper;

    using global::AutoMapper;

    using IMapper = Melnotro.Infrastructure.Mapping.IMapper;

    internal static class Mappers
    {
        public static IMapper GeneralMapper => generalMapper.Value;

        /// <summary>
        /// The configuration is built on the first read of GeneralMapper and reused after that.
        /// Lazy's default thread safety builds it only once, even with concurrent first reads.
        /// </summary>
        private static readonly Lazy<IMapper> generalMapper =
            new Lazy<IMapper>(() =>
            {
                var configuration = new MapperConfiguration(config => { config.AddProfile(new GeneralMappingProfile()); });

                return new AutoMapperWrapper(configuration);
            });
    }
}
