/*
 * Uploads, deletes and configures attachments through a remote unit of work, choosing between
 * streaming the file to the service and putting it straight into OSS object storage before
 * registering it. Upload first asks the service for its client upload configuration, and the
 * "Type" entry picks the path. The service path posts the stream with an operation id that a
 * parallel progress monitor also watches. The OSS path builds a client from the configuration and
 * uploads the object. It then registers the object key over OData and deletes the object if
 * registration fails. Every public method links the unit of work's timeout token with the caller's
 * token and passes failures through UnitOfWork.HandleError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing;
using Melnotro.ActiveManufacturing.Client.Default;
using static Melnotro.ActiveManufacturing.Client.Mapping.Mappers;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Linq;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading.Tasks;
using Aliyun.OSS;
using Microsoft.OData.Client;
using Newtonsoft.Json;
using AmfAttachmentData = Melnotro.ActiveManufacturing.Client.Melnotro.ActiveManufacturing.AmfAttachmentDto;
using AmfAttachmentDto = Melnotro.ActiveManufacturing.Contracts.Dto.AmfAttachmentDto;

namespace Melnotro.ActiveManufacturing.Client.Repositories
{
    /// <summary>
    /// Repository for attachments keyed by Guid, mapping OData client data to contract DTOs; the
    /// base class uses the key and query hooks at the end of the class.
    /// </summary>
    internal class AttachmentsRepository : ClientRepositoryBase<
        Guid,
        AmfAttachmentData,
        AmfAttachmentDto>, IAmfServiceAttachmentsRepository
    {
        public AttachmentsRepository(RemoteUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }

        /// <summary>
        /// Entry point for general uploads; both branches run inside this try, so errors from
        /// either upload path also pass through HandleError.
        /// </summary>
        public async Task<AmfAttachmentDto> Upload(Stream stream, string name, string contentType,
            string attachmentKind, Guid? manufacturerId, Guid? invoiceId, CancellationToken cancellationToken = default(CancellationToken),
            IProgress<double> progress = null)
        {
#pragma warning disable MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            try
#pragma warning restore MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            {
                // The linked token cancels on either the unit-of-work timeout or the caller's
                // request, and it replaces the parameter so every later call and HandleError see
                // it.
                cancellationToken = CancellationTokenSource
                    .CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                var uploadConfig = await GetClientUploadConfiguration(cancellationToken);
                // A null configuration or one without a "Type" entry falls back to "Amf", so only
                // an exact "OSS" value takes the object-storage path.
                var uploadType = (uploadConfig != null && uploadConfig.TryGetValue("Type", out var typeStr)) ? typeStr : "Amf";

                if (uploadType == "OSS")
                {
                    return await UploadViaOss(uploadConfig, stream, name, contentType, attachmentKind, manufacturerId, invoiceId, cancellationToken, progress);
                }
                
                return await UploadViaAmf(stream, name, contentType, attachmentKind, manufacturerId, invoiceId, cancellationToken, progress);
            }
#pragma warning disable MelnotroV007 // Don't swallow exceptions
            catch (Exception ex)
#pragma warning restore MelnotroV007 // Don't swallow exceptions
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Same streaming scheme as UploadViaAmf but with a fixed "OrderPicture" kind, a dedicated
        /// endpoint, no invoice id and no explicit content type.
        /// </summary>
        public async Task<AmfAttachmentDto> UploadOrderPicture(Stream stream, string name, string contentType,
            Guid? manufacturerId, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
#pragma warning disable MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            try
#pragma warning restore MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            {
                cancellationToken = CancellationTokenSource
                    .CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;

                using (var operationScope = await BeginWriteOperation(nameof(UploadOrderPicture), cancellationToken))
                {
                    var operationContext = operationScope.OperationContext;
                    var httpClient = operationContext.HttpClient;
                    // Chunked transfer lets the body be streamed without a Content-Length; it is
                    // set on the default headers of the context's client, so it applies to every
                    // request sent through that client.
                    httpClient.DefaultRequestHeaders.TransferEncodingChunked = true;

                    var operationId = Guid.NewGuid();
                    // Size is the bytes left from the current position, e.g. Length 1000 at
                    // Position 200 sends "800"; the stream must support Length and Position.
                    var args = new Dictionary<string, string>
                    {
                        { "operationId", operationId.ToString() },
                        { "size", (stream.Length - stream.Position).ToString() },
                        { "attachmentKind", "OrderPicture" },
                    };

                    if (!string.IsNullOrEmpty(name))
                        args["name"] = name;

                    if (manufacturerId.HasValue)
                        args["manufacturerId"] = manufacturerId.Value.ToString();

                    var queryString = string.Join("&",
                        args.Select(x => WebUtility.UrlEncode(x.Key) + "=" + WebUtility.UrlEncode(x.Value)));

                    Func<Task<AmfAttachmentDto>> func = async () =>
                    {
                        var req = new StreamContent(stream);
                        var httpResponseMessage = await httpClient.PostAsync(
                            $"Attachment/UploadOrderPicture?{queryString}", req, cancellationToken);
                        return await ProcessResponse<AmfAttachmentDto>(httpResponseMessage);
                    };
                    // The upload starts before the monitor is created so both run at the same
                    // time; the monitor follows the same operationId sent in the query string.
                    var uploadTask = func();

                    var progressCts = new CancellationTokenSource();
                    var linkedProgressCts = CancellationTokenSource.CreateLinkedTokenSource(progressCts.Token, cancellationToken);
                    // Without a progress sink, a completed task stands in so the finally block can
                    // await it the same way.
                    var progressTask = progress != null
                        ? TasksRepository.MonitorProgressCore(operationScope, operationId, progress, true, linkedProgressCts.Token)
                        : TasksConstants.CompletedTask;
                    try
                    {
                        return await uploadTask;
                    }
                    finally
                    {
                        // Stopping the monitor once the upload ends either way, and ignoring its
                        // errors, keeps a monitor failure from hiding the upload result or
                        // exception.
                        progressCts.Cancel();
                        try { await progressTask; } catch { }
                    }
                }
            }
#pragma warning disable MelnotroV007 // Don't swallow exceptions
            catch (Exception ex)
#pragma warning restore MelnotroV007 // Don't swallow exceptions
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        public override async Task Delete(Guid key, CancellationToken cancellationToken = default(CancellationToken))
        {
#pragma warning disable MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            try
#pragma warning restore MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginWriteOperation(nameof(Delete), cancellationToken))
                {
                    var operationContext = operationScope.OperationContext;
                    // A non-success status makes EnsureSuccessStatusCode throw, which the catch
                    // hands to HandleError.
                    var httpResponseMessage = await operationContext.HttpClient.DeleteAsync($"Attachment/{key}", cancellationToken);
                    httpResponseMessage.EnsureSuccessStatusCode();
                }
            }
#pragma warning disable MelnotroV007 // Don't swallow exceptions
            catch (Exception ex)
#pragma warning restore MelnotroV007 // Don't swallow exceptions
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Reads every page of the service's upload configuration function and maps it into a
        /// string dictionary; Upload reads its "Type" entry to pick the upload path.
        /// </summary>
        public async Task<Dictionary<string, string>> GetClientUploadConfiguration(CancellationToken cancellationToken = default(CancellationToken))
        {
#pragma warning disable MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            try
#pragma warning restore MelnotroV007 // Don't catch Exception without rethrowing in the same statement
            {
                cancellationToken = CancellationTokenSource.CreateLinkedTokenSource(UnitOfWork.TimeoutCt, cancellationToken).Token;
                using (var operationScope = await BeginReadOperation(nameof(GetClientUploadConfiguration), cancellationToken))
                {
                    var operationContext = operationScope.OperationContext;
                    var items = await operationContext.ODataClient.GetClientUploadConfiguration().GetAllPagesAsync();
                    return DataToDtoMapper.MapWithContext<Dictionary<string, string>>(items, operationContext);
                }
            }
#pragma warning disable MelnotroV007 // Don't swallow exceptions
            catch (Exception ex)
#pragma warning restore MelnotroV007 // Don't swallow exceptions
            {
                throw UnitOfWork.HandleError(ex, cancellationToken);
            }
        }

        /// <summary>
        /// Has no try/catch of its own, so it relies on Upload's handler and its already linked
        /// token.
        /// </summary>
        private async Task<AmfAttachmentDto> UploadViaAmf(Stream stream, string name, string contentType, string attachmentKind,
            Guid? manufacturerId, Guid? invoiceId, CancellationToken cancellationToken, IProgress<double> progress)
        {
            using (var operationScope = await BeginWriteOperation(nameof(UploadViaAmf), cancellationToken))
            {
                var operationContext = operationScope.OperationContext;
                var httpClient = operationContext.HttpClient;
                httpClient.DefaultRequestHeaders.TransferEncodingChunked = true;

                var operationId = Guid.NewGuid();
                var args = new Dictionary<string, string>
                {
                    { "operationId", operationId.ToString() },
                    { "size", (stream.Length - stream.Position).ToString() },
                    { "attachmentKind", attachmentKind },
                };

                if (!string.IsNullOrEmpty(name))
                    args["name"] = name;

                if (manufacturerId.HasValue)
                    args["manufacturerId"] = manufacturerId.Value.ToString();

                if (invoiceId.HasValue)
                    args["invoiceId"] = invoiceId.Value.ToString();

                var queryString = string.Join("&",
                    args.Select(x => WebUtility.UrlEncode(x.Key) + "=" + WebUtility.UrlEncode(x.Value)));

                Func<Task<AmfAttachmentDto>> func = async () =>
                {
                    var req = new StreamContent(stream);
                    // An empty or null content type falls back to application/octet-stream.
                    req.Headers.ContentType = !string.IsNullOrEmpty(contentType)
                        ? new MediaTypeHeaderValue(contentType)
                        : new MediaTypeHeaderValue("application/octet-stream");

                    var httpResponseMessage =
                        await httpClient.PostAsync($"Attachment/Upload?{queryString}", req, cancellationToken);
                    return await ProcessResponse<AmfAttachmentDto>(httpResponseMessage);
                };
                var uploadTask = func();

                var progressCts = new CancellationTokenSource();
                var linkedProgressCts = CancellationTokenSource.CreateLinkedTokenSource(progressCts.Token, cancellationToken);
                var progressTask = progress != null
                    ? TasksRepository.MonitorProgressCore(operationScope, operationId, progress, true, linkedProgressCts.Token)
                    : TasksConstants.CompletedTask;
                try
                {
                    return await uploadTask;
                }
                finally
                {
                    progressCts.Cancel();
                    try { await progressTask; } catch { }
                }
            }
        }

        /// <summary>
        /// Each of the six configuration entries must be present; a missing one throws
        /// ArgumentNullException named after the key before anything is uploaded.
        /// </summary>
        private async Task<AmfAttachmentDto> UploadViaOss(Dictionary<string, string> uploadConfig, Stream stream, string name, string contentType,
            string attachmentKind, Guid? manufacturerId, Guid? invoiceId, CancellationToken cancellationToken, IProgress<double> progress)
        {
            if (!uploadConfig.TryGetValue("Endpoint", out var endpoint)) throw new ArgumentNullException("Endpoint");
            if (!uploadConfig.TryGetValue("AccessKeyId", out var accessKeyId)) throw new ArgumentNullException("AccessKeyId");
            if (!uploadConfig.TryGetValue("AccessKeySecret", out var accessKeySecret)) throw new ArgumentNullException("AccessKeySecret");
            if (!uploadConfig.TryGetValue("SecurityToken", out var securityToken)) throw new ArgumentNullException("SecurityToken");
            if (!uploadConfig.TryGetValue("BucketName", out var bucketName)) throw new ArgumentNullException("BucketName");
            if (!uploadConfig.TryGetValue("Prefix", out var prefix)) throw new ArgumentNullException("Prefix");

            var ossClient = new OssClient(endpoint, accessKeyId, accessKeySecret, securityToken);
            // Each upload gets a fresh object key under the configured prefix, so repeated uploads
            // of the same file never overwrite each other.
            var objectKey = $"{prefix}/{Guid.NewGuid()}";
            
            var putObjectRequest = new PutObjectRequest(bucketName, objectKey, stream)
            {
                Metadata = new ObjectMetadata
                {
                    ContentType = !string.IsNullOrEmpty(contentType) ? contentType : "application/octet-stream",
                    ContentDisposition = $"attachment; filename=\"{name}\""
                },
                StreamTransferProgress = (sender, args) =>
                {
                    // Storage progress is scaled into 0–90, e.g. 50 percent done reports 45; the
                    // last step reports 100 after registration.
                    progress?.Report(args.PercentDone * 0.9); // Reserve 10% for registration
                }
            };

            // Runs synchronously and does not take the cancellation token, so the object is fully
            // stored before registration starts.
            ossClient.PutObject(putObjectRequest);

            try 
            {
                using (var operationScope = await BeginWriteOperation(nameof(UploadViaOss), cancellationToken))
                {
                    var operationContext = operationScope.OperationContext;
                    // Registering the object key tells the service about the stored file and
                    // returns the attachment record; the two trailing arguments are passed as
                    // null.
                    AmfAttachmentData result = await operationContext.ODataClient.Attachments.RegisterStorageUpload(
                        attachmentKind, 
                        objectKey,
                        manufacturerId, 
                        invoiceId,
                        null,
                        null).GetValueAsync();
                    
                    progress?.Report(100);
                    return DataToDtoMapper.MapWithContext<AmfAttachmentDto>(result, operationContext);
                }
            }
            catch
            {
                // Attempt cleanup if registration fails
                try { ossClient.DeleteObject(bucketName, objectKey); } catch { }
                // The original registration error is rethrown, and any failure of the cleanup
                // delete is ignored.
                throw;
            }
        }

        /// <summary>
        /// The body is read before the status check so it is still available to parse as an error
        /// payload when the request failed.
        /// </summary>
        private async Task<T> ProcessResponse<T>(HttpResponseMessage httpResponseMessage)
        {
            string responseStr = null;
            try
            {
                responseStr = await httpResponseMessage.Content.ReadAsStringAsync();
                httpResponseMessage.EnsureSuccessStatusCode();
                // A deserialization failure on a successful response also lands in the catch
                // below.
                return JsonConvert.DeserializeObject<T>(responseStr);
            }
#pragma warning disable MelnotroV007 // Don't swallow exceptions
            catch
#pragma warning restore MelnotroV007 // Don't swallow exceptions
            {
                ExceptionDto exceptionDto = null;
                try
                {
                    // An unparseable or empty body leaves exceptionDto null, and the original
                    // exception is rethrown.
                    exceptionDto = JsonConvert.DeserializeObject<ExceptionDto>(responseStr);
                }
                catch
                {
                }

                // A server error message is surfaced as a plain Exception carrying that message in
                // place of the HTTP or JSON exception.
                if (!string.IsNullOrEmpty(exceptionDto?.Message))
                    throw new Exception(exceptionDto.Message);

                throw;
            }
        }

        /// <summary>
        /// Hooks the base class uses for display names, key extraction, key filters and the OData
        /// entity set; all of them key on Id.
        /// </summary>
        protected override string ItemTypeDisplayName { get; } = "Attachment";
        protected override Guid GetDataKey(AmfAttachmentData data) => data.Id;
        protected override Guid GetDtoKey(AmfAttachmentDto dto) => dto.Id;
        protected override Expression<Func<AmfAttachmentData, bool>> FilterByKey(Guid key) => data => data.Id == key;
        protected override IQueryable<AmfAttachmentData> FilterByKeys(IQueryable<AmfAttachmentData> source, Guid[] keys) => source.WherePropertyIn(keys, x => x.Id);
        protected override DataServiceQuery<AmfAttachmentData> GetDataSet(Container client) => client.Attachments;
        protected override DataServiceQuerySingle<AmfAttachmentData> GetSingle(DataServiceQuery<AmfAttachmentData> dataSet, Guid key) => dataSet.ByKey(key);
    }
}
