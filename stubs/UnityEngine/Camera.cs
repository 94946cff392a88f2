// Stand-in for the Unity engine (UnityEngine): Camera (Camera.main and a perspective projection between the
// world and screen pixels).
namespace UnityEngine
{
    /// <summary>
    /// A perspective camera over the whole screen, looking along its transform's forward (z).
    /// </summary>
    public sealed class Camera : Behaviour
    {
        /// <summary>
        /// Vertical, in degrees; the aspect comes from the screen.
        /// </summary>
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;

        /// <summary>
        /// The first enabled camera on an active object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.live)
                    if (g.tag == "MainCamera" && g.activeInHierarchy && g.camera != null && g.camera.enabled)
                        return g.camera;
                return null;
            }
        }

        float HalfHeight { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
        float Aspect { get { return (float)Screen.width / Screen.height; } }

        /// <summary>
        /// Pixels from the bottom-left; z is the distance along the view, negative behind the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = v.z * HalfHeight;
            return new Vector3((v.x / (h * Aspect) + 1f) * 0.5f * Screen.width, (v.y / h + 1f) * 0.5f * Screen.height, v.z);
        }

        /// <summary>
        /// The world point at that pixel, z along the view (negative: behind the camera).
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = position.z * HalfHeight;
            Vector3 v = new Vector3((2f * position.x / Screen.width - 1f) * h * Aspect, (2f * position.y / Screen.height - 1f) * h, position.z);
            return transform.position + transform.rotation * v;
        }
    }
}
