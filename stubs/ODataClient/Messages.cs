// Part of the Microsoft.OData.Client stand-in (package not served): the request/response message views and
// event arguments the context raises around each HTTP request (SendingRequest2, ReceivingResponse).
using System;
using System.Linq;
using System.Net.Http;

namespace Microsoft.OData.Client
{
    public class HttpRequestMessageData
    {
        private readonly HttpRequestMessage request;

        internal HttpRequestMessageData(HttpRequestMessage request) { this.request = request; }

        public Uri Url => request.RequestUri;

        public string Method => request.Method.Method;

        /// <summary>Sets (replaces) a request header.</summary>
        public void SetHeader(string headerName, string headerValue)
        {
            request.Headers.Remove(headerName);
            if (headerValue != null)
                request.Headers.TryAddWithoutValidation(headerName, headerValue);
        }

        public string GetHeader(string headerName)
            => request.Headers.TryGetValues(headerName, out var values) ? string.Join(",", values) : null;
    }

    public class HttpResponseMessageData
    {
        private readonly HttpResponseMessage response;

        internal HttpResponseMessageData(HttpResponseMessage response) { this.response = response; }

        public int StatusCode => (int)response.StatusCode;

        /// <summary>The header's values joined by commas, or null when the response has none.</summary>
        public string GetHeader(string headerName)
        {
            if (response.Headers.TryGetValues(headerName, out var values)
                || (response.Content != null && response.Content.Headers.TryGetValues(headerName, out values)))
                return string.Join(",", values.ToArray());
            return null;
        }
    }

    public class SendingRequest2EventArgs : EventArgs
    {
        public SendingRequest2EventArgs(HttpRequestMessageData requestMessage) { RequestMessage = requestMessage; }
        public HttpRequestMessageData RequestMessage { get; }
    }

    public class ReceivingResponseEventArgs : EventArgs
    {
        public ReceivingResponseEventArgs(HttpResponseMessageData responseMessage) { ResponseMessage = responseMessage; }
        public HttpResponseMessageData ResponseMessage { get; }
    }
}
