/*
 * An empty AutoMapper profile; it adds no type maps.
 */
namespace Melnotro.ActiveManufacturing.Plugin.Mapping
{
    using AutoMapper;

    internal class GeneralMappingProfile : Profile
    {
        public GeneralMappingProfile()
        {
        }
    }
}
