using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using easyar;
using Xunit;
using Buffer = easyar.Buffer;

namespace Tests
{
    // The EasyAR binding (jobs B1-B10) through its public classes, over the native stand-in libEasyAR.so.
    // One class: Log.setLogFunc is process-wide, so these tests must not run in parallel with each other.
    public class BindingTests
    {
        private static string WriteObj(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "binding-" + Guid.NewGuid().ToString("N") + ".obj");
            File.WriteAllText(path, text);
            return path;
        }

        private const string TwoObjects = "o left\nv 0 0 0\nv 1 2 3\no right\nv -1 -1 -1\nv 0 1 0\n";

        private static Matrix44F Translation(float x, float y, float z)
        {
            return new Matrix44F(1, 0, 0, x, 0, 1, 0, y, 0, 0, 1, z, 0, 0, 0, 1);
        }

        // The 8 corners span exactly lo..hi.
        private static void AssertBox(List<Vec3F> box, Vec3F lo, Vec3F hi)
        {
            Assert.Equal(8, box.Count);
            Assert.Equal(new[] { lo.x, lo.y, lo.z, hi.x, hi.y, hi.z }, new[] {
                box.Min(v => v.x), box.Min(v => v.y), box.Min(v => v.z), box.Max(v => v.x), box.Max(v => v.y), box.Max(v => v.z) });
        }

        [Fact]
        public void B1_BufferPoolRunsOutAndDictionaryKeepsBuffers()
        {
            using (var pool = new BufferPool(16, 2))
            {
                Assert.Equal(16, pool.block_size());
                Assert.Equal(2, pool.capacity());
                Buffer a = pool.tryAcquire().Value, b = pool.tryAcquire().Value;
                Assert.Equal(2, pool.size());
                Assert.False(pool.tryAcquire().OnSome); // exhausted: Empty
                a.Dispose();
                Assert.Equal(1, pool.size());
                using (var dict = new BufferDictionary())
                {
                    Buffer c = pool.tryAcquire().Value;
                    dict.set("x.obj", b);
                    dict.set("x.obj", c);
                    dict.set("y.obj", b);
                    Assert.Equal(2, dict.count());
                    Assert.True(dict.contains("x.obj"));
                    Assert.True(dict.tryGet("y.obj").OnSome);
                    Assert.True(dict.remove("y.obj"));
                    Assert.False(dict.remove("y.obj"));
                    Assert.False(dict.tryGet("y.obj").OnSome);
                    dict.clear();
                    Assert.Equal(0, dict.count());
                }
            }
        }

        [Fact]
        public void B2_ImageKeepsItsBufferAndShape()
        {
            using (var pool = new BufferPool(8, 1))
            using (Buffer buffer = pool.tryAcquire().Value)
            using (var image = new Image(buffer, PixelFormat.Gray, 4, 2))
            using (var flat = new Image(buffer, PixelFormat.RGB888, 0, 2))
            {
                Assert.Equal(PixelFormat.Gray, image.format());
                Assert.Equal(4, image.width());
                Assert.Equal(2, image.height());
                Assert.False(image.empty());
                Assert.True(flat.empty());
                using (Buffer kept = image.buffer()) { Assert.NotNull(kept); }
            }
        }

        [Fact]
        public void B3_CameraParametersMath()
        {
            using (var cam = new CameraParameters(new Vec2I(100, 100), new Vec2F(50, 50), new Vec2F(50, 50), CameraDeviceType.Back, 90))
            using (var front = CameraParameters.createWithDefaultIntrinsics(new Vec2I(640, 480), CameraDeviceType.Front, 270))
            {
                Assert.Equal(320f, front.principalPoint().x);
                Assert.Equal(240f, front.principalPoint().y);
                Assert.Equal(front.focalLength().x, front.focalLength().y);
                Assert.Equal(0, cam.imageOrientation(90));
                Assert.Equal(0, front.imageOrientation(90));
                Assert.True(front.imageHorizontalFlip(false));
                Assert.False(cam.imageHorizontalFlip(false));

                // Turned a quarter clockwise: the image's top right corner shows at the screen's bottom right.
                Vec2F s = cam.screenCoordinatesFromImageCoordinates(1, 0, false, false, new Vec2F(1, 0));
                Assert.Equal(1f, s.x, 4);
                Assert.Equal(1f, s.y, 4);
                Vec2F back = cam.imageCoordinatesFromScreenCoordinates(1, 0, false, false, new Vec2F(0.3f, 0.8f));
                Vec2F again = cam.screenCoordinatesFromImageCoordinates(1, 0, false, false, back);
                Assert.Equal(0.3f, again.x, 4);
                Assert.Equal(0.8f, again.y, 4);

                Matrix44F p = cam.projection(1, 3, 1, 90, false, false); // orientation 0 now
                Assert.Equal(1f, p.m00, 4);
                Assert.Equal(1f, p.m11, 4);
                Assert.Equal(-2f, p.m22, 4);
                Assert.Equal(-3f, p.m23, 4);
                Assert.Equal(-1f, p.m32);
                Matrix44F mirrored = cam.imageProjection(2, 90, true, true);
                Assert.Equal(-1f, mirrored.m00, 4); // a square image fills a 2:1 viewport, mirrored
                Assert.Equal(2f, mirrored.m11, 4);

                using (var same = new CameraParameters(new Vec2I(100, 100), new Vec2F(50, 50), new Vec2F(50, 50), CameraDeviceType.Back, 90))
                {
                    Assert.True(cam.equalsTo(same));
                    Assert.False(cam.equalsTo(front));
                }
            }
        }

