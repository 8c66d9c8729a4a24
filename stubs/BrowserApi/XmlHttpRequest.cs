// Stand-in for the browser: the script API's XmlHttpRequest, with the members that the project
// calls. Every request is synchronous; a relative URL is resolved against the loaded page's URL.
using System.Collections.Generic;
using System.Net.Http;
using Stubs;

namespace System.Net
{
    public class XmlHttpRequest
    {
        private static HttpClient client = new HttpClient();
        private HttpRequestMessage request;
        private Dictionary<string, string> headers = new Dictionary<string, string>();

        public int Status { get; private set; }

        public string StatusText { get; private set; }

        public string ResponseText { get; private set; }

        public void Open(string method, string url, bool async)
        {
            request = new HttpRequestMessage(new HttpMethod(method), new Uri(new Uri(BrowserHost.Document.Url), url));
        }

        public void SetRequestHeader(string name, string value)
        {
            headers[name] = value;
        }

        /// <summary>
        /// Sends the request and waits for the answer; as a browser's does, it throws when the
        /// server can't be reached.
        /// </summary>
        public void Send(string body)
        {
            request.Content = new StringContent(body);
            foreach (KeyValuePair<string, string> header in headers)
            {
                if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                {
                    request.Content.Headers.Remove(header.Key);
                    request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            HttpResponseMessage response = client.Send(request);
            Status = (int)response.StatusCode;
            StatusText = response.ReasonPhrase;
            ResponseText = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
        }
    }
}
