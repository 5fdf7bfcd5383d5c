/*
 * Sets up an AutoMapper map from PropertyMetadata to itself that only copies into an existing
 * instance, because construction by the mapper throws; null collections and values stay null.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;

namespace Melnotro.Data.XLibraries.DataSource.Mapping
{
  [SuppressMessage("ReSharper", "UnusedMember.Global")]
  [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
  internal class DCToDCMappingProfile : Profile
  {
    public DCToDCMappingProfile()
    {
      AllowNullCollections = true;
      AllowNullDestinationValues = true;

      CreateMap<PropertyMetadata, PropertyMetadata>().ConstructUsing((src, ctx) =>
      { throw new System.NotSupportedException("Construction with mapping is not allowed"); });
    }
  }
}
