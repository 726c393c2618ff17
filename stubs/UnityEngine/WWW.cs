// Stand-in for the Unity engine (UnityEngine), headless: WWW, a real HTTP request over HttpClient.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW
    {
        /// <summary>
        /// Requests time out after ten seconds here, unlike Unity's WWW, which sets no timeout of
        /// its own.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task task;
        volatile bool done;
        string err;
        byte[] body = new byte[0];

        public WWW(string url) : this(url, null) { }
        public WWW(string url, byte[] postData)
        {
            task = Task.Run(() => Run(url, postData));
        }

        async Task Run(string address, byte[] postData)
        {
            try
            {
                HttpResponseMessage response;
                if (postData is null) response = await client.GetAsync(address).ConfigureAwait(false);
                else
                {
                    ByteArrayContent content = new ByteArrayContent(postData);
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    response = await client.PostAsync(address, content).ConfigureAwait(false);
                }
                body = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode) err = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e) { err = e is TaskCanceledException ? "Request timeout" : e.Message; }
            finally { done = true; }
        }

        internal void WaitDone() { try { task.Wait(TimeSpan.FromSeconds(12)); } catch (AggregateException) { } }

        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done ? body : new byte[0]; } }
    }
}
