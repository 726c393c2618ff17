// Stand-in for the Unity engine (UnityEngine), headless: assets (blank placeholders), AudioSource and Camera.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset(string text) { content = text ?? ""; }
        public string text { get { return content; } }
    }

    public class AudioClip : Object { }
    public class Font : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public void Play() { }
        public void PlayOneShot(AudioClip clip) { }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Returns the world position unchanged, whereas Unity projects it into screen pixels
        /// through the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }
}
