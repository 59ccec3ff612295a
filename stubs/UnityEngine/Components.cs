// A stand-in for the engine (not the engine itself): its components and assets, with no renderer,
// physics, animation or audio behind them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // One physics step of 0.02 s on a mass of 1.
        public void AddForce(Vector2 force)
        {
            velocity += force * 0.02f;
        }
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5;
        // The stand-in's own: the frames that this camera has rendered.
        public int renderedFrames;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(); }
        }

        // An orthographic projection through the camera's position, size and rect.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            float pixelsPerUnit = rect.height * Screen.height / (2 * orthographicSize);
            return new Vector3((rect.x + rect.width / 2) * Screen.width + (position.x - eye.x) * pixelsPerUnit, (rect.y + rect.height / 2) * Screen.height + (position.y - eye.y) * pixelsPerUnit, position.z - eye.z);
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }

        // There is no controller asset, so every state lasts 0 s.
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(0);
        }
    }

    public class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AudioSource : Behaviour
    {
        // The stand-in's own: the last clip played.
        public AudioClip played;

        public void PlayOneShot(AudioClip clip)
        {
            played = clip;
        }
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Texture2D : Object
    {
    }
}
