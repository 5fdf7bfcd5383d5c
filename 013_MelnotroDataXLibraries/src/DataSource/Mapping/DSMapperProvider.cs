/*
 * Builds four AutoMapper mappers, each from a single profile, and registers them with the base
 * MapperProvider under string keys. Callers pick a conversion direction by passing one of the key
 * constants. Only the DC-to-Dto profile receives the data source.
 */
using Melnotro.Infrastructure.Mapping;
using Melnotro.Infrastructure.Mapping.AutoMapper;

namespace Melnotro.Data.XLibraries.DataSource.Mapping
{
    internal class DSMapperProvider : MapperProvider
    {
        /// <summary>
        /// Each key equals its own field name through nameof; for example, DtoToDCMapping holds
        /// "DtoToDCMapping".
        /// </summary>
        public static readonly string DtoToDCMapping = nameof(DtoToDCMapping);
        public static readonly string DCToDtoMapping = nameof(DCToDtoMapping);
        public static readonly string ApiToDCMapping = nameof(ApiToDCMapping);
        public static readonly string DCToDCMapping = nameof(DCToDCMapping);

        public DSMapperProvider(XLibraryDataSource dataSource)
        {
            // Each mapper gets its own MapperConfiguration, so profiles never share type maps, and
            // the same type pair can map differently under different keys.
            RegisterMapper(new AutoMapperWrapper(new AutoMapper.MapperConfiguration(
                config => {
                    config.AddProfile(new DtoToDCMappingProfile());
                })), DtoToDCMapping);
            RegisterMapper(new AutoMapperWrapper(new AutoMapper.MapperConfiguration(
                config => {
                    config.AddProfile(new DCToDtoMappingProfile(dataSource));
                })), DCToDtoMapping);
            RegisterMapper(new AutoMapperWrapper(new AutoMapper.MapperConfiguration(
                config => {
                    config.AddProfile(new ApiToDCMappingProfile());
                })), ApiToDCMapping);
            RegisterMapper(new AutoMapperWrapper(new AutoMapper.MapperConfiguration(
                config => {
                    config.AddProfile(new DCToDCMappingProfile());
                })), DCToDCMapping);
        }
    }
}
