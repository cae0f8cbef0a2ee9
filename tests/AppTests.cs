/*
 * Each test builds the app's scene, steps the engine host in 0.05-second frames and checks UI
 * objects, tracking state and signed video URLs. The constructor gives every test a fresh temp
 * folder holding a copy of the sample bucket. It serves that folder from a local BucketServer and
 * points the app's static settings at it: domain, video index, COS keys and cache path. Dispose
 * stops the server and removes the folder. Load steps until the start text shows its ready value,
 * and StartAR also clicks start and runs one frame.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CosServer;
using easyar;
using Player;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

// The engine stand-in and the app's settings are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class AppTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the Guid gives each test its own bucket and
        /// cache folders.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "apptests-" + Guid.NewGuid().ToString("N"));
        readonly string bucket;
        readonly string cache;
        readonly BucketServer server;
        /// <summary>
        /// Set by each test through Scene.Build or Load; Game reads through it, so Game is only
        /// usable after a build.
        /// </summary>
        Scene scene;

        public AppTests()
        {
            // Host is static and shared by all tests, so it is reset before this test's scene is
            // built.
            Host.Reset();
            bucket = Path.Combine(root, "bucket");
            cache = Path.Combine(root, "cache");
            Directory.CreateDirectory(Path.Combine(bucket, "images"));
            Directory.CreateDirectory(cache);
            // targets.json lists the pictures, and a.png and b.jpg are the two pictures the tests
            // expect as targets 0 and 1.
            foreach (var file in new[] { "targets.json", "images/a.png", "images/b.jpg" })
            {
                File.Copy(Path.Combine(AppContext.BaseDirectory, "bucket", file), Path.Combine(bucket, file));
            }
            // Binding to port 0 lets the system choose a free loopback port, and stopping the
            // probe frees that port for BucketServer.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server gets the same id and key as CosSignature below, so the app's signed
            // requests pass; HttpErrorLeavesStartButtonUnwired changes the key to get them
            // refused.
            server = new BucketServer(bucket, port, "test-id", "test-key");
            server.Start();
            Globle.domain = server.Url;
            // Reset because it is static and recognising a picture changes it, for example to 1 in
            // RecognisedPictureSelectsItsVideoAndHidesScanSprite.
            Globle.videoIndex = 0;
            CosSignature.SecretId = "test-id";
            CosSignature.SecretKey = "test-key";
            // Downloaded pictures land here; the tests expect each target's path to be inside this
            // folder.
            Application.temporaryCachePath = cache;
        }

        public void Dispose()
        {
            // The server is stopped before the folder it serves from is deleted.
            server.Dispose();
            Directory.Delete(root, true);
        }

        MainGame Game { get { return scene.mainGame; } }

        static GameObject Named(string name)
        {
            // First throws when no object has the name, which fails the test.
            return Host.SceneObjects.First(o => o.name == name);
        }

        /// <summary>
        /// The condition is checked before each frame, so a state that lasts only one frame is
        /// still seen. The 15-second limit is real time, not game time. The short sleep gives the
        /// HTTP downloads real time between frames.
        /// </summary>
        static void StepUntil(Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(15), "timed out");
                Host.Step(0.05f);
                Thread.Sleep(2);
            }
        }

        static void Steps(float seconds)
        {
            // Runs about seconds / 0.05 frames, for example about 116 for 5.8; float rounding in t
            // can add one more.
            for (float t = 0; t < seconds; t += 0.05f) { Host.Step(0.05f); Thread.Sleep(2); }
        }

        void Load()
        {
            scene = Scene.Build();
            // The ready text also appears when pictures were skipped or the list was empty, as
            // later tests show.
            StepUntil(() => Game.startText.text == "开始AR之旅");
        }

        void StartAR()
        {
            Load();
            Game.startButton.onClick.Invoke();
            // One frame after the click lets its effects, such as resumed tracking, show before
            // the test checks.
            Host.Step(0.05f);
        }

        [Fact]
        public void LoadsEachTargetWithProgressThenWiresStart()
        {
            scene = Scene.Build();
            // The progress text after the first of two pictures must be visible on some frame
            // before the ready text.
            StepUntil(() => Game.startText.text == "资源加载中...1/2");
            StepUntil(() => Game.startText.text == "开始AR之旅");

            var targets = Named("ImageTarget").transform;
            Assert.Equal(2, targets.childCount);
            // Each entry holds name, extension and quad height. The height is the picture's height
            // over its width: 48/64 = 0.75 for a's 64x48 picture and 80/40 = 2 for b's 40x80.
            var expected = new[] { ("a", "png", 0.75f), ("b", "jpg", 2f) };
            for (int i = 0; i < 2; i++)
            {
                var controller = targets.GetChild(i).GetComponent<ImageTargetController>();
                Assert.Same(Named("ImageTracker").GetComponent<ImageTrackerBehaviour>(), controller.ImageTracker);
                Assert.Equal(PathType.Absolute, controller.Type);
                // Each target is named by its index in the list, as a string.
                Assert.Equal(i.ToString(), controller.TargetName);
                Assert.Equal(Path.Combine(cache, expected[i].Item1 + "." + expected[i].Item2), controller.TargetPath);
                Assert.True(File.Exists(controller.TargetPath));
                var quad = targets.GetChild(i).Find("Quad");
                Assert.Equal(expected[i].Item3, quad.localScale.y, 3);
                // Only the prefix is fixed: the rest of the signed query varies, so it is not
                // compared.
                Assert.StartsWith(server.Url + "/videos/" + expected[i].Item1 + ".mp4?q-sign-algorithm=sha1&q-ak=test-id&", quad.GetComponent<VideoPlayer>().url);
            }
            // The tracker's count is read after one more frame.
            Host.Step(0.05f);
            Assert.Equal(2, Game.tracker.Targets.Count);
        }

        [Fact]
        public void StartHidesIntroAndResumesTracking()
        {
            Load();
            // Before start the session is paused, so showing target 0 to the camera is not
            // recognised.
            Assert.True(scene.easyAR.Paused);
            Assert.False(scene.easyAR.CameraSees("0"));

            Game.startButton.onClick.Invoke();
            Host.Step(0.05f);

            Assert.False(Game.bgImage.activeSelf);
            Assert.False(Game.rawImage.activeSelf);
            Assert.False(Game.pageView.activeSelf);
            Assert.True(Game.fullScreen.activeSelf);
            Assert.True(Game.scanSprite.activeSelf);
            Assert.False(scene.easyAR.Paused);
            Assert.DoesNotContain(Host.SceneObjects, o => o.name == "akagi");
        }

        [Fact]
        public void RecognisedPictureSelectsItsVideoAndHidesScanSprite()
        {
            StartAR();

            // Recognising target 1 selects index 1, which is b's video, and hides the scanning
            // hint.
            Assert.True(scene.easyAR.CameraSees("1"));

            Assert.Equal(1, Globle.videoIndex);
            Assert.False(Game.scanSprite.activeSelf);
        }

        [Fact]
        public async Task FullScreenTogglesAndPlaysTheRecognisedVideoBySignedUrl()
        {
            StartAR();
            // The result is already covered by the previous test, so it is ignored here.
            scene.easyAR.CameraSees("1");

            Game.fullScreen.GetComponent<Button>().onClick.Invoke();

            // The first full-screen click shows the video surface and the scan sprite, and plays
            // the video of the recognised index 1 (b.mp4).
            Assert.True(Game.rawImage.activeSelf);
            Assert.True(Game.scanSprite.activeSelf);
            string url = Game.rawImage.GetComponent<VideoPlayer>().url;
            Assert.StartsWith(server.Url + "/videos/b.mp4?", url);
            // The bucket accepts the signature: the video is only missing from the sample bucket, not refused.
            using (var http = new HttpClient())
            {
                Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync(url)).StatusCode);
            }

            // A second click toggles the video surface off again.
            Game.fullScreen.GetComponent<Button>().onClick.Invoke();
            Assert.False(Game.rawImage.activeSelf);
        }

        [Fact]
        public void InfoPageStartsHiddenAtTopAndCloses()
        {
            scene = Scene.Build();
            Host.Step(0.05f);
            var page = Named("page");
            Assert.False(page.activeSelf);
            // A scrollbar value of 1 is the top of the page.
            Assert.Equal(1f, Named("pageScrollbar").GetComponent<Scrollbar>().value);

            Named("infoButton").GetComponent<Button>().onClick.Invoke();
            Assert.True(page.activeSelf);
            Named("pageCloseButton").GetComponent<Button>().onClick.Invoke();
            Assert.False(page.activeSelf);
        }

        [Fact]
        public void UserAgreementStartsHiddenAtTopAndToggles()
        {
            scene = Scene.Build();
            Host.Step(0.05f);
            var panel = Named("agreementPanel");
            Assert.False(panel.activeSelf);
            Assert.Equal(1f, Named("UAScrollbar").GetComponent<Scrollbar>().value);
            // After one frame the app has stored "read" under the Agreement key, so the default is
            // not returned.
            Assert.Equal("read", PlayerPrefs.GetString("Agreement", "DefaultValue"));

            var open = Named("agreementOpenButton").GetComponent<Button>();
            // The open button toggles the panel, and the close button hides it after it was
            // opened.
            open.onClick.Invoke();
            Assert.True(panel.activeSelf);
            open.onClick.Invoke();
            Assert.False(panel.activeSelf);
            open.onClick.Invoke();
            Named("agreementCloseButton").GetComponent<Button>().onClick.Invoke();
            Assert.False(panel.activeSelf);
        }

        [Fact]
        public void SpacePlaysAParticleEffectRemovedAfterItsDuration()
        {
            scene = Scene.Build();
            Host.Step(0.05f);

            // The key press is read on the next frame, which creates exactly one particle object.
            Host.PressKey(KeyCode.Space);
            Host.Step(0.05f);
            var effect = Host.SceneObjects.Single(o => o.GetComponent<ParticleSystem>() != null);
            Assert.True(effect.GetComponent<ParticleSystem>().isPlaying);

            // With the press frame included, the effect is still there after about 5.85 seconds
            // and gone about 0.3 seconds later.
            Steps(5.8f);
            Assert.Contains(effect, Host.SceneObjects);
            Steps(0.3f);
            Assert.DoesNotContain(effect, Host.SceneObjects);
        }

        [Fact]
        public void HttpErrorLeavesStartButtonUnwired()
        {
            // With a key the server doesn't share, its requests are refused. The ready text never
            // appears, so the test steps a fixed second instead of waiting for it.
            CosSignature.SecretKey = "wrong-key";
            scene = Scene.Build();
            Steps(1f);

            Assert.Equal(0, Named("ImageTarget").transform.childCount);
            Game.startButton.onClick.Invoke();
            // The start button has no listener, so the intro background stays visible.
            Assert.True(Game.bgImage.activeSelf);
        }

        [Fact]
        public void PictureMissingFromBucketIsSkippedAndStartIsWired()
        {
            // a.png is missing, so its target is skipped; b's target keeps the name "1", its index
            // in the list, not its place among the children.
            File.Delete(Path.Combine(bucket, "images", "a.png"));
            Load();

            var targets = Named("ImageTarget").transform;
            Assert.Equal(1, targets.childCount);
            Assert.Equal("1", targets.GetChild(0).GetComponent<ImageTargetController>().TargetName);
            Game.startButton.onClick.Invoke();
            Assert.False(Game.bgImage.activeSelf);
        }

        [Fact]
        public void EmptyListWiresStartButtonAtOnce()
        {
            // With no pictures to load, the ready text and the start wiring come at once.
            File.WriteAllText(Path.Combine(bucket, "targets.json"), "{\"images\":[]}");
            Load();

            Assert.Equal(0, Named("ImageTarget").transform.childCount);
            Game.startButton.onClick.Invoke();
            Assert.False(Game.bgImage.activeSelf);
        }

        [Fact]
        public void CachedPictureIsNotDownloadedAgain()
        {
            // a.png in the cache holds the 40x80 picture: its shape, not the bucket's 64x48, sizes the quad.
            File.Copy(Path.Combine(bucket, "images", "b.jpg"), Path.Combine(cache, "a.png"));
            Load();

            // Child 0 is a's target, and 2 is 80/40; had the bucket's picture been downloaded
            // again, this would be 0.75 (48/64).
            Assert.Equal(2f, Named("ImageTarget").transform.GetChild(0).Find("Quad").localScale.y, 3);
        }
    }
}
