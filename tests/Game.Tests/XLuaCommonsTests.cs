/*
 * Tests three areas of the common game code: classifying the screen from its resolution and safe
 * area, downloading a queue of URL and path pairs from a local file server, and loading assets
 * from zip bundles under a root path that a settings flag selects. xUnit builds a new class
 * instance for each test, so each constructor's call to Engine.Reset runs before every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Commons;
using DownloadModule;
using Example;
using TORVILOR;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ScreenTypeTests
    {
        public ScreenTypeTests() { Engine.Reset(); }

        /// <summary>
        /// The ratio is the longer side over the shorter. 2048/1536 is about 1.33 and 1433/1000 is
        /// 1.433, so both give Pad, while 1434/1000 is 1.434 and gives NormalPhone. The cut-over
        /// therefore lies between 1.433 and 1.434, in portrait as well as landscape.
        /// </summary>
        [Theory]
        [InlineData(1536, 2048, Utils.ScreenType.Pad)]
        [InlineData(1433, 1000, Utils.ScreenType.Pad)]
        [InlineData(1434, 1000, Utils.ScreenType.NormalPhone)]
        public void ScreenTypeFollowsTheRatioOfTheLongerSide(int w, int h, Utils.ScreenType expected)
        {
            Screen.SetResolution(w, h, true);
            Assert.Equal(expected, Utils.GetScreenType());
        }

        [Fact]
        public void NotchedScreenIsANotchPhoneWhateverItsRatio()
        {
            Screen.SetResolution(2048, 1536, true);
            // The safe area starts 40 pixels in and is 40 pixels shorter than the screen. A 4:3
            // screen would otherwise give Pad, so the inset alone must decide.
            Screen.safeArea = new Rect(0, 40, 2048, 1496);
            Assert.Equal(Utils.ScreenType.NotchPhone, Utils.GetScreenType());
        }
    }

    public class DownloadTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "download-tests");

        public DownloadTests()
        {
            Engine.Reset();
            // The folder is deleted before each test, so no file left by an earlier run can make
            // an assertion pass.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void QueueDownloadsEachPairInOrder()
        {
            using (var server = new FileServer())
            {
                server.Files["/one"] = Encoding.UTF8.GetBytes("1");
                server.Files["/two"] = Encoding.UTF8.GetBytes("22");
                var queue = new Queue<PathPair>();
                queue.Enqueue(new PathPair(server.Url + "one", Path.Combine(dir, "one.txt")));
                // Nothing here creates the sub folder, so the queue is expected to create missing
                // parent folders itself.
                queue.Enqueue(new PathPair(server.Url + "two", Path.Combine(dir, "sub", "two.txt")));
                var done = new List<string>();
                // The error callback rethrows, so any download error fails the test.
                new DownLoadQueue(queue, done.Add, ex => throw ex).StartDownLoad();
                Assert.Equal(new[] { Path.Combine(dir, "one.txt"), Path.Combine(dir, "sub", "two.txt") }, done);
                Assert.Equal("22", File.ReadAllText(done[1]));
            }
        }

        [Fact]
        public void QueueStopsAtTheFirstFailure()
        {
            using (var server = new FileServer())
            {
                server.Files["/one"] = Encoding.UTF8.GetBytes("1");
                var queue = new Queue<PathPair>();
                // The server has no file registered for /missing, so the first pair fails before
                // the second is tried.
                queue.Enqueue(new PathPair(server.Url + "missing", Path.Combine(dir, "missing")));
                queue.Enqueue(new PathPair(server.Url + "one", Path.Combine(dir, "one")));
                var done = new List<string>();
                Exception error = null;
                new DownLoadQueue(queue, done.Add, ex => error = ex).StartDownLoad();
                Assert.Empty(done);
                Assert.NotNull(error);
                // The failed pair has left the queue but the untried pair is still in it. No file
                // is left at the failed path.
                Assert.Single(queue);
                Assert.False(File.Exists(Path.Combine(dir, "missing")));
            }
        }
    }

    public class BundleTests
    {
        public BundleTests()
        {
            Engine.Reset();
            // Every bundle these tests write lands under this temp folder.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "bundle-tests");
        }

        [Fact]
        public void LoadAssetReadsFromTheBundleUnderTheRoot()
        {
            var root = DownLoadResources.GetResourceRootPath();
            Directory.CreateDirectory(root);
            var path = Path.Combine(root, "words");
            // ZipFile.Open in Create mode throws if the file already exists, so a bundle from an
            // earlier run is removed first.
            File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("greeting.txt").Open())) w.Write("hi");
            // The bundle is asked for as WORDS and the asset without its .txt extension, so both
            // names are expected to match. The non-generic overload takes the type as an argument
            // and returns an object that must be cast.
            Assert.Equal("hi", DownLoadResources.LoadAsset<TextAsset>("WORDS", "greeting").text);
            Assert.Equal("hi", ((TextAsset)DownLoadResources.LoadAsset(typeof(TextAsset), "words", "greeting")).text);
            // A known asset of the wrong type and an unknown bundle both return null rather than
            // throwing.
            Assert.Null(DownLoadResources.LoadAsset<Texture2D>("words", "greeting"));
            Assert.Null(DownLoadResources.LoadAsset<TextAsset>("absent", "greeting"));
        }

        [Fact]
        public void RootPathFollowsIsLoadFromAssetBundle()
        {
            // The settings object is shared, so the finally block sets the flag back even when an
            // assertion fails.
            var settings = SettingReader.ScriptableObject;
            try
            {
                settings.isLoadFromAssetBundle = true;
                Assert.Equal(DownLoadResources.ResourceRootPathOfRunTime, DownLoadResources.GetResourceRootPath());
                Assert.EndsWith("/AssetBundle/" + settings.GameName.ToLower(), DownLoadResources.ResourceRootPathOfRunTime);
                settings.isLoadFromAssetBundle = false;
                Assert.Equal(Application.dataPath + "/[UnpackedResources]/DownloadAsset", DownLoadResources.GetResourceRootPath());
            }
            finally { settings.isLoadFromAssetBundle = true; }
        }
    }
}
