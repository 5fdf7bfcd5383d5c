/*
 * Copies contract DTOs into the generated client types in the nested ActiveManufacturing namespace
 * with an AutoMapper profile. Most pairs map member by member. An order and a ValueDto instead
 * ignore their child collection and rebuild it in AfterMap through the same mapping context, so
 * each child goes through its own map.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Extensions;
using AutoMapper;
using Money = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.Money;

namespace Melnotro.ActiveManufacturing.Client.Mapping
{
	using ActiveManufacturing = global::Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;

	internal class DtoToODataMappingProfile : Profile
	{
		#region Constructors

		public DtoToODataMappingProfile()
		{
			CreateMap<AmfDeliveryAddressDto, ActiveManufacturing.AmfDeliveryAddressDto>();
			CreateMap<AmfCompanyDetailsDto, ActiveManufacturing.AmfCompanyDetailsDto>();
			CreateMap<AmfManufacturerDto, ActiveManufacturing.AmfManufacturerDto>();
			CreateMap<AmfManufacturerEmployeeDto, ActiveManufacturing.AmfManufacturerEmployeeDto>();
			CreateMap<AmfManufacturerInfoDto, ActiveManufacturing.AmfManufacturerInfoDto>();
			CreateMap<AmfLogoDto, ActiveManufacturing.AmfLogoDto>();
			CreateMap<AmfMediaContentDto, ActiveManufacturing.AmfMediaContentDto>();

			// An AmfOrderDto maps to the client AmfOrderDataDto. Items is ignored so that the
			// AfterMap below decides how the destination items are matched and filled.
			CreateMap<AmfOrderDto, Client.Melnotro.ActiveManufacturing.AmfOrderDataDto>()
				.ForMember(dst => dst.Items, opt => opt.Ignore())
				.AfterMap((src, dst, ctx) =>
				{
					// A null source list leaves dst.Items as it was, and a missing destination
					// list is created first.
					if (src.Items != null)
					{
						if (dst.Items == null)
						{
							dst.Items = new Collection<ActiveManufacturing.AmfOrderItemDto>();
						}

						// Items are paired by Id, and each pair is mapped through ctx.Mapper so
						// the map for the runtime subtype applies. A further callback sets an
						// item's OrderId to the parent order's Id.
						dst.Items.SynchronizeWith(src.Items, (s, d) => s.Id == d.Id,
							s =>
							{
								// Creates the client item that matches the source's runtime
								// subtype, checked in this order. A source that is none of the
								// three, including a bare AmfOrderItemDto, throws.
								if (s is AmfOrderItemPcbFabDto)
									return new ActiveManufacturing.AmfOrderItemPcbFabDto();

								if (s is AmfOrderItemPcbAsmDto)
									return new ActiveManufacturing.AmfOrderItemPcbAsmDto();

								if (s is AmfOrderItemBomDto)
									return new ActiveManufacturing.AmfOrderItemBomDto();

								throw new Exception($"Unknown order item type: {s.GetType()}");
							},
							null,
							(s, d) => ctx.Mapper.Map(s, d),
							null,
							d => d.OrderId = dst.Id,
							null);
					}
				});

			CreateMap<AmfOrderItemDto, ActiveManufacturing.AmfOrderItemDto>();
			CreateMap<AmfOrderItemPcbFabDto, ActiveManufacturing.AmfOrderItemPcbFabDto>();
			CreateMap<AmfOrderItemPcbAsmDto, ActiveManufacturing.AmfOrderItemPcbAsmDto>();
			CreateMap<AmfOrderItemBomDto, ActiveManufacturing.AmfOrderItemBomDto>();
			CreateMap<AmfOrderOperationDto, ActiveManufacturing.AmfOrderOperationDto>();
			CreateMap<AmfProgressDetailsDto, ActiveManufacturing.AmfProgressDetailsDto>();
			CreateMap<AmfInvoiceDto, ActiveManufacturing.AmfInvoiceDto>();
			CreateMap<AmfInvoiceItemDto, ActiveManufacturing.AmfInvoiceItemDto>();

			CreateMap<AmfQuoteRequestDto, ActiveManufacturing.AmfQuoteRequestDto>();
			CreateMap<AmfVaultItemIdDto, ActiveManufacturing.AmfVaultItemIdDto>();
			CreateMap<AmfSavedDeliveryAddressDto, ActiveManufacturing.AmfSavedDeliveryAddressDto>();
			CreateMap<AmfSavedCompanyDetailsDto, ActiveManufacturing.AmfSavedCompanyDetailsDto>();

			CreateMap<AmfTaskProgressDto, ActiveManufacturing.AmfTaskProgressDto>();
			CreateMap<AmfTaskStateDto, ActiveManufacturing.AmfTaskStateDto>();
			CreateMap<AmfAttachmentDto, ActiveManufacturing.AmfAttachmentDto>();

			CreateMap<Infrastructure.Security.Dto.ApiCredentialsDto, Client.Melnotro.ActiveManufacturing.ApiCredentialsDto>();
			CreateMap<Infrastructure.Exceptions.Dto.ExceptionDto, ActiveManufacturing.ExceptionDto>();
			CreateMap<Infrastructure.Globalization.Money, Money>();
			CreateMap<Infrastructure.Serialization.SObjectDto, ActiveManufacturing.SObjectDto>();
			CreateMap<Data.XLibraries.DataContracts.EntityDto, ActiveManufacturing.EntityDto>();
			CreateMap<Data.XLibraries.DataContracts.PropertyValueDto, ActiveManufacturing.PropertyValueDto>();

			CreateMap<Pay.Contracts.Dto.PayAppRequestDto, ActiveManufacturing.PayAppRequestDto>();
			CreateMap<Pay.Contracts.Dto.PayProviderInfoDto, ActiveManufacturing.PayProviderInfoDto>();

			// Collection is ignored and rebuilt, so each nested value is mapped recursively
			// through this same map.
			CreateMap<Data.XLibraries.DataContracts.ValueDto, ActiveManufacturing.ValueDto>()
				.ForMember(dst => dst.Collection, opt => opt.Ignore())
				.AfterMap((src, dst, ctx) =>
				{
					// Clear runs unconditionally, so the destination's Collection must already
					// exist, and a null source collection leaves it empty. Example: a source with
					// two nested values ends with exactly two mapped values, whatever the
					// destination held before.
					dst.Collection.Clear();
					if (src.Collection != null)
					{
						dst.Collection.AddRange(src.Collection.Select(x => ctx.Mapper.Map<Client.Melnotro.ActiveManufacturing.ValueDto>(x)));
					}
				});

		}

		#endregion
	}
}
