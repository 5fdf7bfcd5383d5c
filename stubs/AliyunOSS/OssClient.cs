// Stand-in for the Aliyun OSS SDK (Aliyun.OSS, not served): only the members the AMF client's attachment upload
// calls. Objects are PUT to / DELETEd from "{endpoint}/{bucket}/{key}" over HTTP, the endpoint being the URL the
// service hands out; the STS security token goes in x-oss-security-token and the key id in Authorization.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly Uri endpoint;
        private readonly string accessKeyId;
        private readonly string accessKeySecret;
        private readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            var root = endpoint.Contains("://") ? endpoint : "https://" + endpoint;
            this.endpoint = new Uri(root.EndsWith("/") ? root : root + "/");
            this.accessKeyId = accessKeyId;
            this.accessKeySecret = accessKeySecret;
            this.securityToken = securityToken;
        }

        /// <summary>Uploads the request's stream, reporting progress as it is read.</summary>
        public void PutObject(PutObjectRequest putObjectRequest)
        {
            var content = new ProgressContent(putObjectRequest);
            if (!string.IsNullOrEmpty(putObjectRequest.Metadata?.ContentType))
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(putObjectRequest.Metadata.ContentType);
            if (!string.IsNullOrEmpty(putObjectRequest.Metadata?.ContentDisposition))
                content.Headers.ContentDisposition = ContentDispositionHeaderValue.Parse(putObjectRequest.Metadata.ContentDisposition);
            Send(HttpMethod.Put, putObjectRequest.BucketName, putObjectRequest.Key, content);
        }

        /// <summary>
        /// Returns nothing, unlike the SDK, whose DeleteObject returns a DeleteObjectResult.
        /// </summary>
        public void DeleteObject(string bucketName, string key)
        {
            Send(HttpMethod.Delete, bucketName, key, null);
        }

        private void Send(HttpMethod method, string bucketName, string key, HttpContent content)
        {
            // Requests go path-style to "{endpoint}/{bucket}/{key}", whereas the SDK by default
            // addresses the bucket as a subdomain of the endpoint.
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(method, new Uri(endpoint, Uri.EscapeDataString(bucketName) + "/" + string.Join("/", Array.ConvertAll(key.Split('/'), Uri.EscapeDataString)))))
            {
                request.Content = content;
                // The signed text is only the method and "bucket/key", and no Date header is sent;
                // the SDK's OSS signature also covers Content-MD5, Content-Type, Date and the
                // x-oss headers.
                request.Headers.TryAddWithoutValidation("Authorization", "OSS " + accessKeyId + ":" + Sign(method.Method + "\n" + bucketName + "/" + key));
                if (!string.IsNullOrEmpty(securityToken))
                    request.Headers.TryAddWithoutValidation("x-oss-security-token", securityToken);
                using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    // A failed status throws InvalidOperationException with only the status code,
                    // where the SDK throws OssException carrying the service's error.
                    if (!response.IsSuccessStatusCode)
                        throw new InvalidOperationException($"OSS {method} {request.RequestUri} failed: {(int)response.StatusCode}");
                }
            }
        }

        private string Sign(string text)
        {
            using (var hmac = new System.Security.Cryptography.HMACSHA1(System.Text.Encoding.UTF8.GetBytes(accessKeySecret ?? "")))
                return Convert.ToBase64String(hmac.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
        }

        private sealed class ProgressContent : StreamContent
        {
            public ProgressContent(PutObjectRequest request) : base(new ProgressStream(request)) { }
        }

        private sealed class ProgressStream : Stream
        {
            private readonly PutObjectRequest request;
            private readonly Stream inner;
            private long sent;

            public ProgressStream(PutObjectRequest request) { this.request = request; inner = request.Content; }

            public override int Read(byte[] buffer, int offset, int count)
            {
                var read = inner.Read(buffer, offset, count);
                sent += read;
                var total = inner.CanSeek ? inner.Length : sent;
                request.StreamTransferProgress?.Invoke(this, new StreamTransferProgressArgs(read, sent, total));
                return read;
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => inner.Length;
            public override long Position { get => sent; set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        }
    }

    public class PutObjectRequest
    {
        public PutObjectRequest(string bucketName, string key, Stream content)
        {
            BucketName = bucketName;
            Key = key;
            Content = content;
        }

        public string BucketName { get; }
        public string Key { get; }
        public Stream Content { get; }
        public ObjectMetadata Metadata { get; set; }
        public EventHandler<StreamTransferProgressArgs> StreamTransferProgress { get; set; }
    }

    public class ObjectMetadata
    {
        public string ContentType { get; set; }
        public string ContentDisposition { get; set; }
    }

    public class StreamTransferProgressArgs : EventArgs
    {
        public StreamTransferProgressArgs(long incrementTransferred, long transferredBytes, long totalBytes)
        {
            IncrementTransferred = incrementTransferred;
            TransferredBytes = transferredBytes;
            TotalBytes = totalBytes;
        }

        public long IncrementTransferred { get; }
        public long TransferredBytes { get; }
        public long TotalBytes { get; }

        /// <summary>Percentage sent, 0 to 100.</summary>
        public int PercentDone => TotalBytes == 0 ? 100 : (int)(TransferredBytes * 100 / TotalBytes);
    }
}
