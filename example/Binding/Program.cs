/*
 * Loads a mesh file placed beside the executable as an object target and loads it into a tracker,
 * whose callback prints the answer. It then prints the tracker's targets and the target's bounding
 * box. Last, it prints a projection matrix built from default camera intrinsics. The exit code is
 * 1 when the file cannot be loaded and 0 otherwise.
 */
using System;
using System.IO;
using easyar;

// Loads cube.obj (copied beside the executable) as an ObjectTarget into an ObjectTracker and prints the
// tracker's answer, its targets, the target's bounding box and a camera projection.
class Program
{
    static int Main()
    {
        string path = Path.Combine(AppContext.BaseDirectory, "cube.obj");
        // Value is read only after OnSome has been checked.
        Optional<ObjectTarget> created = ObjectTarget.createFromObjectFile(path, StorageType.Absolute, "cube", "", "", 1);
        if (!created.OnSome)
        {
            Console.WriteLine("cannot load " + path);
            return 1;
        }
        using (ObjectTarget target = created.Value)
        using (ObjectTracker tracker = ObjectTracker.create())
        using (ImmediateCallbackScheduler scheduler = ImmediateCallbackScheduler.getDefault())
        {
            // The binding wraps the Target handed to this lambda and disposes it once the lambda
            // returns, so the lambda must not keep it.
            tracker.loadTarget(target, scheduler, (t, ok) => Console.WriteLine("loadTarget answered: " + t.name() + " " + ok));
            foreach (Target t in tracker.targets())
            {
                Console.WriteLine("tracker target: " + t.name() + " (runtimeID " + t.runtimeID() + ", uid " + t.uid() + ")");
                // Every element of targets() is a separately retained wrapper, so each one is
                // disposed here.
                t.Dispose();
            }
            Console.WriteLine("bounding box:");
            foreach (Vec3F v in target.boundingBox())
            {
                Console.WriteLine("  (" + v.x + ", " + v.y + ", " + v.z + ")");
            }
            // Closing happens inside the block while the tracker is still alive; the using
            // statements then dispose scheduler, tracker and target, in that order.
            tracker.close();
        }
        using (CameraParameters camera = CameraParameters.createWithDefaultIntrinsics(new Vec2I(640, 480), CameraDeviceType.Back, 90))
        {
            Matrix44F m = camera.projection(0.01f, 100f, 9f / 16f, 0, true, false);
            Console.WriteLine("projection (640x480 back camera, orientation 90, portrait 9:16 screen):");
            Console.WriteLine("  " + m.m00 + " " + m.m01 + " " + m.m02 + " " + m.m03);
            Console.WriteLine("  " + m.m10 + " " + m.m11 + " " + m.m12 + " " + m.m13);
            Console.WriteLine("  " + m.m20 + " " + m.m21 + " " + m.m22 + " " + m.m23);
            Console.WriteLine("  " + m.m30 + " " + m.m31 + " " + m.m32 + " " + m.m33);
        }
        return 0;
    }
}
