// 003_XLua: screen type, download queue, bundle assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Commons;
using DownloadModule;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Prints Utils.GetScreenType for three screens without a notch and one with.
    /// </summary>
    public static class ScreenJob
    {
        public static void Run()
        {
            Show("tablet 2048x1536", 2048, 1536, false);
            Show("phone 1920x1080", 1920, 1080, false);
            Show("phone portrait 1080x1920", 1080, 1920, false);
            Show("notched phone 2436x1125", 2436, 1125, true);
        }

        private static void Show(string label, int w, int h, bool notch)
        {
            Screen.SetResolution(w, h, true);
            // The notched case gets a safe area inset 132 px on the left and right and 63 px at
            // the bottom; for 2436x1125 that is Rect(132, 63, 2172, 1062). The other cases get
            // Rect.zero.
            Screen.safeArea = notch ? new Rect(132, 63, w - 264, h - 63) : Rect.zero;
            Console.WriteLine(label + (notch ? " (safe area " + Screen.safeArea + ")" : "") + " -> " + Utils.GetScreenType());
        }
    }

    public static class DownloadJob
    {
        public static void Run()
        {
            // The server is disposed at the end of the using block, after the download queue has
            // run.
            using (var server = new FileServer())
            {
                server.Files["/a.txt"] = Encoding.UTF8.GetBytes("first file");
                server.Files["/b/c.txt"] = Encoding.UTF8.GetBytes("second file");
                var dir = Path.Combine(Path.GetTempPath(), "download-job");
                // Removes files left by an earlier run, so each success line reflects this run's
                // download.
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                var queue = new Queue<PathPair>();
                queue.Enqueue(new PathPair(server.Url + "a.txt", Path.Combine(dir, "a.txt")));
                queue.Enqueue(new PathPair(server.Url + "b/c.txt", Path.Combine(dir, "b", "c.txt")));
                // The server holds no /missing.txt. The fourth entry comes after it, so the
                // success lines and the count left in the queue show what happens after a failure.
                queue.Enqueue(new PathPair(server.Url + "missing.txt", Path.Combine(dir, "missing.txt")));
                queue.Enqueue(new PathPair(server.Url + "a.txt", Path.Combine(dir, "never.txt")));
                Console.WriteLine("server " + server.Url + ", downloading " + queue.Count + " files into " + dir);
                // StartDownLoad is called directly, and queue.Count is read as soon as it returns.
                new DownLoadQueue(queue,
                    path => Console.WriteLine("success: " + path + " = \"" + File.ReadAllText(path) + "\""),
                    ex => Console.WriteLine("exception: " + ex.Message)).StartDownLoad();
                Console.WriteLine("left in queue: " + queue.Count);
            }
        }
    }

    public static class BundleJob
    {
        public static void Run()
        {
            // Set before the resource root path is read.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "bundle-job");
            var root = DownLoadResources.GetResourceRootPath();
            Directory.CreateDirectory(root);
            var bundlePath = Path.Combine(root, "pictures");
            // ZipFile.Open in Create mode fails when the file already exists, so any earlier
            // bundle is deleted first; File.Delete does nothing if there is none.
            File.Delete(bundlePath);
            // The bundle is a zip archive named pictures, holding a text entry and a 4x2 PNG
            // entry.
            using (var zip = ZipFile.Open(bundlePath, ZipArchiveMode.Create))
            {
                using (var w = new StreamWriter(zip.CreateEntry("hello.txt").Open())) w.Write("hello from the bundle");
                var tex = new Texture2D(4, 2);
                using (var s = zip.CreateEntry("star.png").Open()) s.Write(tex.EncodeToPNG());
            }
            Console.WriteLine("resource root: " + root);
            Console.WriteLine("bundle written: " + bundlePath);
            // The bundle name is given as "Pictures" here and as "pictures" next, and asset names
            // are given without their extensions.
            var text = DownLoadResources.LoadAsset<TextAsset>("Pictures", "hello");
            Console.WriteLine("LoadAsset<TextAsset>(\"Pictures\", \"hello\") -> \"" + text.text + "\"");
            var star = (Texture2D)DownLoadResources.LoadAsset(typeof(Texture2D), "pictures", "star");
            Console.WriteLine("LoadAsset(typeof(Texture2D), \"pictures\", \"star\") -> " + star.name + " " + star.width + "x" + star.height);
            // No file with this bundle name exists under the root; a null result prints as "null".
            var missing = DownLoadResources.LoadAsset<TextAsset>("nobundle", "hello");
            Console.WriteLine("missing bundle -> " + (missing == null ? "null" : missing.name));
        }
    }
}
