// Stand-in for Simple Waypoint System (SWS.splineMove, SWS.PathManager): a walker that holds its path
// and is paused and resumed; it moves nothing.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour { }

    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        public bool paused;

        /// <summary>The scripts pass 0: paused until Resume.</summary>
        public void Pause(float seconds)
        {
            Debug.Log(name + " walker paused");
            paused = true;
        }

        public void Resume()
        {
            Debug.Log(name + " walker resumed");
            paused = false;
        }
    }
}
