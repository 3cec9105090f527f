/*
 * Scales a saw object in bands of a level value, holds it at its parent's origin for its first
 * second, moves it between two anchor objects, and damages obstacles it touches. Start picks the
 * scale from GamePref.sInstance.mSBSUSLevel7, and Update pins the local position until its timer
 * passes one second. ShowElectricSaw alternates the saw between mTarget[0] and mTarget[1], and the
 * SphereCollider is switched on only after the saw reaches mTarget[1]. The trigger callbacks deal
 * damage only while the game state is neither GameOver nor PauseGame.
 */
using UnityEngine;
using DG.Tweening;

public class ElectricSaw : MonoBehaviour
{

    /// <summary>
    /// 两个位置
    /// </summary>
    [SerializeField]
    private GameObject[] mTarget;
    /// <summary>
    /// Index into mTarget of the anchor the saw is heading to or attached to; it starts at 0, so
    /// the first ShowElectricSaw call goes to mTarget[1].
    /// </summary>
    private int mTargetIndex;
    private float mTimer;
    /// <summary>
    /// True until Update's timer passes one second; after that Update does nothing.
    /// </summary>
    private bool mIsInitPostion = true;
    // Use this for initialization
    void Start ()
    {
        // Integer division groups the level in bands of ten: 7 gives case 0 (1.4), 15 gives case 1
        // (1.54), and anything from 40 up falls to default (2.1). The completion callbacks in
        // ShowElectricSaw later set the scale back to 1.
        switch (GamePref.sInstance.mSBSUSLevel7 / 10)
        {
            case 0:
                transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
                break;
            case 1:
                transform.localScale = new Vector3(1.54f, 1.54f, 1.54f);
                break;
            case 2:
                transform.localScale = new Vector3(1.6800001f, 1.6800001f, 1.6800001f);
                break;
            case 3:
                transform.localScale = new Vector3(1.8199999f, 1.8199999f, 1.8199999f);
                break;
            default:
                transform.localScale = new Vector3(2.1f, 2.1f, 2.1f);
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // For the first second the local position is forced to zero every frame; mTimer is reset
        // to 0 when the hold ends.
        if (mIsInitPostion) {
            mTimer += Time.deltaTime;
            if (mTimer > 1f)
            {
                mIsInitPostion = false;
                mTimer = 0;
            }
            else {
                this.transform.localPosition = new Vector3(0,0,0);
            }
        }
	}

    /// <summary>
    /// 通过触发点确定是否要切换电锯
    /// </summary>
    public void ShowElectricSaw()
    {
        // The index flips when the tween starts, not when it completes, so the next call always
        // targets the other anchor.
        if (mTargetIndex == 0)
        {
            mTargetIndex = 1;
            // After the 0.2-second world-space move, the saw is parented to the anchor, placed at
            // its origin and set to unit scale; only then does the collider start dealing damage.
            this.transform.DOMove(mTarget[1].transform.position, 0.2f).OnComplete(() =>
            {
                this.transform.parent = mTarget[1].transform;
                this.transform.localPosition = new Vector3(0f, 0f, 0f);
                transform.localScale = new Vector3(1f, 1f, 1f);
                GetComponent<SphereCollider>().enabled = true;
            });
        }
        else
        {
            // The collider is off before the saw moves back, so it deals no damage on the way to
            // mTarget[0] or while parked there.
            GetComponent<SphereCollider>().enabled = false;
            mTargetIndex = 0;
            this.transform.DOMove(mTarget[0].transform.position, 0.2f).OnComplete(() =>
            {
                this.transform.parent = mTarget[0].transform;
                this.transform.localPosition = new Vector3(0f, 0f, 0f);
                transform.localScale = new Vector3(1f, 1f, 1f);
            });
        }
    }



    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Obstacle")
        {
            //碰撞到障碍物，移动方向反向，播放声音，减速
            if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame)
            {
                GamePool.SpawnPlayAudio_五角星碰撞的声音(this);//播放声音
                // Only the first contact reverses the obstacle group's direction and cuts its
                // speed; OnTriggerStay repeats the damage alone.
                if (collider.transform.parent.GetComponent<NewObstacleParent>() != null)
                {
                    collider.transform.parent.GetComponent<NewObstacleParent>().ChangeIsReverse();
                    collider.transform.parent.GetComponent<NewObstacleParent>().SetCutSpeed();
                }
                if (collider.gameObject.GetComponent<NewObstacleController>() != null)
                {
                    // At max sub-weapon level the damage is three times mCurrentObstacleHp, e.g.
                    // hp 50 gives 150; otherwise it is the fixed mSubWeaponDamageValue8.
                    if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                    {
                        collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);
                    }
                    else
                    {
                        collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mSubWeaponDamageValue8);
                    }
                }
            }
        }
    }




    /// <summary>
    /// Runs every physics step while the overlap lasts, so the damage is dealt repeatedly, without
    /// sound or direction change.
    /// </summary>
    private void OnTriggerStay(Collider collider)
    {
        if (collider.gameObject.tag == "Obstacle")
        {
            if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame)
            {
                if (collider.gameObject.GetComponent<NewObstacleController>() != null)
                {
                    if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                    {
                        collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);
                    }
                    else
                    {
                        collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mSubWeaponDamageValue8);
                    }
                }
            }
        }
    }


}
