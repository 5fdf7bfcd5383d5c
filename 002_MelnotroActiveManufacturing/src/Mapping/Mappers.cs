/*
 * Builds one AutoMapper-based mapper from ViewModelMappingProfile on the first read of
 * ViewModelMapper and returns that same instance afterwards; Lazy's default mode lets only one
 * thread run the setup.
 */
using System;
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Mapping.AutoMapper;
using AutoMapper;
using IMapper = Melnotro.Infrastructure.Mapping.IMapper;

namespace Melnotro.ActiveManufacturing.Mapping
{
    static class Mappers
    {
        private static readonly Lazy<IMapper> viewModelMapper = new Lazy<IMapper>(
            () => new AutoMapperWrapper(new MapperConfiguration(config =>
            {
                config.AddProfile(new ViewModelMappingProfile());
            })));

        public static IMapper ViewModelMapper { get { return viewModelMapper.Value; } }
    }
}
