/*
 * Signs a user in through a browser-based social or single-sign-on page, then polls a service
 * until it returns a session ID. The constructor precomputes the provider URLs. LoginWithSSO picks
 * one of them and appends or formats in a fresh random token, then opens it with the shell. It
 * then calls GetSessionID repeatedly with that same token, which ties the browser sign-in to the
 * polling request. Polling runs on the calling thread with one-second sleeps until a non-empty ID
 * arrives or the 120000 ms budget is nearly used up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Internal.IDSSAMLService;
using Melnotro.Designer.Mechatronic.Contracts;
using Newtonsoft.Json;
using Thread = System.Threading.Thread;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Server
{
    public class SocialConnectionService
    {
        const int SecsPerSec = 1000;
        /// <summary>
        /// Overall polling budget in milliseconds, measured from the moment the browser is
        /// launched.
        /// </summary>
        const int Timeout = 120000;
        private readonly IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Polling stops once less than this many milliseconds would remain after the next
        /// one-second wait.
        /// </summary>
        const int MinRequestTimeout = 2000;
        private readonly Melnotro.Sdk.DxpAppServer.IDSClient client;
        private readonly ServerConnectionParameters prarmeters;
        private readonly string serviceUrl;
        private readonly string urlGoogle;
        private readonly string urlFaceBook;
        private readonly string urlSSO;
        private readonly string addrIDS;

        public SocialConnectionService(string serviceUrl, string liveUrl, string identifyUrl, ServerConnectionParameters parameters, Melnotro.Sdk.DxpAppServer.IDSClient client, string addrIDS, IErrorHandlingService errorHandlingService)
        {
            prarmeters = parameters;
            this.client = client;
            this.serviceUrl = serviceUrl;
            // The token is appended to these prefixes later, so each prefix ends with the token
            // parameter.
            urlGoogle = liveUrl + "snlogin?provider=GPlus&token=";
            urlFaceBook = liveUrl + "snlogin?provider=Facebook&token=";
            // Used as a format string, where argument 0 is the SAML settings GUID and argument 1
            // is the token.
            urlSSO = identifyUrl;
            this.addrIDS = addrIDS;
            this.errorHandlingService = errorHandlingService;
        }

        private string CreateSocialConnectionToken()
        {
            var guid = Guid.NewGuid().ToString();
            // Drops the first two characters of the 36-character GUID text, leaving a 34-character
            // token.
            return guid.Substring(2, guid.Length - 2).ToLower();
        }

        private string GetSessionID(string url, string token, out string sessionSecureHandle)
        {
            var authenticateRequest = (HttpWebRequest)WebRequest.Create(url);
            authenticateRequest.ContentType = "text/json; charset=utf-8";
            authenticateRequest.Method = "POST";
            authenticateRequest.Proxy = ClientUtils.GetClientWebProxy(url);
            using (var streamWriter = new StreamWriter(authenticateRequest.GetRequestStream()))
            {
                var data = JsonConvert.SerializeObject(new { socialToken = token });
                streamWriter.Write(data);
            }

            // Assigned before the response is read, so the out value stays empty when the response
            // carries no handle.
            sessionSecureHandle = "";
            using (var streamReader = new StreamReader(((HttpWebResponse)authenticateRequest.GetResponse()).GetResponseStream()))
            {      
                var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(streamReader.ReadToEnd());
                if (result.TryGetValue("data", out var obj))
                {
                    if (obj is Newtonsoft.Json.Linq.JObject jvalue)
                    {
                        if (jvalue.TryGetValue("SecureSessionHandle", out var jSecureSessionHandle))
                        {
                            sessionSecureHandle = jSecureSessionHandle.ToString();
                        }
                    }
                    else
                    {
                        errorHandlingService.Logger.Error($"JObject is null. Can't get SecureSessionHandle");
                    }
                }

                // A missing actionResult key makes the dictionary indexer throw, and an empty
                // value tells the caller to keep polling.
                return result["actionResult"].ToString();
            }
        }

        public string LoginWithSSO(out string sessionSecureHandle)
        {
            // Any connection type other than GooglePlus falls back to the Facebook URL, and SSO
            // replaces it below.
            var url = prarmeters.ConnectionType == AuthenticationTypes.GooglePlus ? urlGoogle : urlFaceBook;
            var token = CreateSocialConnectionToken();
            sessionSecureHandle = "";
            if (prarmeters.ConnectionType == AuthenticationTypes.SSO)
            {
                if(!string.IsNullOrEmpty(prarmeters.Login))
                {
                    var ssoService = new IDSSAMLClient(addrIDS);
                    // Blocks on the asynchronous SAML lookup, so any failure surfaces as an
                    // AggregateException.
                    var result = ssoService.QueryUserSAMLSettingsAsync(prarmeters.Login).Result;
                    if (!result.IsSSOEnabled)
                    {
                        throw new InformationMessageException(Mechatronic.Plugin.Server.Properties.LocalizedStrings.MessageEmailNotBelongsToOrganization);
                    }
                    url = String.Format(urlSSO, result.SettingsGUID, token);
                }
                else
                {
                    // An empty login returns without opening the browser or polling.
                    return string.Empty;
                }
            }
            else
            {
                url += token;

            }
            // Opens the sign-in page with the system's default handler, so the user completes the
            // login outside this process.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            int tick = Environment.TickCount;
            while (true)
            {
                var sessionID = GetSessionID(serviceUrl, token, out sessionSecureHandle);
                if (!string.IsNullOrEmpty(sessionID ))
                {
                    return sessionID;
                }

                // Example: after 117001 ms, 120000 - 117001 - 1000 = 1999, which is below 2000, so
                // polling ends with an empty ID about 117 seconds after launch.
                if ((Timeout - (Environment.TickCount - tick) - SecsPerSec) < MinRequestTimeout)
                {
                    return string.Empty;
                }
                Thread.Sleep(SecsPerSec);
            }
        }
    }
}
