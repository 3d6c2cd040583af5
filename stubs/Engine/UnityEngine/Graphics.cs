// Stand-ins for Unity's drawing, audio, particle, physics and camera types. Nothing is drawn or
// played here: these keep their state only (an orthographic camera also maps screen points).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public bool orthographic = true;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public int cullingMask = -1;
        public float depth;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;

        float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

        /// <summary>
        /// This stub always maps as an unrotated orthographic camera looking along +z: x and y
        /// scale by orthographicSize * 2 / Screen.height around the camera position, and z is the
        /// camera's z plus p.z, whereas Unity applies the camera's rotation and perspective
        /// projection. For example, with size 5 and a height of 600, one pixel is 1/60 of a unit.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// This stub gives a new Shader for any name, unlike Unity, which returns null when no
        /// shader has that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        // Coordinates outside the texture wrap around, as with Unity's default wrap mode (Repeat).
        int Index(int x, int y) { return ((y % height + height) % height) * width + (x % width + width) % width; }
        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = color; }
        public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }
        /// <summary>
        /// When the array size does not match the texture, this stub copies as many colors as fit
        /// and leaves the rest, unlike Unity, which rejects the call with an error.
        /// </summary>
        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        public void Apply() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; colors = new Dictionary<string, Color>(source.colors); mainTexture = source.mainTexture; }

        public Shader shader { get; set; }
        public Texture mainTexture { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public bool HasProperty(string propertyName) { return propertyName == "_Color" || colors.ContainsKey(propertyName); }
        public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }

        public Color GetColor(string propertyName)
        {
            Color c;
            return colors.TryGetValue(propertyName, out c) ? c : Color.white;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
    }

    public class Font : Object { }

    public class Renderer : Component
    {
        Material mat;
        public bool enabled = true;
        public Material sharedMaterial { get; set; }
        public Material material
        {
            get { return mat ?? (mat = sharedMaterial != null ? new Material(sharedMaterial) : new Material((Shader)null)); }
            set { mat = value; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }
    public class MeshFilter : Component { }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public Vector3[] positions = new Vector3[2];
        public Color startColor, endColor;
        public float startWidth, endWidth;

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public class TrailRenderer : Renderer
    {
        public float startWidth, endWidth;
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake = true, mute;
        public float volume = 1f;
        bool playing;

        public bool isPlaying { get { return playing && clip != null; } }
        public void Play() { playing = true; }
        public void PlayDelayed(float delay) { playing = true; }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f, startSpeed = 5f, gravityModifier;
        bool playing, paused;

        public bool isPlaying { get { return playing; } }
        public bool isPaused { get { return paused; } }
        public void Play() { playing = true; paused = false; }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { paused = true; }
        public void Simulate(float t) { }
    }

    public class ParticleEmitter : Component
    {
        public float minSize, maxSize;
        public Vector3 localVelocity, worldVelocity, rndVelocity;
        public bool emit = true;
    }

    public class ParticleAnimator : Component
    {
        public Vector3 force, rndForce;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        public Vector3 center;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public Vector3 center;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) { }
        /// <summary>
        /// This stub hands back the text unchanged and ignores maxLength, unlike Unity, which
        /// returns whatever the user has typed.
        /// </summary>
        public static string TextField(Rect position, string text, int maxLength) { return text; }
    }
}
