using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DD
{
    /// <summary>
    /// Spawns objects, particles and sounds by resource path, and takes despawned ones back for the
    /// next spawn of the same path; also holds the one background-music source.
    /// </summary>
    public static class DDPool
    {
        /// <summary>
        /// The background music, null until PlayMusic first runs.
        /// </summary>
        public static AudioSource sGlobalMusic;

        // Despawned objects by the path they came from, and the path of every spawned object.
        private static Dictionary<string, List<GameObject>> sFree = new Dictionary<string, List<GameObject>>();
        private static Dictionary<GameObject, string> sPathOf = new Dictionary<GameObject, string>();

        /// <summary>
        /// An object of the prefab at aPath, active, in aScene.
        /// </summary>
        public static GameObject SpawnGO(Scene aScene, string aPath)
        {
            return Spawn(aScene, aPath, () => UnityEngine.Object.Instantiate(Resources.Load<GameObject>(aPath)));
        }

        /// <summary>
        /// The particle system of the prefab at aPath, in aScene, playing.
        /// </summary>
        public static ParticleSystem SpawnPS(Scene aScene, string aPath)
        {
            ParticleSystem lParticle = Spawn(aScene, aPath, () => UnityEngine.Object.Instantiate(Resources.Load<ParticleSystem>(aPath)).gameObject).GetComponent<ParticleSystem>();
            lParticle.Play();
            return lParticle;
        }

        /// <summary>
        /// A sound source playing the clip at aPath once; it goes back to the pool when the clip
        /// ends.
        /// </summary>
        public static AudioSource SpawnAS(string aPath)
        {
            AudioSource lSource = Spawn(SceneManager.GetActiveScene(), aPath, () => NewSource(aPath)).GetComponent<AudioSource>();
            lSource.clip = Resources.Load<AudioClip>(aPath);
            lSource.Play();
            lSource.DelayCall(lSource.clip.length, () => Despawn(lSource.transform));
            return lSource;
        }

        /// <summary>
        /// Deactivates the object and keeps it for the next spawn of its path.
        /// </summary>
        public static void Despawn(Transform aTransform)
        {
            GameObject lObject = aTransform.gameObject;
            lObject.SetActive(false);
            string lPath;
            if (sPathOf.TryGetValue(lObject, out lPath) && !sFree[lPath].Contains(lObject))
            {
                sFree[lPath].Add(lObject);
            }
        }

        /// <summary>
        /// Plays the clip at aPath as the background music, looping if aLoop, and kept across scene
        /// loads if aKeepAcrossScenes.
        /// </summary>
        public static void PlayMusic(string aPath, bool aLoop, bool aKeepAcrossScenes)
        {
            if (sGlobalMusic == null)
            {
                sGlobalMusic = NewSource("GlobalMusic").GetComponent<AudioSource>();
            }
            if (aKeepAcrossScenes)
            {
                UnityEngine.Object.DontDestroyOnLoad(sGlobalMusic.gameObject);
            }
            sGlobalMusic.clip = Resources.Load<AudioClip>(aPath);
            sGlobalMusic.loop = aLoop;
            sGlobalMusic.Play();
        }

        /// <summary>
        /// Stops the background music.
        /// </summary>
        public static void StopMusic()
        {
            if (sGlobalMusic != null)
            {
                sGlobalMusic.Stop();
            }
        }

        private static GameObject Spawn(Scene aScene, string aPath, Func<GameObject> aCreate)
        {
            List<GameObject> lFree;
            if (!sFree.TryGetValue(aPath, out lFree))
            {
                lFree = new List<GameObject>();
                sFree[aPath] = lFree;
            }
            // A kept object whose scene was unloaded meanwhile is gone.
            lFree.RemoveAll(o => o == null);
            GameObject lObject;
            if (lFree.Count > 0)
            {
                lObject = lFree[lFree.Count - 1];
                lFree.RemoveAt(lFree.Count - 1);
                // Only a root object can change scenes.
                lObject.transform.SetParent(null, false);
            }
            else
            {
                lObject = aCreate();
                lObject.name = aPath;
                sPathOf[lObject] = aPath;
            }
            lObject.SetActive(true);
            SceneManager.MoveGameObjectToScene(lObject, aScene);
            return lObject;
        }

        private static GameObject NewSource(string aName)
        {
            GameObject lObject = new GameObject(aName);
            lObject.AddComponent<AudioSource>();
            return lObject;
        }
    }
}
