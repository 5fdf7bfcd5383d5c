/*
 * Registers AutoMapper maps that turn the service-side types from the imported client namespace
 * into the contract DTOs and infrastructure types of the same names. Most pairs map by convention.
 * The date members of orders, items, invoices, attachments, progress and task records are read
 * from the source offsets as UTC DateTime values, and their timestamp members are left alone.
 * Order and invoice item lists are rebuilt in AfterMap hooks, which create concrete item objects
 * and copy each parent's Id into its items. A few conversions handle name-value lists, nested
 * value collections and property lists.
 */
using System.Linq;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.Infrastructure.Extensions;
using AutoMapper;
using Dto = Melnotro.ActiveManufacturing.Contracts.Dto;

namespace Melnotro.ActiveManufacturing.Client.Mapping
{
    /// <summary>
    /// Holds only configuration, so all of its work happens in the constructor when AutoMapper
    /// loads the profile.
    /// </summary>
    internal class ODataToDtoMappingProfile : Profile
    {
        /// <summary>
        /// Maps are registered in order, but AutoMapper resolves them later by type pair, so the
        /// order here does not limit which map a nested call can reach.
        /// </summary>
        public ODataToDtoMappingProfile()
        {
            // With this setting a null source collection stays null on the destination instead of
            // becoming an empty collection.
            AllowNullCollections = true;
            // Null source values are written as null rather than replaced with a default object.
            AllowNullDestinationValues = true;

            // Implicit mappings:
            //   AmfDeliveryAddressDto
            //   AmfManufacturerDto
            //   AmfManufacturerEmployeeDto
            //   AmfManufacturerInfoDto
            //   AmfClientSideAdapterPackageInfoDto
            //   AmfOrderOperationDto
            //   AmfQuoteRequestDto
            //   AmfVaultItemIdDto
            //   AmfSavedDeliveryAddressDto
            //   AmfTaskStateDto
            //   AmfLogoDto
            //   ApiCredentialsDto
            //   ExceptionDto
            //   Money
            //   SObjectDto
            //   EntityDto
            //   PropertyValueDto
            //   PayAppRequestDto
            //   PayProviderInfoDto
            //
            CreateMap<AmfDeliveryAddressDto, Dto.AmfDeliveryAddressDto>();
            // AmfCompanyDetailsDto is mapped here by convention even though the list above does
            // not name it.
            CreateMap<AmfCompanyDetailsDto, Dto.AmfCompanyDetailsDto>();
            CreateMap<AmfManufacturerDto, Dto.AmfManufacturerDto>();
            CreateMap<AmfManufacturerEmployeeDto, Dto.AmfManufacturerEmployeeDto>();
            CreateMap<AmfManufacturerInfoDto, Dto.AmfManufacturerInfoDto>();
            CreateMap<AmfClientSideAdapterPackageInfoDto, Dto.AmfClientSideAdapterPackageInfoDto>();
            CreateMap<AmfLogoDto, Dto.AmfLogoDto>();


            // Both date members come from UtcDateTime of the source offsets, so a 10:00 value with
            // a +02:00 offset lands as 08:00 with Kind Utc.
            CreateMap<AmfOrderDto, Dto.AmfOrderDto>()
                .ForMember(dst => dst.CreationDate, opt => opt.MapFrom(src => src.CreationDate.UtcDateTime))
                .ForMember(dst => dst.StateDate, opt => opt.MapFrom(src => src.StateDate.UtcDateTime))

                // Ignore, these properties are read-only on the service and may never be changed
                .ForMember(dst => dst.CreationTimestamp, opt => opt.Ignore())
                .ForMember(dst => dst.StateTimestamp, opt => opt.Ignore())

                .ForMember(dst => dst.Items, opt => opt.Ignore()) // Ignore: handled by AfterMap hook below
                .AfterMap((src, dst, ctx) => 
                {
                    // When the source has no items, Items is left as it was on the destination,
                    // because the member is ignored above.
                    if (src.Items != null)
                    {
                        var dstItems = new System.Collections.Generic.List<Dto.AmfOrderItemDto>();
                        // The new list is attached before it is filled, so dst.Items always refers
                        // to a new list and any earlier destination items are dropped.
                        dst.Items = dstItems;
                        // Items are paired by Id and created by a factory that picks the contract
                        // subtype from the runtime source type. An unrecognised item type throws
                        // System.Exception with the type name. Each item is mapped through the
                        // same mapper context, and the last callback stamps OrderId with the
                        // parent order's Id.
                        dstItems.SynchronizeWith(src.Items
                            , (s, d) => s.Id == d.Id
                            , s => s is AmfOrderItemPcbFabDto     ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemPcbFabDto()
                                 : s is AmfOrderItemPcbAsmDto     ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemPcbAsmDto()
                                 : s is AmfOrderItemBomDto        ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemBomDto()
                                 : throw new System.Exception($"Unknown order item type: {s.GetType()}")
                            , null
                            , (s, d) => ctx.Mapper.Map(s, d)
                            , null
                            , d => d.OrderId = dst.Id);
                    }
                })
                ;

            // Uses the same rules as the AmfOrderDto map above, but reads from the order-data
            // shape, which also feeds the revision map further down.
            CreateMap<AmfOrderDataDto, Dto.AmfOrderDto>()
                .ForMember(dst => dst.CreationDate,         opt => opt.MapFrom(src => src.CreationDate.UtcDateTime))
                .ForMember(dst => dst.StateDate,            opt => opt.MapFrom(src => src.StateDate.UtcDateTime))

                // Ignore, these properties are read-only on the service and may never be changed
                .ForMember(dst => dst.CreationTimestamp,    opt => opt.Ignore())
                .ForMember(dst => dst.StateTimestamp,       opt => opt.Ignore())
                
                .ForMember(dst => dst.Items,                opt => opt.Ignore()) // Ignore: handled by AfterMap hook below
                .AfterMap((src, dst, ctx) => 
                {
                    if (src.Items != null)
                    {
                        var dstItems = new System.Collections.Generic.List<Dto.AmfOrderItemDto>();
                        dst.Items = dstItems;
                        dstItems.SynchronizeWith(src.Items
                            , (s, d) => s.Id == d.Id
                            , s => s is AmfOrderItemPcbFabDto     ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemPcbFabDto()
                                 : s is AmfOrderItemPcbAsmDto     ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemPcbAsmDto()
                                 : s is AmfOrderItemBomDto        ? (Dto.AmfOrderItemDto)new Dto.AmfOrderItemBomDto()
                                 : throw new System.Exception($"Unknown order item type: {s.GetType()}")
                            , null
                            , (s, d) => ctx.Mapper.Map(s, d)
                            , null
                            , d => d.OrderId = dst.Id);
                    }
                })
                ;

            // This base map and the three subtype maps below share the same rule: Date becomes UTC
            // and Timestamp is left untouched.
            CreateMap<AmfOrderItemDto, Dto.AmfOrderItemDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom(src => src.Date.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            // Each item subtype has its own map, so the fields found only on that subtype are
            // copied by convention.
            CreateMap<AmfOrderItemPcbFabDto, Dto.AmfOrderItemPcbFabDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom(src => src.Date.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            CreateMap<AmfOrderItemPcbAsmDto, Dto.AmfOrderItemPcbAsmDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom(src => src.Date.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            CreateMap<AmfOrderItemBomDto, Dto.AmfOrderItemBomDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom(src => src.Date.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            CreateMap<AmfOrderOperationDto, Dto.AmfOrderOperationDto>();


            // Date is optional here. The two-argument MapFrom form with ?. yields null when the
            // source has no date, instead of failing on it.
            CreateMap<AmfProgressDetailsDto, Dto.AmfProgressDetailsDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom((src, dst) => src.Date?.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            CreateMap<AmfQuoteRequestDto, Dto.AmfQuoteRequestDto>();
            CreateMap<AmfVaultItemIdDto, Dto.AmfVaultItemIdDto>();
            CreateMap<AmfSavedDeliveryAddressDto, Dto.AmfSavedDeliveryAddressDto>();
            CreateMap<AmfSavedCompanyDetailsDto, Dto.AmfSavedCompanyDetailsDto>();

            // StartTime may be missing and maps to null, while StatusTime is always present and is
            // converted directly.
            CreateMap<AmfTaskProgressDto, Dto.AmfTaskProgressDto>()
                .ForMember(dst => dst.StartTime,            opt => opt.MapFrom((src, dst) => src.StartTime?.UtcDateTime))
                .ForMember(dst => dst.StatusTime,           opt => opt.MapFrom(src => src.StatusTime.UtcDateTime))
                ;

            CreateMap<AmfTaskStateDto, Dto.AmfTaskStateDto>();

            // Attachments follow the item rule: Date becomes UTC and Timestamp is skipped.
            CreateMap<AmfAttachmentDto, Dto.AmfAttachmentDto>()
                .ForMember(dst => dst.Date,                 opt => opt.MapFrom(src => src.Date.UtcDateTime))
                .ForMember(dst => dst.Timestamp,            opt => opt.Ignore()) // Ignore: read-only
                ;

            // The creation and status dates are converted to UTC, and their timestamp members are
            // skipped.
            CreateMap<AmfInvoiceDto, Dto.AmfInvoiceDto>()
                .ForMember(dst => dst.CreationDate,         opt => opt.MapFrom(src => src.CreationDate.UtcDateTime))
                .ForMember(dst => dst.CreationTimestamp,    opt => opt.Ignore()) // Ignore: read-only
                .ForMember(dst => dst.StatusDate,           opt => opt.MapFrom(src => src.StatusDate.UtcDateTime))
                .ForMember(dst => dst.StatusTimestamp,      opt => opt.Ignore()) // Ignore: read-only
                .ForMember(dst => dst.Items,                opt => opt.Ignore()) // Ignore: handled by AfterMap hook below
                .AfterMap((src, dst, ctx) => 
                {
                    if (src.Items != null)
                    {
                        var dstItems = new System.Collections.Generic.List<Dto.AmfInvoiceItemDto>();
                        dst.Items = dstItems;
                        // Invoice items have a single concrete type, so the factory never throws.
                        // Each item gets InvoiceId set to the parent invoice's Id.
                        dstItems.SynchronizeWith(src.Items
                            , (s, d) => s.Id == d.Id
                            , s => new Dto.AmfInvoiceItemDto()
                            , null
                            , (s, d) => ctx.Mapper.Map(s, d)
                            , null
                            , d => d.InvoiceId = dst.Id);
                    }
                })
                ;

            CreateMap<AmfInvoiceItemDto, Dto.AmfInvoiceItemDto>();

            // Destination names start with global:: because the same simple names already resolve
            // to the client types imported at the top.
            CreateMap<ApiCredentialsDto, global::Melnotro.Infrastructure.Security.Dto.ApiCredentialsDto>();
            CreateMap<ExceptionDto, global::Melnotro.Infrastructure.Exceptions.Dto.ExceptionDto>();
            CreateMap<Money, global::Melnotro.Infrastructure.Globalization.Money>();
            CreateMap<SObjectDto, global::Melnotro.Infrastructure.Serialization.SObjectDto>();
            CreateMap<EntityDto, global::Melnotro.Data.XLibraries.DataContracts.EntityDto>();
            CreateMap<PropertyValueDto, global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>();
            CreateMap<PayAppRequestDto, global::Melnotro.Pay.Contracts.Dto.PayAppRequestDto>();
            CreateMap<PayProviderInfoDto, global::Melnotro.Pay.Contracts.Dto.PayProviderInfoDto>();

            // Tweaks:
            //   Revision_1OfAmfOrderDataDto
            //   NamedValues           // IEnumerable<AmfNamedValueDto>                -> Dictionary<string, string>
            //   Value                 // ValueDto                                     -> Melnotro.Data.XLibraries.DataContracts.ValueDto 
            //   ValueDto.Collection   // Collection<ValueDto>                         -> IEnumerable<Melnotro.Data.XLibraries.DataContracts.ValueDto> 
            //   Property              // IEnumerable<PropertyValueDto>                -> IEnumerable<Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>
            //
            CreateMap<Revision_1OfAmfOrderDataDto, global::Melnotro.Infrastructure.Data.Revision<Dto.AmfOrderDto>>()
                .ForMember(dst => dst.Date, opt => opt.MapFrom(x => x.Date.UtcDateTime));

            // Flattens a sequence of name-value pairs into a dictionary keyed by Name.
            CreateMap<System.Collections.Generic.IEnumerable<AmfNamedValueDto>, System.Collections.Generic.Dictionary<string, string>>()
                .ConvertUsing((src, dst, ctx) =>
                {
                    // A null source gives a null dictionary, which matches AllowNullCollections
                    // above.
                    if (src == null)
                        return null;
                    
                    // An existing destination dictionary is reused and not replaced, so callers
                    // that hold a reference to it see the new contents.
                    dst = dst ?? new System.Collections.Generic.Dictionary<string, string>();
                        
                    // Clearing first makes the result reflect only the source, with no entries
                    // left over from an earlier mapping.
                    dst.Clear();
                    foreach (var value in src)
                    {
                        // The indexer overwrites, so with duplicate names the last pair wins. A
                        // null Name makes the Dictionary throw ArgumentNullException.
                        dst[value.Name] = value.Value;
                    }

                    return dst;
                });

            // Values can nest through Collection, so that member is filled after the rest of the
            // object is mapped.
            CreateMap<ValueDto, global::Melnotro.Data.XLibraries.DataContracts.ValueDto>()
                .ForMember(dst => dst.Collection, opt => opt.Ignore()) // Ignore: handled by AfterMap hook below
                .AfterMap((src, dst, ctx) =>
                {
                    // Select is deferred, so each nested value is mapped through the mapper each
                    // time Collection is enumerated, not when this hook runs. A null source
                    // collection gives null.
                    dst.Collection = src.Collection?.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.ValueDto>(x));
                });

            // Unlike the Collection hook above, ToList maps every property value at once into a
            // list, and a null source gives null.
            CreateMap<System.Collections.Generic.IEnumerable<PropertyValueDto>, System.Collections.Generic.IEnumerable<global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>>()
                .ConvertUsing((src, dst, ctx) => src?.Select(x => ctx.Mapper.Map<global::Melnotro.Data.XLibraries.DataContracts.PropertyValueDto>(x)).ToList() ?? null);
        }
    }
}
