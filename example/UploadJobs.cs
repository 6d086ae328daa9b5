// 003_XLua: UploadDataHelper against the local stand-in of the game's upload server.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Game.ColoringDraw.Data;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The server's requests are read back by index in arrival order: 0 is the install log from
    /// Init, 1 and 2 the two messages, 3 the texture and 4 the time query.
    /// </summary>
    public static class UploadJob
    {
        public static void Run()
        {
            var server = new UploadServer.Server();
            // The game's URLs (coloring.example, the debug IP) go through the local server as an HTTP proxy; 127.0.0.1 stays direct.
            HttpClient.DefaultProxy = new WebProxy(server.Url, true);
            Console.WriteLine("> local upload server " + server.Url + " (proxy for the game's URLs)");
            Console.WriteLine("> UploadDataHelper.Init(), stepping frames until the install log arrives");
            // Init sends its request without being asked; Wait steps frames until the server has
            // logged it.
            UploadDataHelper.Init();
            Wait(() => server.Requests.Length >= 1);
            Show(server, 0);

            Console.WriteLine("> UploadMessage with a JSON string, then with an object");
            var drawUrl = UploadDataHelper.GetUrl(UploadDataHelper.UploadType.DrawMessage);
            // The same draw-message URL receives a JSON string and then an anonymous object.
            UploadDataHelper.UploadMessage(drawUrl, "{\"patternCode\":\"cat\",\"seconds\":42}");
            UploadDataHelper.UploadMessage(drawUrl, new { patternCode = "dog", colors = new[] { "red", "blue" } });
            Wait(() => server.Requests.Length >= 3);
            Show(server, 1);
            Show(server, 2);

            Console.WriteLine("> UploadTexture of a 16x8 drawing");
            var tex = new Texture2D(16, 8) { name = "cat_drawing" };
            tex.SetPixel(3, 3, Color.red);
            // The pattern, category and time strings are sent with a 16x8 texture that has one red
            // pixel at (3,3).
            UploadDataHelper.UploadTexture("cat", "animals", "2024-05-01 10:00:00", tex);
            Wait(() => server.Requests.Length >= 4);
            Show(server, 3);

            Console.WriteLine("> GetDateTime");
            GetTime();
            Show(server, 4);

            Console.WriteLine("> UploadMessage with a string that is not JSON, then 30 frames");
            // No request count is awaited here: 30 frames and a 200 ms sleep pass, then the total
            // shows whether a sixth request arrived.
            UploadDataHelper.UploadMessage(drawUrl, "cat, 42 seconds");
            Engine.Step(30);
            Thread.Sleep(200);
            Console.WriteLine("  requests the server got in all: " + server.Requests.Length);

            // Once the server is disposed, GetDateTime runs again and its result is printed beside
            // the local time.
            server.Dispose();
            Console.WriteLine("> server stopped; GetDateTime again (local time: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            GetTime();
        }

        private static void GetTime()
        {
            // time stays null until the callback runs; if Wait gives up after 10 seconds, it is
            // printed as null.
            string time = null;
            UploadDataHelper.GetDateTime(t => time = t);
            Wait(() => time != null);
            Console.WriteLine("  time returned: " + time);
        }

        private static void Show(UploadServer.Server server, int i)
        {
            var r = server.Requests[i];
            Console.WriteLine("  server got " + r.Method + " " + r.Url + " (path " + r.Path + ")");
            if (r.Body != null && r.Body.Length > 0) Console.WriteLine("    body: " + r.Body);
            foreach (var f in r.Fields) Console.WriteLine("    field " + f.Key + " = " + f.Value);
            // A PNG file starts with byte 0x89 followed by the letters P, N and G, so bytes 1 to 3
            // are checked.
            foreach (var f in r.Files) Console.WriteLine("    file " + f.Key + ": " + f.Value.Length + " bytes, PNG signature " + (f.Value.Length > 3 && f.Value[1] == 'P' && f.Value[2] == 'N' && f.Value[3] == 'G'));
        }

        private static void Wait(Func<bool> done)
        {
            // Each turn steps the engine one frame and sleeps 5 ms. The loop stops when done
            // returns true or after 10 seconds, with no error on timeout.
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                Engine.Step();
                Thread.Sleep(5);
            }
        }
    }
}
