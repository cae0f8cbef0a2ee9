// Stand-in for the EasyAR Unity plugin's ImageTrackerBehaviour: plain, it holds the image targets loaded into it.
using System.Collections.Generic;
using UnityEngine;

namespace easyar
{
    public class ImageTrackerBehaviour : MonoBehaviour
    {
        readonly List<ImageTargetController> targets = new List<ImageTargetController>();

        public IReadOnlyList<ImageTargetController> Targets { get { return targets; } }

        internal void LoadTarget(ImageTargetController target)
        {
            targets.Add(target);
        }
    }
}
