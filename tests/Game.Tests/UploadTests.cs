/*
 * Tests UploadDataHelper against a local upload server that HttpClient requests are proxied to:
 * the install log sent by Init, message and texture uploads, server time with a local fallback,
 * base URLs chosen by build type, and the config version. Wait steps the engine every 5 ms until a
 * condition holds or 10 seconds pass, and GetTime uses it to wait for the time callback. Dispose
 * shuts the server down.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Game.ColoringDraw.Data;
using TORVILOR;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class UploadTests : IDisposable
    {
        private readonly UploadServer.Server server = new UploadServer.Server();

        public UploadTests()
        {
            Engine.Reset();
            // Routing HttpClient through the test server lets the helper's remote URLs be recorded
            // there.
            HttpClient.DefaultProxy = new WebProxy(server.Url, true);
        }

        public void Dispose() { server.Dispose(); }

        private static void Wait(Func<bool> done)
        {
            // On timeout it returns silently, and the asserts that follow then fail.
            for (var until = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < until; Thread.Sleep(5)) Engine.Step();
        }

        private string GetTime()
        {
            string time = null;
            UploadDataHelper.GetDateTime(t => time = t);
            Wait(() => time != null);
            return time;
        }

        [Fact]
        public void HelperLogsTheInstallUploadsMessagesAndTextureAndGetsTheTime()
        {
            UploadDataHelper.Init();
            // Init sends exactly one request, the install log, whose body carries the bundle id
            // and config version.
            Wait(() => server.Requests.Length == 1);
            var install = server.Requests[0];
            Assert.Equal("http://coloring.example/doodle205/client/log/install", install.Url);
            Assert.Contains("\"bundleId\":\"com.example.coloringdraw\"", install.Body);
            Assert.Contains("\"configVersion\":\"1000\"", install.Body);

            var url = UploadDataHelper.GetUrl(UploadDataHelper.UploadType.DrawMessage);
            // The non-JSON string is not sent, so three requests arrive instead of four; the
            // anonymous object is serialized as JSON.
            UploadDataHelper.UploadMessage(url, "not json");
            UploadDataHelper.UploadMessage(url, new { seconds = 3 });
            UploadDataHelper.UploadTexture("p1", "t1", "end", new Texture2D(2, 2) { name = "pic" });
            Wait(() => server.Requests.Length == 3);
            // The extra 100 ms checks that no fourth request arrives late.
            Thread.Sleep(100);
            Assert.Equal(3, server.Requests.Length);
            Assert.Equal("{\"seconds\":3}", server.Requests.Single(r => r.Path.EndsWith("/color")).Body);
            var image = server.Requests.Single(r => r.Path == "/doodle205/client/img/upload");
            Assert.Equal("p1", image.Fields["patternCode"]);
            // 0x89 is the first byte of the PNG signature, so the texture is uploaded as PNG under
            // its name plus .png.
            Assert.Equal(0x89, image.Files["pic.png"][0]);

            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", GetTime());
            Assert.EndsWith("/client/server/time", server.Requests.Last().Path);
        }

        [Theory]
        [InlineData(false, false, "http://coloring.example/doodle205")]
        [InlineData(true, false, "http://203.0.113.26:8090/doodle")]
        [InlineData(true, true, "http://coloring.example/doodle205")]
        public void UrlFollowsBuildTypeAndProductionInDebug(bool debug, bool production, string baseUrl)
        {
            try
            {
                // Debug builds use a different base URL unless the production flag is set; finally
                // resets both globals for later tests.
                Debug.isDebugBuild = debug;
                SettingReader.ScriptableObject.isUseProductionServerInDebug = production;
                Assert.Equal(baseUrl + "/client/img/upload", UploadDataHelper.GetUrl(UploadDataHelper.UploadType.Image));
                Assert.Equal(baseUrl + "/client/server/time", UploadDataHelper.GetUrl(UploadDataHelper.UploadType.Time));
            }
            finally
            {
                Debug.isDebugBuild = false;
                SettingReader.ScriptableObject.isUseProductionServerInDebug = false;
            }
        }

        [Theory]
        [InlineData("GOOGLE_PLAY", false, "2.3.1", "2310")]
        [InlineData("GOOGLE_PLAY", true, "1.0.0", "1000")]
        [InlineData("TOUTIAO", true, "1.0.0", "1400")]
        public void ConfVersionIsTheVersionDigitsOr1400ForForcedFreeItemsOnToutiao(string channel, bool force, string version, string expected)
        {
            try
            {
                // The version digits plus a trailing 0 give the value, for example 2.3.1 gives
                // 2310; forced free items on TOUTIAO give 1400 instead.
                LBNative.Instance.ChannelName = channel;
                SettingReader.ScriptableObject.isForceGetFreeItem = force;
                Application.version = version;
                Assert.Equal(expected, UploadDataHelper.GetConfVersion());
            }
            finally
            {
                LBNative.Instance.ChannelName = "GOOGLE_PLAY";
                SettingReader.ScriptableObject.isForceGetFreeItem = false;
                Application.version = "1.0.0";
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TimeFallsBackToLocalTimeOnAFailedOrNon200Answer(bool serverDown)
        {
            UploadDataHelper.Init();
            // A 500 answer, or a closed server with no answer at all, both fall back to local
            // time; a closed server records no time request.
            server.Code = 500;
            if (serverDown) server.Dispose();
            var time = GetTime();
            Assert.Equal(serverDown ? 0 : 1, server.Requests.Count(r => r.Path.EndsWith("/time")));
            var local = DateTime.ParseExact(time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange((DateTime.Now - local).TotalSeconds, -1, 15);
        }

        [Fact]
        public void CallsBeforeInitLogAnErrorAndSendNothing()
        {
            var log = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(log);
            try
            {
                // Without Init, each of the three calls logs the error once, the time callback
                // never runs, and the server receives nothing.
                var url = UploadDataHelper.GetUrl(UploadDataHelper.UploadType.DrawMessage);
                UploadDataHelper.UploadMessage(url, "{}");
                UploadDataHelper.UploadTexture("p", "t", "e", new Texture2D(1, 1));
                UploadDataHelper.GetDateTime(t => throw new Exception("called"));
                Engine.Step(10);
                Thread.Sleep(100);
            }
            finally { Console.SetOut(stdout); }
            // Splitting on the message gives one more piece than there are occurrences.
            Assert.Equal(3, log.ToString().Split("[error] Update Data Helper Is Not Init!").Length - 1);
            Assert.Empty(server.Requests);
        }
    }
}
