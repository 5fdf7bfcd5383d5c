/*
 * Contract for a service that stores attachments. The base repository gives read access, and this
 * interface adds deletion by one key or many, streamed uploads that return the stored attachment's
 * record, and a call for the client's upload settings.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;

namespace Melnotro.ActiveManufacturing.Contracts
{
	public interface IAmfServiceAttachmentsRepository : IReadOnlyRepository<Guid, AmfAttachmentDto>
    {
		Task Delete(Guid key, CancellationToken cancellationToken = default(CancellationToken));

		Task DeleteMany(IEnumerable<Guid> keys, CancellationToken cancellationToken = default(CancellationToken));

		/// <summary>
		/// The manufacturer and invoice ids may be null. The progress reporter is optional and
		/// defaults to null.
		/// </summary>
		Task<AmfAttachmentDto> Upload(
			System.IO.Stream stream,
			string name,
			string contentType,
			string attachmentKind,
			Guid? manufacturerId,
			Guid? invoiceId,
			CancellationToken cancellationToken = default(CancellationToken),
			IProgress<double> progress = null);

		Task<AmfAttachmentDto> UploadOrderPicture(
			System.IO.Stream stream,
			string name,
			string contentType,
			Guid? manufacturerId,
			CancellationToken cancellationToken = default(CancellationToken),
			IProgress<double> progress = null);

		/// <summary>
		/// Returns the settings as a string-to-string dictionary rather than as an
		/// AmfUploadConfigDto.
		/// </summary>
		Task<Dictionary<string, string>> GetClientUploadConfiguration(CancellationToken cancellationToken = default(CancellationToken));
	}
}
