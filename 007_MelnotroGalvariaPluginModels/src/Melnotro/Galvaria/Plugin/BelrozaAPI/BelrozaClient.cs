/*
 * Runs GraphQL requests against the Belroza endpoint with bearer authentication and logging.
 * BelrozaConfig supplies the endpoint URL, and BelrozaOperation builds a new RestClient for every
 * request, adding a token from BelrozaToken before the request goes out. ExecuteAsync wraps the
 * base execution: it logs the operation's class name with the response's request id, then the
 * result unless a subclass turns LogResult off, then any GraphQL errors. Exceptions never reach
 * the caller; they are logged and turned into default(TData).
 */
using System.Threading.Tasks;
using Melnotro.Galvaria.Contracts.Serialization;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.BelrozaAPI.Operations;
using Melnotro.Galvaria.Plugin.Serialization;
using Belroza.RestSharpGraphQL;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System;
using Melnotro.Galvaria.Plugin.Infrastructure;

namespace Melnotro.Galvaria.Plugin.BelrozaAPI
{
    static class BelrozaConfig
    {
        /// <summary>
        /// Expression-bodied, so the URL is looked up again on every read rather than cached.
        /// </summary>
        public static string BaseUrl => DxpHelper.GetBelrozaGraphqlUrl();
    }

    class BelrozaOperation<TData> : GraphQLOperation<TData>
    {
        public BelrozaOperation(string query, object variables = null, string operationName = null)
            : base(query, variables, operationName)
        {
        }

        /// <summary>
        /// Each operation has its own instance, returned as both serializer and deserializer and
        /// reused below to build the log text.
        /// </summary>
        readonly NewtonsoftJsonSerializer serializer = new NewtonsoftJsonSerializer();

        protected sealed override ISerializer GetSerializer() => serializer;
        protected sealed override IDeserializer GetDeserializer() => serializer;

        /// <summary>
        /// Whether the operation result may be written to the log.
        /// </summary>
        protected virtual bool LogResult => true;

        protected override async Task<RestClient> GetRestClientAsync()
        {
            var token = await BelrozaToken.GetAsync();
            var client = new RestClient(BelrozaConfig.BaseUrl);
            client.AddDefaultHeader("Authorization", $"Bearer {token}");

            return client;
        }

        public string GetRequestId()
        {
            // Returns null when the response has no extensions, has no requestId entry, or holds a
            // null value there.
            if (Extensions is not null && Extensions.TryGetValue("requestId", out var value))
                return value?.ToString();

            return null;
        }

        public sealed override async Task<TData> ExecuteAsync()
        {
            var operation = GetType().Name;
            try
            {
                TData result = await base.ExecuteAsync();
                var requestId = GetRequestId();
                Logger.Info($"{operation} @request_id:{requestId}");
                ILogSerializer logSerializer = serializer;
                if (LogResult)
                    Logger.Info(logSerializer.Serialize(result, true));

                if (Errors is not null)
                {
                    Logger.Info($"{operation} errors:");
                    Logger.Info(logSerializer.Serialize(Errors, true));
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"{operation} failed");
                // This is null for a class result, so callers check the returned value instead of
                // catching exceptions.
                return default(TData);
            }
        }
    }
}
