// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through HttpClient (which honours the standard proxy setting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        internal readonly List<Tuple<string, byte[], string>> files = new List<Tuple<string, byte[], string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { files.Add(Tuple.Create(fieldName, contents, fileName)); }

        /// <summary>Fields only: url-encoded; with binary data: multipart, as Unity sends them.</summary>
        internal HttpContent ToContent()
        {
            if (files.Count == 0) return new FormUrlEncodedContent(fields);
            var multi = new MultipartFormDataContent();
            foreach (var f in fields) multi.Add(new StringContent(f.Value), f.Key);
            foreach (var f in files) multi.Add(new ByteArrayContent(f.Item2), f.Item1, f.Item3);
            return multi;
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly Task task;
        private byte[] m_bytes;
        private string m_error;

        public WWW(string url) : this(url, client => client.GetAsync(url)) { }
        public WWW(string url, WWWForm form) : this(url, client => client.PostAsync(url, form.ToContent())) { }
        public WWW(string url, byte[] postData, Hashtable headers) : this(url, client =>
        {
            var content = new ByteArrayContent(postData ?? new byte[0]);
            var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = content };
            if (headers != null)
                foreach (DictionaryEntry h in headers)
                    if (!content.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString()))
                        request.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString());
            return client.SendAsync(request);
        }) { }

        private WWW(string url, Func<HttpClient, Task<HttpResponseMessage>> send)
        {
            this.url = url;
            task = Run(send);
        }

        private async Task Run(Func<HttpClient, Task<HttpResponseMessage>> send)
        {
            try
            {
                // Each request here gives up after 10 seconds, and error then holds the
                // exception's message; Unity's WWW sets no such time limit.
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                using (var response = await send(client).ConfigureAwait(false))
                {
                    m_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_bytes = new byte[0];
                m_error = e.GetBaseException().Message;
            }
        }

        public string url { get; private set; }
        public bool isDone { get { return task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? m_error : null; } }
        public byte[] bytes { get { return isDone ? m_bytes : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        /// <summary>Drops the downloaded data (the client and response are released when the request ends).</summary>
        public void Dispose() { m_bytes = new byte[0]; }

        /// <summary>A texture of the downloaded PNG's size (pixels are not decoded); null when it is no PNG.</summary>
        public Texture2D texture
        {
            get
            {
                var b = bytes;
                // A JPG or any other non-PNG body gives null here, while Unity decodes JPG too and
                // returns a small question-mark texture for data it cannot read.
                if (b.Length < 24 || b[1] != 'P' || b[2] != 'N' || b[3] != 'G') return null;
                int w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                int h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return new Texture2D(w, h) { name = url };
            }
        }
    }
}
