// Stand-in for Dotmim.Sync.Web.Client (the client of the web sync server), which no package registry serves.
// It really posts the first sync step to the server's URL; a failed request or an error answer is thrown
// as HttpSyncWebException, as the library does.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dotmim.Sync.Web.Client
{
    public class HttpSyncWebException : SyncException
    {
        public HttpSyncWebException(string message) : base(message) { }
    }

    public class WebRemoteOrchestrator
    {
        readonly string serviceUri;
        // Through the default proxy, as HttpClientHandler goes on .NET Framework (Mono's handler does not).
        readonly HttpClient client = new HttpClient(new HttpClientHandler { Proxy = WebRequest.DefaultWebProxy });

        public WebRemoteOrchestrator(string serviceUri) { this.serviceUri = serviceUri; }

        internal async Task EnsureScopesAsync(string scopeName)
        {
            HttpResponseMessage response;
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Post, serviceUri) { Content = new ByteArrayContent(new byte[0]) };
                request.Headers.Add("dotmim-sync-session-id", Guid.NewGuid().ToString());
                request.Headers.Add("dotmim-sync-scope-name", scopeName);
                response = await client.SendAsync(request).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw new HttpSyncWebException(e.Message);
            }
            if (!response.IsSuccessStatusCode)
            {
                var error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                throw new HttpSyncWebException(string.IsNullOrWhiteSpace(error) ? response.ReasonPhrase : error);
            }
        }
    }
}
