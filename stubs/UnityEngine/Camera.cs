// Stand-in for the game engine (not the engine): camera maths, and rendering as plain data (nothing is drawn).
using System;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 and settable here, whereas Unity reports the real window size and
        /// lets no script assign it.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }

        /// <summary>
        /// The first enabled camera on an active object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.s_listScene)
                {
                    Camera cam = go.tag == "MainCamera" && go.activeInHierarchy ? go.GetComponent<Camera>() : null;
                    if (cam != null && cam.enabled)
                        return cam;
                }
                return null;
            }
        }

        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
        public float aspect { get { return (float)pixelWidth / pixelHeight; } }

        /// <summary>
        /// Built afresh from the other properties on every read and has no setter, unlike Unity,
        /// where an assigned matrix replaces this one.
        /// </summary>
        public Matrix4x4 projectionMatrix
        {
            get
            {
                Matrix4x4 p = new Matrix4x4();
                float n = nearClipPlane, f = farClipPlane;
                Vector2 half = HalfSize(1f);
                p[0, 0] = 1f / half.x;
                p[1, 1] = 1f / half.y;
                if (orthographic)
                {
                    p[2, 2] = -2f / (f - n);
                    p[2, 3] = -(f + n) / (f - n);
                    p[3, 3] = 1f;
                }
                else
                {
                    p[2, 2] = -(f + n) / (f - n);
                    p[2, 3] = -2f * f * n / (f - n);
                    p[3, 2] = -1f;
                }
                return p;
            }
        }

        /// <summary>
        /// World to camera space, where the camera looks down negative z.
        /// </summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 v = new Matrix4x4();
                Vector3[] axes = { Vector3.right, Vector3.up, Vector3.forward };
                for (int i = 0; i < 3; i++)
                {
                    Vector3 axis = transform.rotation * axes[i];
                    float sign = i == 2 ? -1f : 1f;
                    v[i, 0] = axis.x * sign;
                    v[i, 1] = axis.y * sign;
                    v[i, 2] = axis.z * sign;
                    v[i, 3] = -Vector3.Dot(axis, transform.position) * sign;
                }
                v[3, 3] = 1f;
                return v;
            }
        }

        /// <summary>
        /// Half the width and height of the view at a distance in front of the camera.
        /// </summary>
        private Vector2 HalfSize(float distance)
        {
            float h = orthographic ? orthographicSize : distance * MathF.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        /// <summary>
        /// z is the distance in front of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfSize(position.z);
            Vector3 local = new Vector3((2f * position.x / pixelWidth - 1f) * half.x, (2f * position.y / pixelHeight - 1f) * half.y, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfSize(local.z);
            return new Vector3((local.x / half.x + 1f) * 0.5f * pixelWidth, (local.y / half.y + 1f) * 0.5f * pixelHeight, local.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            return new Ray(near, orthographic ? transform.rotation * Vector3.forward : near - transform.position);
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class RenderTexture : Texture
    {
        public int depth { get; }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }

    public class Texture2D : Texture
    {
    }

    public class Cubemap : Texture
    {
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Shader shader { get; set; }
        public Color color { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class TextMesh : Component
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool enableEmission { get; set; } = true;

        /// <summary>
        /// Sets only this system's flag, whereas Unity's Play also starts child particle systems by
        /// default, and a system that does not loop stops after its duration; here isPlaying never
        /// turns false.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }

    public static class RenderSettings
    {
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static Color ambientLight { get; set; }
    }

    public static class LayerMask
    {
        private static readonly string[] s_aryBuiltIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            // Knows only the built-in layer names, so a layer defined in the project gives -1
            // here, whereas Unity returns its configured index.
            return Array.IndexOf(s_aryBuiltIn, layerName);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
