// Stand-in for the Unity engine (UnityEngine): components whose values are kept, not rendered,
// played or simulated. Our own code, written from what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>Every clip played, in order (a null clip for Play with none set).</summary>
        public List<AudioClip> played = new List<AudioClip>();
        internal override Component Copy()
        {
            var a = (AudioSource)base.Copy();
            a.played = new List<AudioClip>();
            a.isPlaying = false;
            return a;
        }
        public void Play() { isPlaying = true; played.Add(clip); }
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => played.Add(c);
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public class AnimationState
    {
        public string name;
        public bool enabled;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal override Component Copy()
        {
            var a = (Animation)base.Copy();
            a.states = new Dictionary<string, AnimationState>();
            a.playing = null;
            return a;
        }
        /// <summary>The clip playing, null when stopped; "" for the default clip.</summary>
        public string playing;
        public bool isPlaying => playing != null;
        /// <summary>
        /// An unknown clip name creates a new state here, unlike Unity, where the indexer gives
        /// null for a clip the Animation lacks.
        /// </summary>
        public AnimationState this[string clip]
        {
            get
            {
                if (!states.TryGetValue(clip, out var s)) states[clip] = s = new AnimationState { name = clip };
                return s;
            }
        }
        public bool Play() => Play("");
        /// <summary>
        /// Returns true for any name, unlike Unity, which returns false when the clip cannot be
        /// played.
        /// </summary>
        public bool Play(string clip)
        {
            if (playing != null) this[playing].enabled = false;
            playing = clip;
            this[clip].enabled = true;
            return true;
        }
        public void Stop()
        {
            if (playing != null) this[playing].enabled = false;
            playing = null;
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material _material;
        public Material material { get => _material ??= new Material(); set => _material = value; }
        internal override Component Copy()
        {
            var r = (Renderer)base.Copy();
            if (_material != null) r._material = new Material { color = _material.color, mainTexture = _material.mainTexture };
            return r;
        }
    }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
    }

    public class GUIElement : Behaviour { }

    public class GUIText : GUIElement
    {
        public string text = "";
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.white;
        public Rect pixelInset;
        // The element covers its transform's point on the screen (0..1) plus pixelInset.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 p = transform.position;
            var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
            return r.Contains(screenPosition);
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// velocity is only stored and never moves the body, unlike Unity, which integrates it each
        /// physics step.
        /// </summary>
        public Vector3 velocity;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Every collider here is an axis-aligned box that ignores rotation. In Unity, a
        /// BoxCollider turns with its transform and other collider types have their own shapes.
        /// </summary>
        internal Vector3 Min => transform.position + Vector3.Scale(center, transform.lossyScale) - Half;
        internal Vector3 Max => transform.position + Vector3.Scale(center, transform.lossyScale) + Half;
        Vector3 Half
        {
            get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
        }
        internal bool Overlaps(Collider o) =>
            Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;
        internal Rigidbody body
        {
            get { for (Transform t = transform; t != null; t = t.parent) { var b = t.GetComponent<Rigidbody>(); if (b) return b; } return null; }
        }

        public bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = default;
            Vector3 min = Min, max = Max, o = ray.origin, d = ray.direction;
            if (o.x > min.x && o.x < max.x && o.y > min.y && o.y < max.y && o.z > min.z && o.z < max.z) return false;
            float tmin = 0, tmax = distance;
            Vector3 normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z;
                float lo = i == 0 ? min.x : i == 1 ? min.y : min.z, hi = i == 0 ? max.x : i == 1 ? max.y : max.z;
                if (Math.Abs(di) < 1e-8f) { if (oi < lo || oi > hi) return false; continue; }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di, sign = -1;
                if (t1 > t2) { (t1, t2) = (t2, t1); sign = 1; }
                if (t1 > tmin)
                {
                    tmin = t1;
                    normal = new Vector3(i == 0 ? sign : 0, i == 1 ? sign : 0, i == 2 ? sign : 0);
                }
                if (t2 < tmax) tmax = t2;
                if (tmin > tmax) return false;
            }
            hit = new RaycastHit { point = o + d * tmin, normal = normal, distance = tmin, collider = this };
            return true;
        }
    }
    public class BoxCollider : Collider { }
    public class WheelCollider : Collider
    {
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = default;
            bool found = false;
            var ray = new Ray(origin, direction);
            foreach (Collider c in Host.Colliders())
                if (c.Raycast(ray, out RaycastHit h, distance) && (!found || h.distance < hit.distance)) { hit = h; found = true; }
            return found;
        }
    }
}