        [Fact]
        public void B4_ObjectTargetFromFileAndParameters()
        {
            string path = WriteObj(TwoObjects);
            List<ObjectTarget> all = ObjectTarget.setupAll(path, StorageType.Absolute);
            Assert.Equal(new[] { "left", "right" }, all.ConvertAll(t => t.name()));
            Assert.NotEqual(all[0].runtimeID(), all[1].runtimeID());

            using (ObjectTarget target = ObjectTarget.createFromObjectFile(path, StorageType.Absolute, "both", "u1", "m1", 2).Value)
            {
                Target asTarget = target;
                Assert.Equal("both", asTarget.name());
                Assert.Equal("u1", asTarget.uid());
                asTarget.setMeta("m2");
                Assert.Equal("m2", target.meta());
                AssertBox(target.boundingBox(), new Vec3F(-2, -2, -2), new Vec3F(2, 4, 6));
                Assert.False(target.setScale(0));
                Assert.True(target.setScale(1));
                AssertBox(target.boundingBox(), new Vec3F(-1, -1, -1), new Vec3F(1, 2, 3));
            }

            using (var parameters = new ObjectTargetParameters())
            using (var pool = new BufferPool(4, 1))
            {
                Assert.Equal(1f, parameters.scale());
                parameters.setObjPath("model.obj");
                parameters.setName("p");
                parameters.setScale(0.5f);
                Assert.False(ObjectTarget.createFromParameters(parameters).OnSome); // no such buffer: Empty
                using (BufferDictionary dict = parameters.bufferDictionary())
                {
                    dict.set("model.obj", pool.tryAcquire().Value);
                }
                using (ObjectTarget target = ObjectTarget.createFromParameters(parameters).Value)
                {
                    Assert.Equal("p", target.name());
                    Assert.Equal(0.5f, target.scale());
                    Assert.NotEqual("", target.uid());
                }
            }
        }

        [Fact]
        public void B5_ObjectTrackerLoadsAndUnloadsTargets()
        {
            Assert.True(ObjectTracker.isAvailable());
            using (ObjectTarget target = ObjectTarget.createFromObjectFile(WriteObj(TwoObjects), StorageType.Absolute, "t", "", "", 1).Value)
            using (ObjectTracker tracker = ObjectTracker.create())
            using (var scheduler = ImmediateCallbackScheduler.getDefault())
            {
                Assert.True(tracker.start());
                var answers = new List<string>();
                tracker.loadTarget(target, scheduler, (t, ok) => answers.Add("load " + t.name() + " " + ok));
                tracker.loadTarget(target, scheduler, (t, ok) => answers.Add("load " + t.name() + " " + ok));
                Assert.Equal(2, tracker.targets().Count);
                tracker.unloadTarget(target, scheduler, (t, ok) => answers.Add("unload " + ok));
                Assert.Equal(new[] { "load t True", "load t True", "unload True" }, answers);
                Assert.Equal(target.runtimeID(), tracker.targets()[0].runtimeID());
                Assert.False(tracker.setSimultaneousNum(0));
                Assert.True(tracker.setSimultaneousNum(3));
                Assert.Equal(3, tracker.simultaneousNum());
                Assert.NotNull(tracker.feedbackFrameSink());
                Assert.NotNull(tracker.outputFrameSource());
                tracker.stop();
            }
        }

        [Fact]
        public void B6_CADTargetPlacedByTransform()
        {
            using (var pool = new BufferPool(36, 2))
            using (Buffer vertices = pool.tryAcquire().Value)
            using (Buffer faces = pool.tryAcquire().Value)
            using (CADTarget target = CADTarget.createFromUnity(vertices, faces, Translation(1, 2, 3), 1).Value)
            {
                AssertBox(target.boundingBox(), new Vec3F(1, 2, 3), new Vec3F(1, 2, 3));
                target.updateTransform(Translation(4, 5, 6), 2);
                target.updateTrackConfig(0.1f, 0.2f, 0.3f);
                Assert.True(target.setScale(2));
                Assert.Equal(2f, target.scale());
                AssertBox(target.boundingBox(), new Vec3F(8, 10, 12), new Vec3F(8, 10, 12));
                AssertBox(target.boundingBoxGL(), new Vec3F(8, -10, -12), new Vec3F(8, -10, -12));
                target.setName("cad");
                Assert.Equal("cad", target.name());
            }
            string path = WriteObj(TwoObjects);
            Assert.Equal(new[] { "left", "right" }, CADTarget.setupAll(path, StorageType.Absolute).ConvertAll(t => t.name()));
            using (CADTarget target = CADTarget.createFromObjectFile(path, StorageType.Absolute, "c", "u", "m", 1).Value)
            {
                AssertBox(target.boundingBox(), new Vec3F(-1, -1, -1), new Vec3F(1, 2, 3));
            }
        }

