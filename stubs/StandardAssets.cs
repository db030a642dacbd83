// Stand-in for Unity's Standard Assets (UnityStandardAssets): the mobile first-person controller, which walks its object
// along its facing by runAxis and turns it by its MouseLook's lookAxis, and the cross-platform input namespace.
namespace UnityStandardAssets.Characters.FirstPerson
{
    using UnityEngine;

    public class MouseLook
    {
        public Vector2 lookAxis;
    }

    public class FirstPersonController : MonoBehaviour
    {
        public float m_RunSpeed;
        public Vector2 runAxis;
        public MouseLook m_MouseLook = new MouseLook();
        public bool diam = true;

        void Update()
        {
            diam = runAxis == Vector2.zero;
            var ahead = transform.forward; ahead.y = 0; ahead = ahead.normalized;
            transform.position += (ahead * runAxis.y + new Vector3(ahead.z, 0, -ahead.x) * runAxis.x) * (m_RunSpeed * Time.deltaTime);
            var look = m_MouseLook.lookAxis;
            transform.rotation = Quaternion.Euler(0, look.x, 0) * transform.rotation * Quaternion.Euler(-look.y, 0, 0);
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager { }
}
