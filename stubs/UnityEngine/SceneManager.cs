// Stand-in for the Unity engine's scene management. There are no scene files: loading a scene makes
// an empty scene of that name (single mode first destroys the objects of the other scenes, except
// those kept by DontDestroyOnLoad); unloading removes a scene and its objects.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    internal class SceneData
    {
        internal string mName;
        internal SceneData(string aName) { mName = aName; }
    }

    /// <summary>A handle to a loaded scene.</summary>
    public partial struct Scene
    {
        internal SceneData mData;
        internal Scene(SceneData aData) { mData = aData; }
        public string name { get { return mData == null ? null : mData.mName; } }

        public GameObject[] GetRootGameObjects()
        {
            var tRoots = new List<GameObject>();
            foreach (GameObject tGo in EnginePlayer.sObjects)
            {
                if (tGo.transform.parent == null && tGo.mScene == mData && mData != null) tRoots.Add(tGo);
            }
            return tRoots.ToArray();
        }

        public static bool operator ==(Scene aA, Scene aB) { return aA.mData == aB.mData; }
        public static bool operator !=(Scene aA, Scene aB) { return aA.mData != aB.mData; }
        public override bool Equals(object aOther) { return aOther is Scene tScene && tScene.mData == mData; }
        public override int GetHashCode() { return mData == null ? 0 : mData.GetHashCode(); }
    }

    /// <summary>An operation that the stand-in finishes at once.</summary>
    public partial class AsyncOperation { public bool isDone { get { return true; } } }

    /// <summary>Loads and unloads the named, empty scenes.</summary>
    public static partial class SceneManager
    {
        internal static readonly List<SceneData> sScenes = new List<SceneData>();
        internal static SceneData sActive;
        internal static SceneData sDontDestroy = new SceneData("DontDestroyOnLoad");

        static SceneManager() { Reset(); }

        public static int sceneCount { get { return sScenes.Count; } }
        public static Scene GetSceneAt(int aIndex) { return new Scene(sScenes[aIndex]); }
        public static Scene GetActiveScene() { return new Scene(sActive); }
        /// <summary>
        /// This stub always returns true and makes any scene active, even an invalid or unloaded
        /// one. Unity returns false for a scene that is not loaded and keeps the current active
        /// scene.
        /// </summary>
        public static bool SetActiveScene(Scene aScene) { sActive = aScene.mData; return true; }

        public static Scene GetSceneByName(string aName)
        {
            return new Scene(sScenes.Find(s => s.mName == aName));
        }

        public static void LoadScene(string aName) { LoadScene(aName, LoadSceneMode.Single); }

        public static void LoadScene(string aName, LoadSceneMode aMode)
        {
            if (aMode == LoadSceneMode.Single)
            {
                foreach (SceneData tOld in sScenes.ToArray()) Unload(tOld);
            }
            // The new scene is listed and made active at once, unlike Unity's LoadScene, which
            // completes the load in the next frame.
            var tScene = new SceneData(aName);
            sScenes.Add(tScene);
            if (aMode == LoadSceneMode.Single) sActive = tScene;
        }

        public static AsyncOperation UnloadSceneAsync(string aName)
        {
            SceneData tScene = sScenes.FindLast(s => s.mName == aName);
            if (tScene != null) Unload(tScene);
            return new AsyncOperation();
        }

        public static AsyncOperation UnloadSceneAsync(Scene aScene)
        {
            if (aScene.mData != null && sScenes.Contains(aScene.mData)) Unload(aScene.mData);
            return new AsyncOperation();
        }

        /// <summary>
        /// Unity accepts only root objects here; this stub moves the root of any object it is
        /// given.
        /// </summary>
        public static void MoveGameObjectToScene(GameObject aGo, Scene aScene) { aGo.transform.root.gameObject.mScene = aScene.mData; }

        static void Unload(SceneData aScene)
        {
            foreach (GameObject tRoot in new Scene(aScene).GetRootGameObjects()) Object.Destroy(tRoot);
            sScenes.Remove(aScene);
            if (sActive == aScene) sActive = sScenes.Count > 0 ? sScenes[0] : null;
        }

        internal static void Reset()
        {
            sScenes.Clear();
            sActive = new SceneData("Untitled");
            sScenes.Add(sActive);
        }
    }
}
