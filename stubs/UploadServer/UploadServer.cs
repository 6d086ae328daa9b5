// Stand-in for the game's upload server: install/color logs, image upload and server time on 127.0.0.1 (reached through the HTTP proxy setting).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace UploadServer
{
    /// <summary>One request as the server received it.</summary>
    public sealed class Received
    {
        public string Method, Url, Path, Body;
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
        /// <summary>Uploaded files by file name.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    }

    /// <summary>
    /// Listens on 127.0.0.1 and a free port. Takes proxy requests (absolute URL in the request line) and plain ones,
    /// routes by the path's ending, records each request and answers JSON {"code":Code,...}.
    /// </summary>
    public sealed class Server : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<Received> received = new List<Received>();
        public readonly string Url;
        /// <summary>The code every answer carries; a time answer has no time unless it is 200 (success).</summary>
        public int Code = 200;

        public Server()
        {
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public Received[] Requests { get { lock (received) return received.ToArray(); } }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); } catch { return; }
                using (client)
                    try { Handle(client.GetStream()); } catch (IOException) { }
            }
        }

        private void Handle(NetworkStream stream)
        {
            var head = new List<byte>();
            while (head.Count < 4 || head[head.Count - 1] != '\n' || head[head.Count - 3] != '\n')
            {
                int b = stream.ReadByte();
                if (b < 0) return;
                head.Add((byte)b);
            }
            var lines = Encoding.ASCII.GetString(head.ToArray()).Split("\r\n");
            var start = lines[0].Split(' ');
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in lines)
                if (line.IndexOf(':') > 0) headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
            string length, type;
            var body = new byte[headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
            for (int read = 0, n; read < body.Length; read += n)
                if ((n = stream.Read(body, read, body.Length - read)) == 0) return;
            headers.TryGetValue("Content-Type", out type);

            var url = new Uri(new Uri(Url), start[1]);
            var r = new Received { Method = start[0], Url = url.ToString(), Path = url.AbsolutePath };
            if (type != null && type.StartsWith("multipart/form-data")) ReadParts(body, type, r);
            else r.Body = Encoding.UTF8.GetString(body);
            lock (received) received.Add(r);

            var path = r.Path;
            string answer = null;
            if (path.EndsWith("/client/server/time")) answer = "{\"code\":" + Code + ",\"data\":" + (Code == 200 ? "\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"" : "null") + "}";
            else if (path.EndsWith("/client/log/install") || path.EndsWith("/client/log/color") || path.EndsWith("/client/img/upload")) answer = "{\"code\":" + Code + "}";
            var bytes = Encoding.UTF8.GetBytes(answer ?? "not found");
            var status = answer == null ? "404 Not Found" : "200 OK";
            var top = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(top, 0, top.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Splits a multipart body into fields and files (Latin-1 keeps the bytes as they are).</summary>
        private static void ReadParts(byte[] body, string type, Received r)
        {
            var boundary = "--" + Regex.Match(type, "boundary=\"?([^\";]+)").Groups[1].Value;
            var text = Encoding.Latin1.GetString(body);
            foreach (var part in text.Split(boundary))
            {
                int split = part.IndexOf("\r\n\r\n");
                if (split < 0) continue;
                var partHead = part.Substring(0, split);
                var content = Encoding.Latin1.GetBytes(part.Substring(split + 4, part.Length - split - 6));
                var name = Regex.Match(partHead, "[; ]name=\"?([^\";\r]+)").Groups[1].Value;
                var file = Regex.Match(partHead, "filename=\"?([^\";\r]+)");
                if (file.Success) r.Files[file.Groups[1].Value] = content;
                else r.Fields[name] = Encoding.UTF8.GetString(content);
            }
        }

        public void Dispose() { listener.Stop(); }
    }
}
