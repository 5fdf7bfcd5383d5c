/*
 * Request for a quote from one manufacturer, carrying a title, an optional existing order and the
 * chosen option entities.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melnotro.Data.XLibraries.DataContracts;

namespace Melnotro.ActiveManufacturing.Contracts.Dto
{
	[DataContract(Namespace = AmfConstants.ContractNamespace)]
    public class AmfQuoteRequestDto
    {
		[DataMember(EmitDefaultValue = false)]
		public Guid ManufacturerId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Title { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Guid? ExistingOrderId { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public IEnumerable<EntityDto> Options { get; set; }

		/// <summary>
		/// False is the default, so a request that does not save the quote omits this member
		/// entirely.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
        public bool SaveQuote { get; set; }
    }
}
