/*
 * Tests use the EasyAR binding's public classes. They cover buffer pool and dictionary
 * bookkeeping, image shape, camera parameter math, object and CAD targets built from a two-object
 * OBJ file, and both trackers' load and unload callbacks. They also cover the log callback and
 * reference-counted disposal of clones and wrapped buffers. The static constructor writes the OBJ
 * file once, and tests only read it. Callbacks run through ImmediateCallbackScheduler, so their
 * results can be asserted right after the load or unload call returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using easyar;
using Xunit;
using Buffer = easyar.Buffer;

namespace Tests
{
    // The EasyAR binding through its public classes, over the native stand-in libEasyAR.so.
    // One class: Log.setLogFunc is process-wide, so these tests must not run in parallel with each other.
    public class BindingTests
    {
        // Two objects in one OBJ file; together they span (-1,-1,-1)..(1,2,3).
        private static readonly string ObjPath = Path.Combine(Path.GetTempPath(), "binding-tests-two-objects.obj");

        static BindingTests()
        {
            // Each "o" line starts a new object, which is why setupAll yields two targets named
            // left and right, in file order.
            File.WriteAllText(ObjPath, "o left\nv 0 0 0\nv 1 2 3\no right\nv -1 -1 -1\nv 0 1 0\n");
        }

        private static Matrix44F Translation(float x, float y, float z)
        {
            // Arguments go in row order m00..m33, so x, y and z fill the last column, the
            // translation.
            return new Matrix44F(1, 0, 0, x, 0, 1, 0, y, 0, 0, 1, z, 0, 0, 0, 1);
        }

        // The 8 corners span exactly lo..hi.
        private static void AssertBox(List<Vec3F> box, float[] lo, float[] hi)
        {
            Assert.Equal(8, box.Count);
            // Only each axis's minimum and maximum are compared, so the order of the corners
            // doesn't matter; the floats must match exactly.
            Assert.Equal(lo, new[] { box.Min(v => v.x), box.Min(v => v.y), box.Min(v => v.z) });
            Assert.Equal(hi, new[] { box.Max(v => v.x), box.Max(v => v.y), box.Max(v => v.z) });
        }

        [Fact]
        public void BufferPoolRunsOutAndDictionaryKeepsBuffers()
        {
            using var pool = new BufferPool(16, 2);
            Assert.Equal(16, pool.block_size());
            Assert.Equal(2, pool.capacity());
            // Two 16-byte blocks; Value unwraps the Optional that tryAcquire returns.
            Buffer a = pool.tryAcquire().Value, b = pool.tryAcquire().Value;
            Assert.Equal(2, pool.size());
            Assert.False(pool.tryAcquire().OnSome); // all blocks out: Empty
            a.Dispose();
            // Disposing a buffer returns its block: size counts blocks handed out, so it drops
            // from 2 to 1.
            Assert.Equal(1, pool.size());

            using var dict = new BufferDictionary();
            // Setting the same key again replaces its entry, and one buffer may sit under two
            // keys, so the count is 2.
            dict.set("x.obj", b);
            // This takes the block that a freed.
            dict.set("x.obj", pool.tryAcquire().Value);
            dict.set("y.obj", b);
            Assert.Equal(2, dict.count());
            Assert.True(dict.contains("x.obj"));
            Assert.True(dict.tryGet("y.obj").OnSome);
            // remove reports true only while the key is present.
            Assert.True(dict.remove("y.obj"));
            Assert.False(dict.remove("y.obj"));
            Assert.False(dict.tryGet("y.obj").OnSome);
            dict.clear();
            Assert.Equal(0, dict.count());
        }

        [Fact]
        public void ImageKeepsItsBufferAndShape()
        {
            // One 8-byte block is exactly a 4x2 Gray image, one byte per pixel.
            using var pool = new BufferPool(8, 1);
            using Buffer buffer = pool.tryAcquire().Value;
            using var image = new Image(buffer, PixelFormat.Gray, 4, 2);
            // Both images share one buffer; a zero width makes the image empty.
            using var flat = new Image(buffer, PixelFormat.RGB888, 0, 2);
            Assert.Equal(PixelFormat.Gray, image.format());
            Assert.Equal(4, image.width());
            Assert.Equal(2, image.height());
            Assert.False(image.empty());
            Assert.True(flat.empty());
            using Buffer kept = image.buffer();
            Assert.NotNull(kept);
        }

        [Fact]
        public void CameraParametersMath()
        {
            using var cam = new CameraParameters(new Vec2I(100, 100), new Vec2F(50, 50), new Vec2F(50, 50), CameraDeviceType.Back, 90);
            // Default intrinsics put the principal point at the image centre (320, 240) and use
            // the same focal length on both axes.
            using var front = CameraParameters.createWithDefaultIntrinsics(new Vec2I(640, 480), CameraDeviceType.Front, 270);
            Assert.Equal(new[] { 320f, 240f }, new[] { front.principalPoint().x, front.principalPoint().y });
            Assert.Equal(front.focalLength().x, front.focalLength().y);
            // With screen rotation 90, both the back camera mounted at 90 and the front camera
            // mounted at 270 give image orientation 0.
            Assert.Equal(0, cam.imageOrientation(90));
            Assert.Equal(0, front.imageOrientation(90));
            // Only the front camera flips the image horizontally when no manual flip is asked for.
            Assert.True(front.imageHorizontalFlip(false));
            Assert.False(cam.imageHorizontalFlip(false));

            // Turned a quarter clockwise: the image's top right corner shows at the screen's bottom right.
            Vec2F s = cam.screenCoordinatesFromImageCoordinates(1, 0, false, false, new Vec2F(1, 0));
            Assert.Equal(1f, s.x, 4);
            Assert.Equal(1f, s.y, 4);
            // Screen to image and back returns the starting point, within four decimals.
            Vec2F image = cam.imageCoordinatesFromScreenCoordinates(1, 0, false, false, new Vec2F(0.3f, 0.8f));
            Vec2F again = cam.screenCoordinatesFromImageCoordinates(1, 0, false, false, image);
            Assert.Equal(0.3f, again.x, 4);
            Assert.Equal(0.8f, again.y, 4);

            Matrix44F p = cam.projection(1, 3, 1, 90, false, false); // image orientation 0
            // Focal 50 over width 100 gives 2*50/100 = 1 on both axes. With near 1 and far 3, m22
            // = -(3+1)/(3-1) = -2 and m23 = -2*3*1/(3-1) = -3. m32 = -1 carries -z into w.
            Assert.Equal(new[] { 1f, 1f, -2f, -3f, -1f }, new[] { p.m00, p.m11, p.m22, p.m23, p.m32 });
            Matrix44F mirrored = cam.imageProjection(2, 90, true, true); // a square image fills 2:1, mirrored
            Assert.Equal(new[] { -1f, 2f }, new[] { mirrored.m00, mirrored.m11 });

            using var same = new CameraParameters(new Vec2I(100, 100), new Vec2F(50, 50), new Vec2F(50, 50), CameraDeviceType.Back, 90);
            // equalsTo compares values: a separately built object with the same arguments is
            // equal, while a different camera is not.
            Assert.True(cam.equalsTo(same));
            Assert.False(cam.equalsTo(front));
        }

        [Fact]
        public void ObjectTargetFromFileAndParameters()
        {
            // Each object in the file becomes its own target, with a distinct runtime ID.
            List<ObjectTarget> all = ObjectTarget.setupAll(ObjPath, StorageType.Absolute);
            Assert.Equal(new[] { "left", "right" }, all.Select(t => t.name()));
            Assert.NotEqual(all[0].runtimeID(), all[1].runtimeID());

            // Scale 2 doubles the file's span (-1,-1,-1)..(1,2,3) to (-2,-2,-2)..(2,4,6).
            using (ObjectTarget target = ObjectTarget.createFromObjectFile(ObjPath, StorageType.Absolute, "both", "u1", "m1", 2).Value)
            {
                Target asTarget = target;
                // The base type Target reads and writes the same name, uid and meta.
                Assert.Equal("both", asTarget.name());
                Assert.Equal("u1", asTarget.uid());
                asTarget.setMeta("m2");
                Assert.Equal("m2", target.meta());
                AssertBox(target.boundingBox(), new[] { -2f, -2f, -2f }, new[] { 2f, 4f, 6f });
                // A scale of 0 is refused and leaves the target unchanged; scale 1 brings back the
                // file's own span.
                Assert.False(target.setScale(0));
                Assert.True(target.setScale(1));
                AssertBox(target.boundingBox(), new[] { -1f, -1f, -1f }, new[] { 1f, 2f, 3f });
            }

            using var parameters = new ObjectTargetParameters();
            using var pool = new BufferPool(4, 1);
            // A new parameters object starts at scale 1.
            Assert.Equal(1f, parameters.scale());
            parameters.setObjPath("model.obj");
            parameters.setName("p");
            parameters.setScale(0.5f);
            Assert.False(ObjectTarget.createFromParameters(parameters).OnSome); // no such buffer: Empty
            // The dictionary handle points into the parameters' own dictionary: the buffer added
            // through it stays after the handle is disposed, so the next create succeeds.
            using (BufferDictionary dict = parameters.bufferDictionary())
            {
                dict.set("model.obj", pool.tryAcquire().Value);
            }
            using ObjectTarget fromParameters = ObjectTarget.createFromParameters(parameters).Value;
            Assert.Equal("p", fromParameters.name());
            Assert.Equal(0.5f, fromParameters.scale());
            // The uid is never set here, yet the created target has a non-empty one.
            Assert.NotEqual("", fromParameters.uid());
        }

        [Fact]
        public void ObjectTrackerLoadsAndUnloadsTargets()
        {
            Assert.True(ObjectTracker.isAvailable());
            using ObjectTarget target = ObjectTarget.createFromObjectFile(ObjPath, StorageType.Absolute, "t", "", "", 1).Value;
            using ObjectTracker tracker = ObjectTracker.create();
            using var scheduler = ImmediateCallbackScheduler.getDefault();
            Assert.True(tracker.start());
            var answers = new List<string>();
            // Loading the same target twice gives two entries, and each callback runs before
            // loadTarget returns.
            tracker.loadTarget(target, scheduler, (t, ok) => answers.Add("load " + t.name() + " " + ok));
            tracker.loadTarget(target, scheduler, (t, ok) => answers.Add("load " + t.name() + " " + ok));
            Assert.Equal(2, tracker.targets().Count);
            // One unload removes one of the two entries.
            tracker.unloadTarget(target, scheduler, (t, ok) => answers.Add("unload " + ok));
            Assert.Equal(new[] { "load t True", "load t True", "unload True" }, answers);
            Assert.Equal(target.runtimeID(), tracker.targets().Single().runtimeID());
            tracker.unloadTarget(target, scheduler, null); // callback is nullable
            Assert.Empty(tracker.targets());
            // A simultaneous count of 0 is refused, and 3 is kept.
            Assert.False(tracker.setSimultaneousNum(0));
            Assert.True(tracker.setSimultaneousNum(3));
            Assert.Equal(3, tracker.simultaneousNum());
            Assert.NotNull(tracker.feedbackFrameSink());
            Assert.NotNull(tracker.outputFrameSource());
            tracker.stop();
        }

        [Fact]
        public void CADTargetPlacedByTransform()
        {
            // Each 36-byte block has room for three vertices of three 4-byte floats.
            using (var pool = new BufferPool(36, 2))
            using (CADTarget target = CADTarget.createFromUnity(pool.tryAcquire().Value, pool.tryAcquire().Value, Translation(1, 2, 3), 1).Value)
            {
                // Three vertices at the origin, placed by the transform.
                AssertBox(target.boundingBox(), new[] { 1f, 2f, 3f }, new[] { 1f, 2f, 3f });
                // The single point ends at (8,10,12): the new translation (4,5,6) times the scale
                // 2 set next.
                target.updateTransform(Translation(4, 5, 6), 2);
                target.updateTrackConfig(0.1f, 0.2f, 0.3f);
                Assert.True(target.setScale(2));
                Assert.Equal(2f, target.scale());
                AssertBox(target.boundingBox(), new[] { 8f, 10f, 12f }, new[] { 8f, 10f, 12f });
                // The GL form negates y and z of the same point.
                AssertBox(target.boundingBoxGL(), new[] { 8f, -10f, -12f }, new[] { 8f, -10f, -12f });
            }
            // CAD targets split the OBJ file into the same two named objects as object targets do.
            Assert.Equal(new[] { "left", "right" }, CADTarget.setupAll(ObjPath, StorageType.Absolute).Select(t => t.name()));
            using CADTarget fromFile = CADTarget.createFromObjectFile(ObjPath, StorageType.Absolute, "c", "u", "m", 1).Value;
            AssertBox(fromFile.boundingBox(), new[] { -1f, -1f, -1f }, new[] { 1f, 2f, 3f });
        }

        [Fact]
        public void CADTrackerLoadsAndUnloadsTargets()
        {
            Assert.True(CADTracker.isAvailable());
            using CADTarget target = CADTarget.createFromObjectFile(ObjPath, StorageType.Absolute, "c", "", "", 1).Value;
            using CADTracker tracker = CADTracker.create();
            using var scheduler = ImmediateCallbackScheduler.getDefault();
            Assert.True(tracker.start());
            bool? loaded = null;
            tracker.loadTarget(target, scheduler, (t, ok) => loaded = ok);
            Assert.True(loaded);
            Assert.Equal("c", tracker.targets().Single().name());
            tracker.unloadTarget(target, scheduler, null); // callback is nullable
            Assert.Empty(tracker.targets());
            Assert.NotNull(tracker.feedbackFrameSink());
            Assert.NotNull(tracker.outputFrameSource());
            tracker.stop();

            // After close, start fails, loading reports false through the callback and adds no
            // target.
            tracker.close(); // a closed tracker answers false
            Assert.False(tracker.start());
            tracker.loadTarget(target, scheduler, (t, ok) => loaded = ok);
            Assert.False(loaded);
            Assert.Empty(tracker.targets());
        }

        [Fact]
        public void LogFuncReceivesLibraryErrors_MissingObjFileIsEmpty()
        {
            var messages = new List<string>();
            string missing = Path.Combine(Path.GetTempPath(), "binding-missing-" + Guid.NewGuid().ToString("N") + ".obj");
            try
            {
                Log.setLogFunc((level, text) => messages.Add(level + ": " + text));
                // A missing file gives Empty and exactly one Error message that names the path.
                Assert.False(ObjectTarget.createFromObjectFile(missing, StorageType.Absolute, "n", "", "", 1).OnSome);
                Assert.StartsWith("Error: ", messages.Single());
                Assert.Contains(missing, messages.Single());
            }
            finally
            {
                // The callback is process-wide, so it is reset in finally; a failed assertion must
                // not leave it set for later tests.
                Log.resetLogFunc();
            }
            Assert.False(CADTarget.createFromObjectFile(missing, StorageType.Absolute, "n", "", "", 1).OnSome);
            Assert.Single(messages); // logged to standard error again
        }

        [Fact]
        public void WrappedBufferRunsDeleterWhenLastReferenceGoes()
        {
            int deleted = 0;
            // The clone shares the wrapped data, so the deleter runs only when the last of the two
            // handles is disposed.
            Buffer wrapped = JniUtility.wrapByteArray(IntPtr.Zero, true, () => deleted++);
            Buffer clone = wrapped.Clone();
            wrapped.Dispose();
            Assert.Equal(0, deleted);
            clone.Dispose();
            Assert.Equal(1, deleted);
            // With no clone, disposing the only handle runs the deleter at once.
            JniUtility.wrapBuffer(IntPtr.Zero, () => deleted++).Dispose();
            Assert.Equal(2, deleted);
        }

        [Fact]
        public void CloneSharesAndUseAfterDisposeThrows()
        {
            var original = new ObjectTarget();
            ObjectTarget clone = original.Clone();
            // A clone shares the underlying object, so a name set through it shows through the
            // original.
            clone.setName("shared");
            Assert.Equal("shared", original.name());
            original.Dispose();
            // Disposing twice is allowed, and the clone still works after the original is
            // disposed.
            original.Dispose();
            Assert.Equal("shared", clone.name());
            // A disposed handle throws ObjectDisposedException on use, whether it is the original
            // or a clone.
            Assert.Throws<ObjectDisposedException>(() => original.name());
            clone.Dispose();
            Assert.Throws<ObjectDisposedException>(() => clone.scale());
        }
    }
}
