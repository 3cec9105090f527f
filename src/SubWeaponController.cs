/*
 * Drives the player's sub weapon. Start reads the selected type index (0–7) from the GamePref
 * singleton, activates the matching weapon object and turns that type's upgrade level into a
 * firing interval counted in FixedUpdate steps. FixedUpdate counts steps only while the game state
 * is outside the listed states and obstacles are moving. When the count passes the interval, it
 * fires by type: types 0–5 build a Bullet carrying one tweened BulletController lane, type 6
 * builds a funnel bullet registered in GamePref's shared list, and type 7 triggers the ElectricSaw
 * component. Type index and levels are read from GamePref at each call, so they must be set before
 * Start runs.
 */
using UnityEngine;
using DG.Tweening;

public class SubWeaponController : MonoBehaviour {

    [SerializeField]
    GameObject[] mSpawn;
    [SerializeField]
    GameObject[] mSpawnDir;
    [SerializeField]
    GameObject mBullet;
    [SerializeField]
    GameObject mBulletController;
    [SerializeField]
    GameObject mSubWeaponBulletParent;
    [SerializeField]
    GameObject mPointCenter;
    /// <summary>
    /// Counts FixedUpdate steps since the last shot, not seconds.
    /// </summary>
    float mCreateBulletTimer;
    /// <summary>
    /// Steps between shots, set once in Start by ChangeCreateBulletTime; stays 0 if the type index
    /// is outside 0–7.
    /// </summary>
    float mCreateBulletTime;

    /// <summary>
    /// Start activates this for type 0, mWaterCannon for 2, mChargedBolt for 3 and mElectricSaw for
    /// 7; mElectricSaw also carries the ElectricSaw component that FixedUpdate calls for type 7.
    /// </summary>
    [SerializeField]
    GameObject mRebound;
    [SerializeField]
    GameObject mWaterCannon;
    [SerializeField]
    GameObject mChargedBolt;
    [SerializeField]
    GameObject mElectricSaw;

    /// <summary>
    /// Type 6 prefabs: each shot instances one mFunnelBulletParent and nests an mFunnelBullet
    /// inside it.
    /// </summary>
    [SerializeField]
    GameObject mFunnelBulletParent;
    [SerializeField]
    GameObject mFunnelBullet;
    [SerializeField]
    GameObject mFlame;

    [SerializeField]
    GameObject mFlyingCutter;

    /// <summary>
    /// Start activates this for type 6; mChargedBoltGameObject instead holds the Animator toggled
    /// by ShowChargedBolt.
    /// </summary>
    [SerializeField]
    GameObject mFunnelBulletGameObject;
    [SerializeField]
    GameObject mChargedBoltGameObject;

    /// <summary>
    /// Mirrors the Animator's IsChargedBolt bool so ShowChargedBolt can flip it.
    /// </summary>
    bool mIsChargedBolt;

    [SerializeField]
    GameObject mFrozen;

    // Use this for initialization
    void Start () {
        // Only one branch runs; an index outside 0–7 activates nothing and leaves
        // mCreateBulletTime at 0.
        switch (GamePref.sInstance.mSBDUSTypeIndex)
        {
            case 0:
                mRebound.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(0);
                break;
            case 1:
                mFlame.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(1);
                break;
            case 2:
                mWaterCannon.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(2);
                break;
            case 3:
                mChargedBolt.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(3);
                break;
            case 4:
                mFrozen.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(4);
                break;
            case 5:
                mFlyingCutter.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(5);
                break;
            case 6:
                mFunnelBulletGameObject.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(6);
                break;
            case 7:
                mElectricSaw.SetActive(true);
                mCreateBulletTime = ChangeCreateBulletTime(7);
                break;
        }

        // Starting 10 below the interval makes the first shot early: with an interval of 300 the
        // counter starts at 290 and passes 300 on the 11th counted step instead of the 301st.
        mCreateBulletTimer = mCreateBulletTime - 10;
    }

