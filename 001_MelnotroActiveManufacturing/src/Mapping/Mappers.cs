/*
 * Builds the quoting service mapper once, on first access, from an AutoMapper configuration
 * holding the quoting profile. It is wrapped behind the project's own mapper interface and shared
 * after that.
 */
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using AutoMapper;
using System;
using IMapper = Melnotro.Infrastructure.Mapping.IMapper;

namespace Melnotro.ActiveManufacturing.Mapping
{
    internal static class Mappers
    {
        public static IMapper QuotingServiceMapper => quotingServiceMapper.Value;

        private static readonly Lazy<IMapper> quotingServiceMapper = new Lazy<IMapper>(() =>
            new AutoMapperWrapper(new MapperConfiguration(config =>
            {
                config.AddProfile(new QuotingServiceMappingProfile());
            })));
    }
}
