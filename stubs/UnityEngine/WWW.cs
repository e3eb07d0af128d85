// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm. WWW does real HTTP with
// HttpClient (file:// URLs read the file); it is done when the answer (or the error) has arrived, so a coroutine can wait on it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's WWW, progress and uploadProgress here only ever read 0 or 1, never a fraction
    /// in between.
    /// </summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly string address;
        volatile bool done;
        byte[] body = new byte[0];
        string failure;
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form == null ? null : form.data, form == null ? null : form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> requestHeaders)
        {
            address = url;
            System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    if (url.StartsWith("file://"))
                    {
                        string path = Uri.UnescapeDataString(url.Substring(7));
                        if (System.IO.File.Exists(path)) body = System.IO.File.ReadAllBytes(path);
                        else failure = "Couldn't open file " + path;
                        done = true;
                        return;
                    }
                    HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                    if (postData != null)
                    {
                        req.Content = new ByteArrayContent(postData);
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                    }
                    if (requestHeaders != null)
                        foreach (KeyValuePair<string, string> h in requestHeaders)
                            if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                            {
                                req.Content.Headers.Remove(h.Key);
                                req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                    HttpResponseMessage resp = await client.SendAsync(req);
                    body = await resp.Content.ReadAsByteArrayAsync();
                    foreach (var h in resp.Headers) headers[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    if (!resp.IsSuccessStatusCode) failure = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
                catch (Exception e)
                {
                    failure = e.InnerException != null ? e.InnerException.Message : e.Message;
                }
                done = true;
            });
        }

        public string url { get { return address; } }
        public bool isDone { get { return done; } }
        public float progress { get { return done ? 1f : 0f; } }
        public float uploadProgress { get { return done ? 1f : 0f; } }
        public string error { get { return done ? failure : null; } }
        public byte[] bytes { get { return done ? body : new byte[0]; } }
        public string text { get { return done ? Encoding.UTF8.GetString(body) : string.Empty; } }
        public Dictionary<string, string> responseHeaders { get { return headers; } }
        /// <summary>
        /// Unlike Unity, which decodes the downloaded image into the texture, this always returns a
        /// new blank 2x2 texture named after the URL.
        /// </summary>
        public Texture2D texture { get { return new Texture2D(2, 2) { name = address }; } }
        public AudioClip audioClip { get { return new AudioClip { name = address }; } }
        public AssetBundle assetBundle { get { return (AssetBundle)Engine.LoadPlaceholder(address, typeof(AssetBundle)); } }
        public ThreadPriority threadPriority { get; set; }
        /// <summary>
        /// Empty here, so the texture is left unchanged; Unity loads the downloaded image into it.
        /// </summary>
        public void LoadImageIntoTexture(Texture2D tex) { }
        public void Dispose() { }

        /// <summary>
        /// Ignores version and keeps no cache; every call downloads again, unlike Unity.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
    }

    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public Dictionary<string, string> headers { get; } = new Dictionary<string, string>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddField(fieldName, Convert.ToBase64String(contents)); }
        /// <summary>
        /// fileName and mimeType are ignored and the bytes go out base64 inside the URL-encoded
        /// body, whereas Unity sends a multipart form.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) { AddBinaryData(fieldName, contents); }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in fields)
                {
                    if (sb.Length > 0) sb.Append('&');
                    sb.Append(Uri.EscapeDataString(f.Key)).Append('=').Append(Uri.EscapeDataString(f.Value ?? string.Empty));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
