// Stand-in for Unity's media and physics components: they keep what is set on them and draw or
// play nothing (AudioSource, Animator, CanvasGroup, SpriteRenderer, Camera). Collider2D marks an
// object for the engine's triggers (Engine.cs).
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public void Play() { }
        public void Stop() { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class Animator : Behaviour
    {
        public float speed { get; set; } = 1f;
        public void SetBool(string name, bool value) { }
        public void Stop() { speed = 0; }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = new Color(1, 1, 1);
        public Sprite sprite { get; set; }
    }

    public class Collider2D : Behaviour { }

    public class Camera : Behaviour
    {
        public static Camera main { get { return GameObject.Find("Main Camera").GetComponent<Camera>(); } }
        /// <summary>World and screen coordinates are the same here: nothing is drawn.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position) { return position; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
