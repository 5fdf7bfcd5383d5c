using AutoMapper;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Mapping.AutoMapper;

namespace Melnotro.Data.XLibraries.LocalLibrary.Repositories.Mapping
{
    /// <summary>
    /// The mappers the local library repositories share: data model to DTOs, DTOs to data model,
    /// and DTO query expressions to data model expressions.
    /// </summary>
    internal static class Mappers
    {
        public static Infrastructure.Mapping.IMapper DataToDtoMapper { get; } =
            new AutoMapperWrapper(new MapperConfiguration(cfg => { cfg.AddGlobalIgnore("FreezeProperty"); cfg.AddProfile<DataToDtoMappingProfile>(); }));

        public static Infrastructure.Mapping.IMapper DtoToDataMapper { get; } =
            new AutoMapperWrapper(new MapperConfiguration(cfg => { cfg.AddGlobalIgnore("FreezeProperty"); cfg.AddProfile<DtoToDataMappingProfile>(); }));

        public static IExpressionMapper DtoToTDataExpressionMapper { get; } = new DtoToDataExpressionMapper();
    }
}
