// Stand-in for the Joystick Pack asset: the on-screen joystick and touch field, whose values the touch screen (here the example) sets.
using UnityEngine;

public class FixedJoystick : MonoBehaviour
{
    public Vector2 inputVector;
}

public class FixedTouchField : MonoBehaviour
{
    public Vector2 TouchDist;
}
