// Stand-in for Realistic Car Controller (RCCCarControllerV2, RCCCarCamera, RCCCameraOrbit): the
// members the scripts call. The controller only turns its steering-wheel control on and off; the
// cameras hold what they follow. Nothing drives or renders.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheel;

    public void enablesteering()
    {
        Debug.Log("RCC: steering wheel on");
        steeringWheel = true;
    }

    public void disablesteering()
    {
        Debug.Log("RCC: steering wheel off");
        steeringWheel = false;
    }
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCCCameraOrbit : MonoBehaviour
{
    public Transform target;
}
