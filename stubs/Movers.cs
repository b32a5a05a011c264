// Stand-ins for the waypoint-following package's WaypointMover and the walking/riding
// ThirdPersonController: the scripts only switch them on and off, so they do nothing else.
using UnityEngine;

public class WaypointMover : MonoBehaviour
{
}

public class ThirdPersonController : MonoBehaviour
{
}
