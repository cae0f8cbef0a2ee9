// The Player: sets the app's settings from the environment, builds the scene, runs frames in real time on the Unity
// stand-in and takes one user action a line from standard input (see the README).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using easyar;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace Player
{
    public static class Program
    {
        /// <summary>
        /// Returns 2, before the scene is built, when COS_DOMAIN, COS_SECRET_ID or COS_SECRET_KEY
        /// is null or empty. Otherwise it returns 0 only on quit, or after standard input has ended
        /// and every queued command has been taken.
        /// </summary>
        public static int Main(string[] args)
        {
            Console.OutputEncoding = Encoding.UTF8;
            Globle.domain = Environment.GetEnvironmentVariable("COS_DOMAIN");
            CosSignature.SecretId = Environment.GetEnvironmentVariable("COS_SECRET_ID");
            CosSignature.SecretKey = Environment.GetEnvironmentVariable("COS_SECRET_KEY");
            if (string.IsNullOrEmpty(Globle.domain) || string.IsNullOrEmpty(CosSignature.SecretId) || string.IsNullOrEmpty(CosSignature.SecretKey))
            {
                Console.Error.WriteLine("Set COS_DOMAIN, COS_SECRET_ID and COS_SECRET_KEY.");
                return 2;
            }
            var scene = Scene.Build();

            var lines = new BlockingCollection<string>();
            // Standard input is read on a background thread so the frame loop keeps stepping while
            // ReadLine blocks. IsBackground lets the process exit on quit without waiting for this
            // thread, and CompleteAdding at end of input marks the queue finished.
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) { lines.Add(line); }
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();

            var clock = Stopwatch.StartNew();
            double last = 0, waitUntil = 0;
            while (true)
            {
                double now = clock.Elapsed.TotalSeconds;
                // Each step gets the real seconds since the previous iteration; with the 20 ms
                // sleep below, that is about 0.02 s per frame.
                Host.Step((float)(now - last));
                last = now;
                Thread.Sleep(20);
                // During a wait, frames keep stepping but no command is taken. For example, 'wait
                // 1.5' read at now = 3.0 sets waitUntil = 4.5, and the next command is taken on
                // the first iteration where now is at least 4.5.
                if (now < waitUntil) { continue; }
                // TryTake never blocks, so an empty queue ends the program only once the reader
                // thread has completed it.
                if (!lines.TryTake(out string command)) { if (lines.IsCompleted) { return 0; } continue; }
                // Empty entries are dropped, so repeated spaces are ignored and a blank line gives
                // no words.
                string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) { continue; }
                switch (words[0])
                {
                    case "click":
                        // A missing object and an object without a Button give the same message,
                        // because ?. turns either case into null.
                        var button = GameObject.Find(words[1])?.GetComponent<Button>();
                        if (button == null) { Console.WriteLine("no active button " + words[1]); } else { button.onClick.Invoke(); }
                        break;
                    case "key":
                        // The word must match a KeyCode member name exactly, since this Enum.Parse
                        // overload is case-sensitive.
                        Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                        break;
                    case "see":
                        Console.WriteLine(scene.easyAR.CameraSees(words[1]) ? "target " + words[1] + " found" : "target " + words[1] + " not tracked");
                        break;
                    case "wait":
                        // Invariant culture makes a value such as 0.5 parse the same way on every
                        // locale.
                        waitUntil = now + double.Parse(words[1], CultureInfo.InvariantCulture);
                        break;
                    case "show":
                        Show();
                        break;
                    case "quit":
                        return 0;
                    default:
                        Console.WriteLine("commands: click <object>, key <KeyCode>, see <target>, wait <seconds>, show, quit");
                        break;
                }
            }
        }

        static void Show()
        {
            Console.WriteLine("time " + Host.Time.ToString("0.00", CultureInfo.InvariantCulture) + "s, videoIndex " + Globle.videoIndex);
            foreach (var o in Host.SceneObjects)
            {
                var line = new StringBuilder(Path(o.transform) + (o.activeSelf ? "" : " (hidden)"));
                var text = o.GetComponent<Text>();
                if (text != null) { line.Append(" text=\"" + text.text + "\""); }
                var scrollbar = o.GetComponent<Scrollbar>();
                if (scrollbar != null) { line.Append(" scrollbar=" + scrollbar.value.ToString(CultureInfo.InvariantCulture)); }
                var target = o.GetComponent<ImageTargetController>();
                if (target != null) { line.Append(" target name=" + target.TargetName + " path=" + target.TargetPath); }
                var video = o.GetComponent<VideoPlayer>();
                if (video != null) { line.Append(" scale=" + o.transform.localScale + " url=" + video.url); }
                if (o.GetComponent<ParticleSystem>() != null) { line.Append(" particle"); }
                Console.WriteLine(line);
            }
        }

        /// <summary>
        /// Walks parents up to the root and joins the names with '/'; for example, startText under
        /// startButton under pageView gives pageView/startButton/startText.
        /// </summary>
        static string Path(Transform t)
        {
            return t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
        }
    }
}
