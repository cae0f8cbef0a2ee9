// Stand-in for the EasyAR Unity plugin's ImageTargetController: plain, no image matching. When it starts it
// loads itself into its ImageTracker if the picture file exists; EasyARBehaviour.CameraSees raises TargetFound.
using System;
using System.IO;
using UnityEngine;

namespace easyar
{
    public class ImageTargetController : MonoBehaviour
    {
        public ImageTrackerBehaviour ImageTracker;
        public PathType Type;
        public string TargetName;
        public string TargetPath;

        public event Action TargetFound;

        void Start()
        {
            if (ImageTracker != null && File.Exists(TargetPath))
                ImageTracker.LoadTarget(this);
        }

        internal void OnFound()
        {
            if (TargetFound != null)
                TargetFound();
        }
    }
}
