// Stand-in for the Unity engine's services: Time, Input, Screen, Application, PlayerPrefs (in
// memory), Resources (blank placeholders, as there is no art), Debug and Physics (no physics engine:
// a ray never hits).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Game time, advanced by EnginePlayer.Frame.</summary>
    public static partial class Time
    {
        static float sTimeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 1f / 60f;
        public static float timeScale { get { return sTimeScale; } set { sTimeScale = Mathf.Max(0f, value); } }

        internal static void Advance(float aSeconds)
        {
            unscaledDeltaTime = aSeconds;
            deltaTime = aSeconds * sTimeScale;
            time += deltaTime;
            unscaledTime += aSeconds;
            frameCount++;
        }

        internal static void Reset()
        {
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
            frameCount = 0;
            sTimeScale = 1f;
            fixedDeltaTime = 1f / 60f;
        }
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public enum KeyCode { None = 0, Space = 32, I = 105, J = 106, K = 107, L = 108, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, F7 = 288 }

    /// <summary>A finger on the screen.</summary>
    public partial struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>The player's input of the current frame, fed by EnginePlayer.</summary>
    public static partial class Input
    {
        static readonly List<Touch> sTouches = new List<Touch>();
        static readonly HashSet<KeyCode> sKeysDown = new HashSet<KeyCode>();
        static bool sHeld, sDown, sUp;

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return sTouches.Count; } }
        public static Touch GetTouch(int aIndex) { return sTouches[aIndex]; }
        /// <summary>
        /// Only button 0 is ever reported, and it is driven by the one simulated finger; Unity also
        /// reports the right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int aButton) { return aButton == 0 && sHeld; }
        public static bool GetMouseButtonDown(int aButton) { return aButton == 0 && sDown; }
        public static bool GetMouseButtonUp(int aButton) { return aButton == 0 && sUp; }
        public static bool GetKeyDown(KeyCode aKey) { return sKeysDown.Contains(aKey); }

        internal static void BeginFrame(Touch? aTouch, List<KeyCode> aKeys)
        {
            sKeysDown.Clear();
            sKeysDown.UnionWith(aKeys);
            sTouches.Clear();
            sDown = sUp = false;
            if (aTouch.HasValue)
            {
                Touch tTouch = aTouch.Value;
                mousePosition = tTouch.position;
                sDown = tTouch.phase == TouchPhase.Began;
                sUp = tTouch.phase == TouchPhase.Ended || tTouch.phase == TouchPhase.Canceled;
                sHeld = !sUp;
                sTouches.Add(tTouch);
            }
            else if (sHeld) sTouches.Add(new Touch { position = mousePosition, phase = TouchPhase.Stationary });
        }

        internal static void Reset() { sHeld = false; mousePosition = Vector3.zero; BeginFrame(null, new List<KeyCode>()); }
    }

    /// <summary>The screen's size in pixels, set by EnginePlayer.SetScreen.</summary>
    public static partial class Screen
    {
        internal static int sWidth = 1080, sHeight = 1920;
        public static int width { get { return sWidth; } }
        public static int height { get { return sHeight; } }
    }

    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }


    /// <summary>The running app.</summary>
    public static partial class Application
    {
        public static SystemLanguage systemLanguage { get { return EnginePlayer.SystemLanguage; } }
        public static void Quit() { EnginePlayer.Quit(); }
    }

    /// <summary>Saved preferences, kept in memory for the life of the process.</summary>
    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, object> sValues = new Dictionary<string, object>();
        public static void SetInt(string aKey, int aValue) { sValues[aKey] = aValue; }
        public static void SetFloat(string aKey, float aValue) { sValues[aKey] = aValue; }
        public static void SetString(string aKey, string aValue) { sValues[aKey] = aValue; }
        public static int GetInt(string aKey, int aDefault = 0) { return sValues.TryGetValue(aKey, out object v) && v is int i ? i : aDefault; }
        public static float GetFloat(string aKey, float aDefault = 0f) { return sValues.TryGetValue(aKey, out object v) && v is float f ? f : aDefault; }
        public static string GetString(string aKey, string aDefault = "") { return sValues.TryGetValue(aKey, out object v) && v is string s ? s : aDefault; }
        public static bool HasKey(string aKey) { return sValues.ContainsKey(aKey); }
        public static void DeleteAll() { sValues.Clear(); }
        /// <summary>
        /// Does nothing, since the values live only in memory; Unity writes them to disk.
        /// </summary>
        public static void Save() { }
    }

    /// <summary>Assets by path: a blank placeholder of the asked type, the same one for the same path.</summary>
    public static partial class Resources
    {
        internal static readonly Dictionary<string, Object> sAssets = new Dictionary<string, Object>();


        /// <summary>
        /// Never returns null: an unknown path gets a blank placeholder named after the path's last
        /// segment, where Unity returns null for an asset it can't find.
        /// </summary>
        public static T Load<T>(string aPath) where T : Object
        {
            string tKey = typeof(T).FullName + ":" + aPath;
            if (!sAssets.TryGetValue(tKey, out Object tAsset))
            {
                string tName = aPath.Substring(aPath.LastIndexOf('/') + 1);
                if (typeof(T) == typeof(GameObject) || typeof(Component).IsAssignableFrom(typeof(T)))
                {
                    var tGo = new GameObject(tName, false);
                    tAsset = typeof(T) == typeof(GameObject) ? (Object)tGo : tGo.AddComponent(typeof(T));
                }
                else
                {
                    tAsset = (Object)Activator.CreateInstance(typeof(T), true);
                    tAsset.name = tName;
                }
                sAssets[tKey] = tAsset;
            }
            return (T)tAsset;
        }
    }

    /// <summary>The engine's log, written to the console.</summary>
    public static partial class Debug
    {
        public static void Log(object aMessage) { Console.WriteLine(aMessage); }
        public static void LogException(Exception aException) { Console.WriteLine("Exception: " + aException); }
        /// <summary>
        /// Draws nothing, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 aStart, Vector3 aEnd) { }
    }

    /// <summary>Where a ray hit.</summary>
    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
    }

    /// <summary>No physics engine runs: a ray never hits.</summary>
    public static partial class Physics
    {
        /// <summary>
        /// Always returns false with a default hit, whatever the ray, where Unity tests the ray
        /// against the scene's colliders.
        /// </summary>
        public static bool Raycast(Vector3 aOrigin, Vector3 aDirection, out RaycastHit aHit, float aMaxDistance, int aLayerMask)
        {
            aHit = default(RaycastHit);
            return false;
        }
    }
}
