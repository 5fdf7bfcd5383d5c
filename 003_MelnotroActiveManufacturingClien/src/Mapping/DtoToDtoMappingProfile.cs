/*
 * Copies a delivery address into a saved delivery address with AutoMapper, leaving the target's Id
 * and Csid untouched.
 */
using Melnotro.ActiveManufacturing.Contracts.Dto;
using AutoMapper;

namespace Melnotro.ActiveManufacturing.Client.Mapping
{
	internal class DtoToDtoMappingProfile : Profile
	{
        #region Constructors

        public DtoToDtoMappingProfile()
		{
            CreateMap<AmfDeliveryAddressDto, AmfSavedDeliveryAddressDto>()
                .ForMember(dst => dst.Id, opt => opt.Ignore())
                .ForMember(dst => dst.Csid, opt => opt.Ignore());
        }

        #endregion
    }
}
