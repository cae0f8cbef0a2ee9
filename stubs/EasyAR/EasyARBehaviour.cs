// Stand-in for the EasyAR Unity plugin's EasyARBehaviour: plain, no camera. CameraSees is the host's
// stand-in for the camera seeing a picture.
using UnityEngine;

namespace easyar
{
    public class EasyARBehaviour : MonoBehaviour
    {
        /// <summary>True while the camera and tracking are paused.</summary>
        public bool Paused { get; private set; }

        public void OnApplicationPause(bool pause)
        {
            Paused = pause;
        }

        /// <summary>
        /// Host: the camera sees the picture named targetName. Unless paused, every loaded target with that
        /// name, in every ImageTrackerBehaviour of the scene, raises TargetFound; returns whether one did.
        /// </summary>
        public bool CameraSees(string targetName)
        {
            if (Paused)
                return false;
            bool found = false;
            foreach (GameObject go in Host.SceneObjects)
            {
                ImageTrackerBehaviour tracker = go.GetComponent<ImageTrackerBehaviour>();
                if (tracker == null)
                    continue;
                foreach (ImageTargetController target in tracker.Targets)
                    if (target.TargetName == targetName)
                    {
                        found = true;
                        target.OnFound();
                    }
            }
            return found;
        }
    }
}
