// Stand-in for the Unity engine's UnityEngine.Networking: a GET over real HTTP (HttpClient), started at
// SendWebRequest; a coroutine that yields the returned operation is resumed by the frame loop once it is done.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        Task running;

        public string url { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public long responseCode { get; private set; }
        public bool isHttpError { get; private set; }
        public bool isNetworkError { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return running != null && running.IsCompleted; } }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        /// <summary>Nothing native to release here: the shared HttpClient stays.</summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// A second call starts another fetch writing into the same fields; Unity throws
        /// InvalidOperationException when a request is sent again.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            running = Task.Run(Fetch);
            return new UnityWebRequestAsyncOperation(this);
        }

        async Task Fetch()
        {
            try
            {
                using (HttpResponseMessage response = await client.GetAsync(url))
                {
                    responseCode = (long)response.StatusCode;
                    downloadHandler.data = await response.Content.ReadAsByteArrayAsync();
                    if (responseCode >= 400)
                    {
                        error = "HTTP/1.1 " + responseCode + " " + response.ReasonPhrase;
                        isHttpError = true;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
                isNetworkError = true;
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; }
        public override bool isDone { get { return webRequest.isDone; } }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text { get { return data == null ? null : Encoding.UTF8.GetString(data); } }
    }
}