        [Fact]
        public void B7_CADTrackerLoadsAndUnloadsTargets()
        {
            Assert.True(CADTracker.isAvailable());
            using (CADTarget target = CADTarget.createFromObjectFile(WriteObj(TwoObjects), StorageType.Absolute, "c", "", "", 1).Value)
            using (CADTracker tracker = CADTracker.create())
            using (var scheduler = ImmediateCallbackScheduler.getDefault())
            {
                Assert.True(tracker.start());
                bool? loaded = null, unloaded = null;
                tracker.loadTarget(target, scheduler, (t, ok) => loaded = ok);
                Assert.Equal("c", tracker.targets()[0].name());
                tracker.unloadTarget(target, scheduler, (t, ok) => unloaded = ok);
                Assert.True(loaded);
                Assert.True(unloaded);
                Assert.Empty(tracker.targets());
                Assert.NotNull(tracker.feedbackFrameSink());
                Assert.NotNull(tracker.outputFrameSource());
                tracker.stop();
            }
        }

        [Fact]
        public void B8_LogFuncReceivesLibraryErrors_MissingObjFileIsEmpty()
        {
            var messages = new List<string>();
            string missing = Path.Combine(Path.GetTempPath(), "binding-missing-" + Guid.NewGuid().ToString("N") + ".obj");
            try
            {
                Log.setLogFunc((level, text) => messages.Add(level + ": " + text));
                Assert.False(ObjectTarget.createFromObjectFile(missing, StorageType.Absolute, "n", "", "", 1).OnSome);
                Assert.Single(messages);
                Assert.StartsWith("Error: ", messages[0]);
                Assert.Contains(missing, messages[0]);
            }
            finally
            {
                Log.resetLogFunc();
            }
            Assert.False(CADTarget.createFromObjectFile(missing, StorageType.Absolute, "n", "", "", 1).OnSome);
            Assert.Single(messages); // back on standard error
        }

        [Fact]
        public void B9_WrappedBufferRunsDeleterWhenLastReferenceGoes()
        {
            int deleted = 0;
            Buffer wrapped = JniUtility.wrapByteArray(IntPtr.Zero, true, () => deleted++);
            Buffer clone = wrapped.Clone();
            wrapped.Dispose();
            Assert.Equal(0, deleted);
            clone.Dispose();
            Assert.Equal(1, deleted);
            JniUtility.wrapBuffer(IntPtr.Zero, () => deleted++).Dispose();
            Assert.Equal(2, deleted);
        }

        [Fact]
        public void B10_CloneSharesAndUseAfterDisposeThrows()
        {
            var original = new ObjectTarget();
            ObjectTarget clone = original.Clone();
            clone.setName("shared");
            Assert.Equal("shared", original.name());
            original.Dispose();
            original.Dispose();
            Assert.Equal("shared", clone.name());
            Assert.Throws<ObjectDisposedException>(() => original.name());
            clone.Dispose();
            Assert.Throws<ObjectDisposedException>(() => clone.scale());
        }

        [Fact]
        public void ClosedTrackerAnswersFalse()
        {
            using (ObjectTarget target = new ObjectTarget())
            using (ObjectTracker tracker = ObjectTracker.create())
            using (var scheduler = ImmediateCallbackScheduler.getDefault())
            {
                tracker.close();
                Assert.False(tracker.start());
                bool? answer = null;
                tracker.loadTarget(target, scheduler, (t, ok) => answer = ok);
                Assert.False(answer);
                Assert.Empty(tracker.targets());
            }
        }

        [Fact]
        public void UnloadTargetTakesNullCallback()
        {
            using (ObjectTarget target = new ObjectTarget())
            using (CADTarget cad = new CADTarget())
            using (ObjectTracker tracker = ObjectTracker.create())
            using (CADTracker cadTracker = CADTracker.create())
            using (var scheduler = ImmediateCallbackScheduler.getDefault())
            {
                tracker.loadTarget(target, scheduler, (t, ok) => { });
                tracker.unloadTarget(target, scheduler, null);
                Assert.Empty(tracker.targets());
                cadTracker.loadTarget(cad, scheduler, (t, ok) => { });
                cadTracker.unloadTarget(cad, scheduler, null);
                Assert.Empty(cadTracker.targets());
            }
        }
    }
}
