// Engine stand-in: Camera and the renderer and audio stand-ins, which hold data and draw nothing (Light, Mesh, Texture2D, Sprite, Gradient, TextMesh, TextMeshPro, AudioSource...).
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        internal static Camera cachedMain;

        public float fieldOfView = 60f;

        // The enabled camera of an active object tagged MainCamera.
        public static Camera main
        {
            get
            {
                if (cachedMain != null && cachedMain.enabled && cachedMain.gameObject.activeInHierarchy && cachedMain.gameObject.tag == "MainCamera")
                    return cachedMain;
                cachedMain = null;
                foreach (Component c in Registry.components)
                {
                    if (c is Camera cam && !cam.destroyed && cam.enabled && cam.gameObject.tag == "MainCamera" && cam.gameObject.activeInHierarchy)
                    {
                        cachedMain = cam;
                        break;
                    }
                }
                return cachedMain;
            }
        }

        // A ray from the camera along its forward, wherever the point is.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            // Unity instead aims the ray through the given screen pixel.
            return new Ray(transform.position, transform.forward);
        }
    }

    public enum LightShadows
    {
        None,
        Hard,
        Soft
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public float range = 10f;
        public LightShadows shadows = LightShadows.None;
    }

    public static class RenderSettings
    {
        public static float ambientIntensity = 1f;
        public static bool fog;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
        public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public enum ShadowResolution
    {
        Low,
        Medium,
        High,
        VeryHigh
    }

    public static class QualitySettings
    {
        public static int pixelLightCount = 4;
        public static float shadowDistance = 150f;
        public static ShadowResolution shadowResolution = ShadowResolution.Medium;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Color[] colors = new Color[0];
        public Rendering.IndexFormat indexFormat = Rendering.IndexFormat.UInt16;

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
            colors = new Color[0];
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, which computes vertex normals from the
        /// triangles.
        /// </summary>
        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Material : Object
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;
        /// <summary>
        /// Both names read and write one field here, unlike Unity, whose material getter hands out
        /// a per-renderer copy of the shared material.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public bool receiveShadows = true;
        public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
    }

    // Blank: every pixel is Color.clear.
    public class Texture2D : Object
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[Math.Max(0, width * height)];
        }

        public int width { get; }
        public int height { get; }

        public Color GetPixel(int x, int y)
        {
            if (pixels.Length == 0)
                return Color.clear;
            // Out-of-range coordinates are always clamped here, unlike Unity, which clamps or
            // repeats them according to the texture's wrap mode.
            x = Math.Clamp(x, 0, width - 1);
            y = Math.Clamp(y, 0, height - 1);
            return pixels[y * width + x];
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The rect and the pivot are dropped in this stub, unlike Unity, which uses them to
            // cut and place the sprite.
            return new Sprite { texture = texture };
        }
    }

    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color color, float time)
        {
            this.color = color;
            this.time = time;
        }
    }

    public class Gradient
    {
        public GradientColorKey[] colorKeys = new GradientColorKey[] { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };

        public void SetKeys(GradientColorKey[] colorKeys)
        {
            this.colorKeys = colorKeys;
        }

        // Linear between the colour keys.
        public Color Evaluate(float time)
        {
            if (colorKeys == null || colorKeys.Length == 0)
                return Color.white;
            GradientColorKey[] keys = (GradientColorKey[])colorKeys.Clone();
            Array.Sort(keys, (a, b) => a.time.CompareTo(b.time));
            if (time <= keys[0].time)
                return keys[0].color;
            for (int i = 0; i + 1 < keys.Length; i++)
            {
                if (time <= keys[i + 1].time)
                {
                    float span = keys[i + 1].time - keys[i].time;
                    return Color.Lerp(keys[i].color, keys[i + 1].color, span <= 0 ? 1 : (time - keys[i].time) / span);
                }
            }
            return keys[keys.Length - 1].color;
        }
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioClip : Object
    {
    }

    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear,
        Custom
    }

    // A particle effect plays once when it starts: it draws nothing, prints one line naming the
    // effect and leaves.
    public class ParticleSystem : MonoBehaviour
    {
        void Start()
        {
            Debug.Log("Particle: " + gameObject.name + " at " + transform.position);
            // Unity keeps the object after a particle effect unless the system's stop action
            // destroys it.
            Destroy(gameObject);
        }
    }

    // Play prints one line naming the clip.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float spatialBlend;
        public float minDistance = 1f;
        public float maxDistance = 500f;
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;

        public void Play()
        {
            if (clip != null)
                Console.WriteLine("Sound: " + clip.name);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum IndexFormat
    {
        UInt16,
        UInt32
    }

    public enum ShadowCastingMode
    {
        Off,
        On,
        TwoSided,
        ShadowsOnly
    }
}

namespace TMPro
{
    public class TextMeshPro : UnityEngine.Behaviour
    {
        public string text = "";
    }
}
