// Stand-in for the Tencent COS bucket the app downloads from: serves a folder over HTTP on 127.0.0.1, refusing (403)
// a request whose query-string signature is wrong or out of its time window, 404 for a missing file.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace CosServer
{
    public class BucketServer : IDisposable
    {
        readonly string folder;
        readonly string secretId;
        readonly string secretKey;
        readonly HttpListener listener = new HttpListener();

        public BucketServer(string folder, int port, string secretId, string secretKey)
        {
            this.folder = Path.GetFullPath(folder);
            this.secretId = secretId;
            this.secretKey = secretKey;
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
        }

        public string Url { get; }

        public void Start()
        {
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    Handle(context);
                }
            });
        }

        void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string file = Path.Combine(folder, Uri.UnescapeDataString(path).TrimStart('/'));
            int status = !SignatureValid(context.Request.QueryString, path) ? 403 : File.Exists(file) ? 200 : 404;
            Console.WriteLine(context.Request.HttpMethod + " " + path + " " + status);
            context.Response.StatusCode = status;
            if (status == 200)
            {
                byte[] body = File.ReadAllBytes(file);
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        bool SignatureValid(NameValueCollection query, string path)
        {
            string keyTime = query["q-key-time"];
            string[] window = (keyTime ?? "").Split(';');
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // Only the key time and the path are signed here, with empty parameter and header
            // parts; COS itself also signs the query parameters and headers listed in
            // q-url-param-list and q-header-list, which this stub never reads.
            if (query["q-sign-algorithm"] != "sha1" || query["q-ak"] != secretId || query["q-sign-time"] != keyTime
                || window.Length != 2 || !long.TryParse(window[0], out long start) || !long.TryParse(window[1], out long end)
                || now < start || now > end)
            {
                return false;
            }
            string signKey = HmacHex(secretKey, keyTime);
            string stringToSign = "sha1\n" + keyTime + "\n" + Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes("get\n" + path + "\n\n\n"))).ToLowerInvariant() + "\n";
            return query["q-signature"] == HmacHex(signKey, stringToSign);
        }

        static string HmacHex(string key, string text)
        {
            return Convert.ToHexString(HMACSHA1.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
