// Stand-in for the Unity engine (UnityEngine): the 2D GUI (GUIText, GUITexture with HitTest, Font, and the
// immediate GUI/GUILayout labels that OnGUI draws, kept in Host.Drawn).
namespace UnityEngine
{
    /// <summary>
    /// A text on screen.
    /// </summary>
    public sealed class GUIText : Behaviour
    {
        public string text = "";

        /// <summary>
        /// By default the one built-in font, shared by every GUIText.
        /// </summary>
        public Font font = Font.builtin;
    }

    /// <summary>
    /// An image on screen: transform.position is a viewport point (0..1), pixelInset is in pixels from there.
    /// </summary>
    public sealed class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>
        /// Whether the screen point lies in transform.position times the screen size plus pixelInset.
        /// </summary>
        public bool HitTest(Vector3 screenPosition, Camera camera = null)
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
        }
    }

    public sealed class Font : Object
    {
        internal static readonly Font builtin = new Font { name = "Arial" };
        public Material material = new Material();
    }

    public class GUIStyle
    {
    }

    public sealed class GUISkin : Object
    {
    }

    /// <summary>
    /// Immediate GUI for OnGUI: the labels drawn are kept in Host.Drawn.
    /// </summary>
    public static class GUI
    {
        internal static readonly GUISkin defaultSkin = new GUISkin();
        public static Color color { get; set; } = Color.white;
        public static GUISkin skin { get; set; } = defaultSkin;

        public static void Label(Rect position, string text)
        {
            Host.Drawn.Add(text);
        }
    }

    public static class GUILayout
    {
        public static void Label(string text)
        {
            Host.Drawn.Add(text);
        }

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }

        public static void Space(float pixels)
        {
        }
    }
}
