// A small HTTP file server on 127.0.0.1 and a free port, serving the files it is given (404 otherwise).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Example
{
    public sealed class FileServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;

        public FileServer()
        {
            // Binding to port 0 makes the system pick a free port; the probe is stopped so the
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread does not keep the process alive after the main thread finishes.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose has closed the listener, which ends the loop.
                try { context = listener.GetContext(); } catch { return; }
                byte[] body;
                // Requests are served one at a time. The key is the request path, such as
                // /pencil.png, and the lock guards against Files being filled from other threads.
                lock (Files) Files.TryGetValue(context.Request.Url.AbsolutePath, out body);
                context.Response.StatusCode = body == null ? 404 : 200;
                if (body != null) context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }
}
