// Stand-in for the Unity engine's rendering, audio, physics and animation components and assets.
// Nothing is drawn, heard or simulated: each keeps only the state the game sets and reads back.
namespace UnityEngine
{
    public partial class Sprite : Object { }
    public partial class AudioClip : Object
    {
        /// <summary>The clip's length in seconds; a blank clip lasts nothing.</summary>
        public float length { get { return 0f; } }
    }

    /// <summary>A shader; every shader is supported.</summary>
    public partial class Shader : Object
    {
        /// <summary>
        /// Always true here, while Unity reports whether the device can run the shader.
        /// </summary>
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Any name gives a new shader in this stub, while Unity gives null for a shader it cannot
        /// find.
        /// </summary>
        public static Shader Find(string aName) { return new Shader { name = aName }; }
    }

    public partial class Material : Object
    {
        public Shader shader { get; set; }
        public Material(Shader aShader) { shader = aShader; }
        private Material() { }
    }

    public partial class Renderer : Component
    {
        private bool mEnabled = true;
        private Material mMaterial;
        public bool enabled { get { return mEnabled; } set { mEnabled = value; } }
        public Material material { get { return mMaterial ?? (mMaterial = new Material(null) { name = name }); } set { mMaterial = value; } }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class TrailRenderer : Renderer
    {
        /// <summary>
        /// Does nothing here, while in Unity it removes the trail's points.
        /// </summary>
        public void Clear() { }
    }

    public partial class LineRenderer : Renderer
    {
        private Vector3[] mPositions = new Vector3[0];
        public bool useWorldSpace { get; set; } = true;
        public Color startColor { get; set; }
        public Color endColor { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public int positionCount { get { return mPositions.Length; } set { System.Array.Resize(ref mPositions, value); } }
        public void SetVertexCount(int aCount) { positionCount = aCount; }
        public void SetColors(Color aStart, Color aEnd) { startColor = aStart; endColor = aEnd; }
        public void SetWidth(float aStart, float aEnd) { startWidth = aStart; endWidth = aEnd; }
        public void SetPosition(int aIndex, Vector3 aPosition) { mPositions[aIndex] = aPosition; }
    }

    /// <summary>A camera; its viewport maps linearly to a 10 x 10 world square around it.</summary>
    public partial class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;

        /// <summary>
        /// A linear map here, while Unity projects through the camera's field of view and rotation.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 aWorld)
        {
            Vector3 tOffset = aWorld - transform.position;
            return new Vector3(0.5f + tOffset.x / 10f, 0.5f + tOffset.y / 10f, tOffset.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 aViewport)
        {
            return transform.position + new Vector3((aViewport.x - 0.5f) * 10f, (aViewport.y - 0.5f) * 10f, aViewport.z);
        }
    }

    public partial class Light : Behaviour
    {
        public int cullingMask { get; set; } = -1;
    }

    public partial class Animator : Behaviour
    {
        private readonly System.Collections.Generic.Dictionary<string, bool> mBools = new System.Collections.Generic.Dictionary<string, bool>();
        public void SetBool(string aName, bool aValue) { mBools[aName] = aValue; }
    }

    /// <summary>Plays nothing; keeps its clip, volume and playing state.</summary>
    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Emits nothing; keeps its playing state and start size.</summary>
    public partial class ParticleSystem : Component
    {
        public float startSize { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public partial class Collider : Component
    {
        private bool mEnabled = true;
        public bool enabled { get { return mEnabled; } set { mEnabled = value; } }
        public bool isTrigger { get; set; }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }

    /// <summary>No physics runs: forces are only added up.</summary>
    public partial class Rigidbody : Component
    {
        public bool useGravity { get; set; } = true;
        public Vector3 velocity { get; set; }
        /// <summary>
        /// The force is added straight to velocity here, while Unity applies it through mass during
        /// physics steps.
        /// </summary>
        public void AddForce(Vector3 aForce) { velocity += aForce; }
    }
}
