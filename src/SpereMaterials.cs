/*
 * Applies a sphere material from the saved index, picking a new random index when the previous
 * level (MaxOpenedLevel - 1) is 2 or a positive multiple of 5.
 */
using UnityEngine;

public class SpereMaterials : MonoBehaviour
{
    [SerializeField]
    Material[] mSphereMaterials;

    void Start()
    {
        if (GamePref.sInstance.MaxOpenedLevel - 1 == 2 || ((GamePref.sInstance.MaxOpenedLevel - 1 > 0) && (GamePref.sInstance.MaxOpenedLevel - 1) % 5 == 0))
        {
            int mLastSpereMateriaIndex = GamePref.sInstance.mSpereMateriaIndex;
            // The integer Range excludes 14, giving 0 to 13, so mSphereMaterials needs at least 14
            // entries. A repeat of the old index becomes 1, so an old 1 rolled again stays 1.
            GamePref.sInstance.mSpereMateriaIndex = Random.Range(0, 14);
            if (GamePref.sInstance.mSpereMateriaIndex == mLastSpereMateriaIndex)
            {
                GamePref.sInstance.mSpereMateriaIndex = 1;
            }
        }
        GetComponent<Renderer>().material = mSphereMaterials[GamePref.sInstance.mSpereMateriaIndex];
    }

    void Update()
    {
     
    }
}
