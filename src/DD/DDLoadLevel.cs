using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace DD
{
    /// <summary>
    /// The scene stack: one root scene with the scenes pushed on top of it (menus, dialogs), each
    /// loaded additively and unloaded again by a pop.
    /// </summary>
    public static class DDLoadLevel
    {
        private static List<string> sStack = new List<string>();

        /// <summary>
        /// Replaces every scene by aSceneName, the new root.
        /// </summary>
        public static void LoadRoot(string aSceneName)
        {
            SceneManager.LoadScene(aSceneName, LoadSceneMode.Single);
            sStack.Clear();
            sStack.Add(aSceneName);
        }

        /// <summary>
        /// Loads aSceneName on top of the scenes loaded.
        /// </summary>
        public static void PushScene(string aSceneName)
        {
            Sync();
            SceneManager.LoadScene(aSceneName, LoadSceneMode.Additive);
            sStack.Add(aSceneName);
        }

        /// <summary>
        /// Unloads the top aCount scenes. The root stays: only LoadRoot replaces it.
        /// </summary>
        public static void PopScene(int aCount)
        {
            Sync();
            for (int i = 0; i < aCount && sStack.Count > 1; i++)
            {
                string lName = sStack[sStack.Count - 1];
                sStack.RemoveAt(sStack.Count - 1);
                SceneManager.UnloadSceneAsync(lName);
            }
        }

        /// <summary>
        /// Pops aPopCount scenes, then pushes aSceneName in their place.
        /// </summary>
        public static void LoadByPop(string aSceneName, int aPopCount)
        {
            PopScene(aPopCount);
            PushScene(aSceneName);
        }

        // A scene may come or go past the stack (JMR_TiaoGuan loads "main" straight through
        // SceneManager): names no longer loaded are dropped, and an empty stack starts from what
        // is loaded.
        private static void Sync()
        {
            List<string> lLoaded = new List<string>();
            for (int i = 0; i < SceneManager.sceneCount; i++)
            {
                lLoaded.Add(SceneManager.GetSceneAt(i).name);
            }
            sStack.RemoveAll(n => !lLoaded.Contains(n));
            if (sStack.Count == 0)
            {
                sStack.AddRange(lLoaded);
            }
        }
    }
}
