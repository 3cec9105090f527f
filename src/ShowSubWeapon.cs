/*
 * Shows only the sub-weapon selected by mSBDUSTypeIndex, or none when it is -1. The listener is
 * added in Awake and the first refresh happens in Start, so later ShowSubWeapon events reapply the
 * choice.
 */
using UnityEngine;
using DD;

public class ShowSubWeapon : MonoBehaviour
{
    [SerializeField]
    GameObject[] mSubWeapon;

	void Awake()
    {
        DDEvent.AddListener(this, GameEventType.ShowSubWeapon_显示副武器, ShowSubWeaponType);
    }

    void Start()
    {
        ShowSubWeaponType(null);
    }

    void Update()
    {
     
    }

    void ShowSubWeaponType(object data)
    {
        if (GamePref.sInstance.mSBDUSTypeIndex == -1)
        {
            for(int i = 0; i < mSubWeapon.Length; i++)
            {
                mSubWeapon[i].SetActive(false);
            }
        }
        else
        {
            for(int i = 0; i < mSubWeapon.Length; i++)
            {
                mSubWeapon[i].SetActive(false);
            }
            // Every object is hidden first, so exactly one stays active. Any index other than -1
            // must lie within mSubWeapon.
            mSubWeapon[GamePref.sInstance.mSBDUSTypeIndex].SetActive(true);
        }
    }
}
