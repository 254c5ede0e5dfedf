// Stand-in for the Unity engine (UnityEngine): camera, sound, animation, physics and canvas
// components. Nothing is drawn or heard; each keeps the state that the scripts set and read.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float farClipPlane = 1000f;

        /// <summary>The camera of the active object tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool ignoreListenerVolume;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Animator : Behaviour
    {
        public void SetInteger(string name, int value)
        {
        }
    }

    public class Collider : Component
    {
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }

    public class Image : Behaviour
    {
    }
}