    void FixedUpdate () {

        // In any listed state, or while mIsObstacleMove is false, the counter is frozen rather
        // than reset, so it resumes where it stopped.
        if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver &&
            GamePref.sInstance.mGameState != GamePref.GameState.SuccseeedAnimation &&
            GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed &&
            GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed &&
            GamePref.sInstance.mGameState != GamePref.GameState.PauseGame &&
            GamePref.sInstance.mGameState != GamePref.GameState.MainMenu &&
            GamePref.sInstance.mGameState != GamePref.GameState.PlayThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.StartThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.EndThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.Skining &&

            GamePref.sInstance.mIsObstacleMove)
        {

            // The counter resets to 0 after a shot and fires only when strictly greater, so shots
            // are interval + 1 steps apart, e.g. 301 steps for an interval of 300.
            switch (GamePref.sInstance.mSBDUSTypeIndex)
            {
                // Types 0–5 all fire a single-lane bullet; CreatBullet picks the per-type
                // placement and settings.
                case 0:
                case 1:
                case 2:
                    mCreateBulletTimer++;
                    if (mCreateBulletTimer > mCreateBulletTime)
                    {
                        GamePool.SpawnPlayAudio_发射子弹的声音(this);
                        CreatBullet(1);
                        mCreateBulletTimer = 0;
                    }
                    break;
                case 3:
                    mCreateBulletTimer++;
                    if (mCreateBulletTimer > mCreateBulletTime)
                    {
                        GamePool.SpawnPlayAudio_发射子弹的声音(this);
                        CreatBullet(1);
                        mCreateBulletTimer = 0;
                    }
                    break;
                case 4:
                case 5:
                    mCreateBulletTimer++;
                    if (mCreateBulletTimer > mCreateBulletTime)
                    {
                        GamePool.SpawnPlayAudio_发射子弹的声音(this);
                        CreatBullet(1);
                        mCreateBulletTimer = 0;
                    }
                    break;
                case 6:
                    mCreateBulletTimer++;
                    if (mCreateBulletTimer > mCreateBulletTime)
                    {
                        GamePool.SpawnPlayAudio_发射子弹的声音(this);
                        // Type 6 fires a funnel bullet instead of a Bullet; its size is chosen
                        // inside CreateFunnelBullet.
                        CreateFunnelBullet();
                        mCreateBulletTimer = 0;
                    }
                    break;
                // Type 7 spawns nothing and plays no shot sound; it only asks the ElectricSaw
                // component to show itself.
                case 7:
                    mCreateBulletTimer++;
                    if (mCreateBulletTimer > mCreateBulletTime)
                    {
                        mElectricSaw.GetComponent<ElectricSaw>().ShowElectricSaw();
                        mCreateBulletTimer = 0;
                    }
                    break;
            }
        }
      
    }

    /// <summary>
    /// Builds one Bullet and fills it with aBulletCount BulletController lanes; a count of 0
    /// creates nothing. FixedUpdate calls this only for types 0–5 and always with 1.
    /// </summary>
    void CreatBullet(int aBulletCount)
    {
        if (aBulletCount != 0)
        {
            GameObject bullet = Instantiate(mBullet);
            bullet.transform.parent = mSubWeaponBulletParent.transform;
            bullet.transform.localScale = new Vector3(1, 1, 1);
            // Each type places the bullet on the chosen spawn point and starts Bullet.Move toward
            // the matching mSpawnDir point with mPointCenter; only the last two numbers differ per
            // type, and types 4 and 5 take the fourth from GamePref.mTestExistenceTime.
            switch (GamePref.sInstance.mSBDUSTypeIndex)
            {
                case 0:
                    bullet.transform.position = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[GamePref.sInstance.mBulletSpawnIndex].transform.position, 3, 1);
                    break;
                case 1:
                    bullet.transform.position = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[GamePref.sInstance.mBulletSpawnIndex].transform.position, 0.8f, 2);
                    break;

                case 2:
                    bullet.transform.position = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[GamePref.sInstance.mBulletSpawnIndex].transform.position, 1, 2);
                    break;

                case 3:
                    bullet.transform.position = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[GamePref.sInstance.mBulletSpawnIndex].transform.position, 0.6f, 2);
                    break;

                case 4:
                    bullet.transform.position = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[GamePref.sInstance.mBulletSpawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[GamePref.sInstance.mBulletSpawnIndex].transform.position, GamePref.sInstance.mTestExistenceTime, 2);
                    break;

                case 5:
                    // Range with int arguments excludes the upper bound, so the index is 0–9 and
                    // mBulletSpawnIndex is ignored for this type.
                    int spawnIndex = UnityEngine.Random.Range(0, 10);
                    bullet.transform.position = mSpawn[spawnIndex].transform.position;
                    bullet.transform.rotation = mSpawn[spawnIndex].transform.rotation;
                    bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSpawnDir[spawnIndex].transform.position, GamePref.sInstance.mTestExistenceTime, 2);
                    break;

                // Types 6 and 7 leave the bullet at its prefab pose with no Move call.
                case 6:
                    break;

                case 7:
                    break;


            }
          
            bullet.name = "SubWeaponBullet";

            for(int i = 0; i < aBulletCount; i++)
            {
                GameObject bulletController = Instantiate(mBulletController);
                bulletController.transform.parent = bullet.transform;
                // Starts at zero scale so the DOScale tween below grows it to its level size over
                // 0.3 s.
                bulletController.transform.localScale = new Vector3(0, 0, 0);
                bulletController.transform.localEulerAngles = new Vector3(0, 0, 0);
                bulletController.transform.localPosition = new Vector3(0, 0, 0);

                // Lane names: an odd count gives 0..n-1, an even count 1..n, e.g. 1 gives "0", 2
                // gives "1","2", 3 gives "0","1","2".
                if (aBulletCount % 2 == 0)
                {
                    bulletController.name = (i+1)+"";
                }
                else
                {
                    bulletController.name = (i)+"";
                }

                // Configures the controller's type, material and flame settings from the current
                // type index.
                SetBulletType(bulletController);

                // Each controller is registered with the Bullet as one lane.
                bullet.GetComponent<Bullet>().AddBullet(bulletController);


                // The max-level flag forces tier 4; otherwise the type's level is divided by 10,
                // so level 25 gives tier 2 and a target scale of 8.4. Tiers 4 and above share
                // 10.5, and types 6 and 7 match no case and stay at tier 0.
                int subWeaponLevel = 0;
                switch (GamePref.sInstance.mSBDUSTypeIndex)
                {
                    case 0:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel0 / 10; //0-99 → 0-9
                        }
                        break;
                    case 1:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel1 / 10; //0-99 → 0-9
                        }
                        break;
                    case 2:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel2 / 10; //0-99 → 0-9
                        }
                        break;
                    case 3:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel3 / 10; //0-99 → 0-9
                        }
                        break;
                    case 4:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel4 / 10; //0-99 → 0-9
                        }
                        break;
                    case 5:
                        if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                        {
                            subWeaponLevel = 4;
                        }
                        else
                        {
                            subWeaponLevel = GamePref.sInstance.mSBSUSLevel5 / 10; //0-99 → 0-9
                        }
                        break;

                }

                // Sizes are 7 times 1.0, 1.1, 1.2, 1.3 and 1.5, the same ratios CreateFunnelBullet
                // applies to the funnel parent.
                switch (subWeaponLevel) {
                    case 0:
                        bulletController.transform.DOScale(new Vector3(7, 7, 7), 0.3f);
                        break;
                    case 1:
                        bulletController.transform.DOScale(new Vector3(7.7f, 7.7f, 7.7f), 0.3f);
                        break;
                    case 2:
                        bulletController.transform.DOScale(new Vector3(8.4f, 8.4f, 8.4f), 0.3f);
                        break;
                    case 3:
                        bulletController.transform.DOScale(new Vector3(9.1f, 9.1f, 9.1f), 0.3f);
                        break;
                    default:
                        bulletController.transform.DOScale(new Vector3(10.5f, 10.5f, 10.5f), 0.3f);
                        break;
                }
               
            }
        }
    }
    /// <summary>
    /// Types 0 and 5 set type and flame index but no material; types 1–4 set all three, with
    /// material indexes 0–3; types 6 and 7 set nothing.
    /// </summary>
    void SetBulletType(GameObject go)
    {
        switch (GamePref.sInstance.mSBDUSTypeIndex)
        {
            case 0:
                go.GetComponent<BulletController>().SetBulletType(BulletType.Rebound);
                go.GetComponent<BulletController>().SetFlameBullet(4);
                break;
            case 1:
                go.GetComponent<BulletController>().SetBulletType(BulletType.Flame);
                go.GetComponent<BulletController>().SetSubWeaponMaterial(0);
                go.GetComponent<BulletController>().SetFlameBullet(0);
                break;
            case 2:
                go.GetComponent<BulletController>().SetBulletType(BulletType.WaterCannon);
                go.GetComponent<BulletController>().SetSubWeaponMaterial(1);
                go.GetComponent<BulletController>().SetFlameBullet(5);
                break;
            case 3:
                go.GetComponent<BulletController>().SetBulletType(BulletType.ChargedBolt);
                go.GetComponent<BulletController>().SetSubWeaponMaterial(2);
                go.GetComponent<BulletController>().SetFlameBullet(3);
                break;
            case 4:
                go.GetComponent<BulletController>().SetBulletType(BulletType.Frozen);
                go.GetComponent<BulletController>().SetSubWeaponMaterial(3);
                go.GetComponent<BulletController>().SetFlameBullet(1);
                break;
            case 5:
                go.GetComponent<BulletController>().SetBulletType(BulletType.FlyingCutter);
                go.GetComponent<BulletController>().SetFlameBullet(2);
                break;
            case 6:
                break;
            case 7:
                break;
        }
    }

    /// <summary>
    /// Spawns a funnel bullet at this object's pose, nests it under a fresh FunnelBulletParent,
    /// scales that parent by level, registers it in GamePref's shared list with a wrapping index
    /// and starts its rotation.
    /// </summary>
    void CreateFunnelBullet()
    {
        GameObject bullet = Instantiate(mFunnelBullet);
        bullet.transform.parent = mSubWeaponBulletParent.transform;
        bullet.transform.localScale = new Vector3(28,28,28);
        bullet.transform.position = this.transform.position;
        bullet.transform.rotation = this.transform.rotation;

        bullet.name = "FunnelBullet";


        // Assigning transform.parent keeps world pose, so moving the bullet under this new parent
        // leaves it in place; the parent scale set afterwards then scales the bullet with it.
        GameObject funnelBulletParent = Instantiate(mFunnelBulletParent);
        funnelBulletParent.transform.parent = mSubWeaponBulletParent.transform;
        funnelBulletParent.transform.localScale = new Vector3(1,1,1);
        funnelBulletParent.transform.position = this.transform.position;

        bullet.transform.parent = funnelBulletParent.transform;

        funnelBulletParent.name = "FunnelBulletParent";

        // The max-level flag is not read here: level 0–9 gives 1, 10–19 gives 1.1, 20–29 gives
        // 1.2, 30–39 gives 1.3 and 40 or more gives 1.5.
        switch (GamePref.sInstance.mSBSUSLevel6 / 10) { //0-99 →0-9
            case 0:
                funnelBulletParent.transform.localScale = new Vector3(1, 1, 1);
                break;
            case 1:
                funnelBulletParent.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                break;
            case 2:
                funnelBulletParent.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                break;
            case 3:
                funnelBulletParent.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                break;
            default:
                funnelBulletParent.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                break;
        }


        // Starting from 0, the index counts 1, 2 … 100 and the next increment wraps it to 0, so
        // SetIndex receives values 0–100. This method only appends to the list.
        GamePref.sInstance.mFunnelBulletParentList.Add(funnelBulletParent);
        GamePref.sInstance.mFunnelBulletParentIndex++;
        if(GamePref.sInstance.mFunnelBulletParentIndex > 100)
        {
            GamePref.sInstance.mFunnelBulletParentIndex = 0;
        }

        funnelBulletParent.GetComponent<FunnelBulletParentController>().SetIndex(GamePref.sInstance.mFunnelBulletParentIndex);



        // Rotation always aims at the first direction point, whatever spawn index is current.
        funnelBulletParent.GetComponent<FunnelBulletParentController>().SetRotate(true, mPointCenter, mSpawnDir[0].transform.position, 0.2f);
    }

    void ShowChargedBolt()
    {
        // The bool and the field flip together, so each call toggles the animation state back and
        // forth.
        mChargedBoltGameObject.GetComponent<Animator>().SetBool("IsChargedBolt", !mIsChargedBolt);
        mIsChargedBolt = !mIsChargedBolt;
    }

    //子Weaponの発射間隔時間変更
    int ChangeCreateBulletTime(int aTypeIndex)
    {
        // Returns the interval in FixedUpdate steps: seconds divided by 0.02, Unity's default
        // fixed timestep, then truncated. Most types start at 6 s and drop 0.1 s per level, so
        // level 1 gives 300 steps and level 31 about 150, equal to the max-level value. Level 0
        // gives about 305, and an unknown type returns 0.
        int subWeaponSpeed = 0;
        switch (aTypeIndex)
        {
            case 0:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    // Reaches 0 at level 61; above that the result is negative. With 0 or less,
                    // the counter passes the interval after each reset, so FixedUpdate fires on
                    // every counted step.
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel0 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 1:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 25;
                }
                else
                {
                    // Type 1 starts at 5 s and drops 0.1375 s per level: level 1 gives 250 steps,
                    // level 37 about 2, level 38 about −4. Max level gives 25.
                    subWeaponSpeed = (int)(((5f - (GamePref.sInstance.mSBSUSLevel1 - 1f) * 0.1375f)) / 0.02f);
                }
                break;
            case 2:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel2 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 3:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel3 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 4:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel4 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 5:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel5 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 6:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel6 - 1f) * 0.1f)) / 0.02f);
                }
                break;
            case 7:
                if (GamePref.sInstance.mIsMaxLevelSubWeapon)
                {
                    subWeaponSpeed = 150;
                }
                else
                {
                    subWeaponSpeed = (int)(((6f - (GamePref.sInstance.mSBSUSLevel7 - 1f) * 0.1f)) / 0.02f);
                }
                break;
        }

        return subWeaponSpeed;
    }
}
