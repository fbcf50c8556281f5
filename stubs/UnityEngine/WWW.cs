// Stand-in for the Unity engine: WWW does real HTTP through HttpClient, and reads file:// URLs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient sClient = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        private readonly Task mTask;
        private byte[] mBytes;
        private string mError;
        private Dictionary<string, string> mHeaders = new Dictionary<string, string>();

        public WWW(string url) : this(url, (byte[])null, null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, null)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            mTask = Task.Run(() => Fetch(url, postData, headers));
        }

        private async Task Fetch(string address, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (address.StartsWith("file://"))
                {
                    string path = Uri.UnescapeDataString(address.Substring("file://".Length));
                    if (path.StartsWith("/") && path.Length > 2 && path[2] == ':')
                    {
                        path = path.Substring(1);
                    }
                    mBytes = File.ReadAllBytes(path);
                    return;
                }
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, address);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage resp = await sClient.SendAsync(req))
                {
                    Dictionary<string, string> hs = new Dictionary<string, string>();
                    foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers)
                    {
                        hs[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    }
                    foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers)
                    {
                        hs[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    }
                    mHeaders = hs;
                    mBytes = await resp.Content.ReadAsByteArrayAsync();
                    if (!resp.IsSuccessStatusCode)
                    {
                        mError = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                mError = e.GetBaseException().Message;
            }
        }

        public override bool keepWaiting { get { return !mTask.IsCompleted; } }

        public string error
        {
            get
            {
                mTask.Wait();
                return mError;
            }
        }

        public byte[] bytes
        {
            get
            {
                mTask.Wait();
                return mBytes ?? new byte[0];
            }
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public Dictionary<string, string> responseHeaders
        {
            get
            {
                mTask.Wait();
                return mHeaders;
            }
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, which aborts a download still in progress; here
        /// the background fetch keeps running and still fills the fields.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class WWWForm
    {
        private readonly StringBuilder mBody = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (mBody.Length > 0)
            {
                mBody.Append('&');
            }
            mBody.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value ?? string.Empty));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        public byte[] data { get { return Encoding.UTF8.GetBytes(mBody.ToString()); } }
    }
}
