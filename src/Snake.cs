/*
 * Drives the player snake: every physics step it may fire a bullet volley on a timer, rotates the
 * snake parent around mPointCenter, and while passing through a door hides body segments one at a
 * time before pushing the next scene. Trigger contacts are dispatched by tag or name: candies grow
 * the body, bombs cut it, props start effects that a named delayed call ends about five seconds
 * later, and obstacles end the run through GameOverShow. Most shared state lives in
 * GamePref.sInstance, above all mSnakeBodyCount, mGameState and the prop flags. DD.DDEvent
 * messages registered in Awake rescale mRotateSpeed. Start must run before FixedUpdate's firing
 * and orbiting values are meaningful.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using DG.Tweening;
using DD;

/// <summary>
/// mSnakeBody is treated as an ordered chain: the first GamePref.sInstance.mSnakeBodyCount entries
/// from index 0 are the segments in use, and growing or cutting always works at the end of that
/// range.
/// </summary>
public class Snake : MonoBehaviour
{

    [SerializeField]
    private GameObject mSnakeParent;

    [SerializeField]
    private GameObject mPointCenter;

    [SerializeField]
    private GameObject mSnakeDir;

    /// <summary>
    /// Rotation step used by FixedUpdate, in degrees per 1/60 s before the speed coefficient is
    /// applied. Events and the accelerate prop overwrite it at run time.
    /// </summary>
    [SerializeField]
    public float mRotateSpeed = 2;

    /// <summary>
    /// Base rotation speed, copied from mRotateSpeed in Start before any scaling. Every reset and
    /// the accelerate prop start from this value, not from the current speed.
    /// </summary>
    private float mTmpRotateSpeed;

    private GameAI mGameAI;

    [SerializeField]
    private GameController mController;

    [SerializeField]
    private GameObject[] mSnakeBody;

    /// <summary>
    /// Reference points along the body. Init measures the gaps between consecutive points into
    /// mSnakeDis.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeDistance;

    /// <summary>
    /// One distance per entry of mSnakeDistance. Entry 0 is the gap from this object's parent to
    /// the first point, and each later entry is the gap to the previous point.
    /// </summary>
    private List<float> mSnakeDis = new List<float>();

    [SerializeField]
    private GameObject mSuccseeedEffect;

    [SerializeField]
    private GameObject mMagnetEffect;

    [SerializeField]
    private GameObject mPassThrounghdoor;

    [SerializeField]
    private GameObject mPassThrounghdoorPosition;

    [SerializeField]
    private GameObject mPassThrounghdoorParent;

    [SerializeField]
    private GameObject mFailedEffect;

    [SerializeField]
    private GameObject mSnakeSize;

    [SerializeField]
    private GameObject[] mSnakeBodyEffect;

    /// <summary>
    /// The live magnet effect instance. A non-null value is how the door branch and
    /// DestroyMagnetEffectGameObject tell that a magnet is active.
    /// </summary>
    private GameObject mMagnetEffectGameObject;

    /// <summary>
    /// Set by the door branch of OnTriggerEnter. While it is true, FixedUpdate hides one body
    /// segment every mMaxTime seconds.
    /// </summary>
    private bool mIsStartTimer;

    private float mTimer;

    /// <summary>
    /// Index of the next segment the door sequence will hide. Start resets it to 0.
    /// </summary>
    private int mSnakeBodyNumber;

    /// <summary>
    /// The door object that was touched. It is destroyed only after the last segment has been
    /// hidden.
    /// </summary>
    private GameObject mDoor;

    /// <summary>
    /// Seconds between segment hides during a door pass. Start chooses it from the controller's
    /// object name.
    /// </summary>
    private float mMaxTime;

    /// <summary>
    /// Names of the delayed calls in the current grow wave. Bomb, door and the wave's own last
    /// callback kill all of them through DelayKill and then clear the list.
    /// </summary>
    private List<string> mTimerName = new List<string>();

    [SerializeField]
    private GameObject mCamera;

    [SerializeField]
    private GameObject mMuzzle;

    [SerializeField]
    private GameObject mBullet;

    /// <summary>
    /// Seconds between volleys, before division by mMoveSpeedCoefficient. Start replaces this
    /// default with GetCreateBulletTime.
    /// </summary>
    private float mCreateBulletTime = 10;

    private float mCreateBulletTimer;

    [SerializeField]
    private GameObject mBulletController;

    /// <summary>
    /// False while a bomb's pulse-and-cut sequence is running. It goes back to true at the end of
    /// DestroyBomb, or at once when the body is too short for the sequence.
    /// </summary>
    private bool mIsEndBomb = true;

    private float mShowObstacleTimer;

    [SerializeField]
    private GameObject mSupport;

    /// <summary>
    /// Interval captured in Start. StrengthenFiringRate uses it as the baseline for both turning
    /// the effect on and restoring it.
    /// </summary>
    private float mTempCreateBulletTime;

    /// <summary>
    /// Number of bullet children in each volley. CreatBullet receives it as aBulletCount.
    /// </summary>
    private int mSnakeBulletCount = 1;

    /// <summary>
    /// Baseline bullet count captured in Start. StrengthenFiringRate adds to it and later restores
    /// it.
    /// </summary>
    private float mTempSnakeBulletCount;

    /// <summary>
    /// Point that defines the orbit axis together with mPointCenter. While it is null, FixedUpdate
    /// does not rotate the snake.
    /// </summary>
    private GameObject mRotateAroundDir;

    [SerializeField]
    private GameObject mBulletDir;


    /// <summary>
    /// Registers five listeners with this component as owner. Each handler either rescales
    /// mRotateSpeed or reloads the test firing values.
    /// </summary>
    void Awake()
    {
        DD.DDEvent.AddListener(this, GameEventType.ShowTestText_修改测试数据, ShowTestText);
        DD.DDEvent.AddListener(this, GameEventType.SnakeAddSpeed_蛇增加速度, SnakeAddSpeed);
        DD.DDEvent.AddListener(this, GameEventType.SnakeCutSpeed_蛇减少速度, SnakeCutSpeed);
        DD.DDEvent.AddListener(this, GameEventType.SnakeFollowSpeed_跟随速度变化, SnakeFollowSpeed);
        DD.DDEvent.AddListener(this, GameEventType.SnakeInitSpeed_蛇开始的速度, SnakeInitSpeed);
    }

    // Use this for initialization
    void Start()
    {
        // Looks the object up by its hierarchy path. If the object or its GameAI component is
        // missing, this line fails and the rest of Start does not run.
        mGameAI = GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>();
        mIsEndBomb = true;
        // Init runs first so that mSnakeDis is filled before anything asks for it through
        // GetSnakeDis.
        Init();
        // Resets the shared body count to 2 and shows the first two segments.
        FirstShowSnakeBody();

        mTimerName.Clear();
        // Any controller name other than the three listed leaves mMaxTime at 0. The door sequence
        // then hides a segment on every physics step.
        switch (mController.gameObject.name)
        {
            case "GameType1":
                mMaxTime = 0.14f;
                break;
            case "GameType2":
                mMaxTime = 0.12f;
                break;
            case "GameType3":
                mMaxTime = 0.13f;
                break;
        }
        mSnakeBodyNumber = 0;
        // Captures the base speed before ShowTestText scales mRotateSpeed. All later resets depend
        // on this order.
        mTmpRotateSpeed = mRotateSpeed;

        // ShowTestText also sets the bullet count and interval, but the next lines overwrite both.
        // Only its rotation-speed scaling and its timer reset take effect here.
        ShowTestText(null);

        mCreateBulletTime = this.GetCreateBulletTime();
        mTempCreateBulletTime = mCreateBulletTime;
        // Integer division gives one extra bullet per ten levels. For example, level 25 gives
        // 25/10+1 = 3. Unlike GetCreateBulletTime, this count has no cap of 10.
        mSnakeBulletCount = GamePref.sInstance.mBSUSLevel / 10 + 1;
        mTempSnakeBulletCount = mSnakeBulletCount;

        // Sets the bullet spawn index. Type 0 gives 0, types 1 to 4 give a random 1 to 4, and type
        // 5 gives a random 0 to 9, because the upper bound of the integer Random.Range is
        // exclusive. Any other type leaves the stored value as it was, and -1 gives -1.
        if (GamePref.sInstance.mSBDUSTypeIndex != -1)
        {
            switch (GamePref.sInstance.mSBDUSTypeIndex)
            {
                case 0:
                    GamePref.sInstance.mBulletSpawnIndex = 0;
                    break;
                case 1:
                    GamePref.sInstance.mBulletSpawnIndex = Random.Range(1, 5);
                    break;
                case 2:
                    GamePref.sInstance.mBulletSpawnIndex = Random.Range(1, 5);
                    break;
                case 3:
                    GamePref.sInstance.mBulletSpawnIndex = Random.Range(1, 5);
                    break;
                case 4:
                    GamePref.sInstance.mBulletSpawnIndex = Random.Range(1, 5);
                    break;
                case 5:
                    GamePref.sInstance.mBulletSpawnIndex = Random.Range(0, 10);
                    break;
            }
        }
        else
        {
            GamePref.sInstance.mBulletSpawnIndex = -1;
        }
    }

    void FixedUpdate()
    {
        // Firing only happens outside the listed states, so it runs during play and also during
        // Throughing.
        if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver
                && GamePref.sInstance.mGameState != GamePref.GameState.SuccseeedAnimation
                && GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed
                && GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed
                && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame
                && GamePref.sInstance.mGameState != GamePref.GameState.MainMenu
                && GamePref.sInstance.mGameState != GamePref.GameState.PlayThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.StartThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.EndThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.Skining
            )
        {
            mCreateBulletTimer += Time.fixedDeltaTime;
            // A higher speed coefficient shortens the wait. For example, an interval of 0.5 with
            // coefficient 2 fires once the timer passes 0.25 s.
            if (mCreateBulletTimer > (mCreateBulletTime / GamePref.sInstance.mMoveSpeedCoefficient))
            {
                GamePool.SpawnPlayAudio_发射子弹的声音(this);
                GameObject muzzleObj = null;
                // The flash is chosen in priority order: gold prop, then strengthened fire, then
                // the skin. mSkinIndex must be between 1 and 14 here, because no other case
                // assigns muzzleObj before it is used below.
                if (GamePref.sInstance.mIsTurnToGoldProp)
                {
                    muzzleObj = GamePool.Spawn点石成金的子弹的发射特效_IceMuzzleflashGolden(this).gameObject;
                }
                else if (GamePref.sInstance.mIsStrengthenFire)
                {
                    muzzleObj = GamePool.Spawn加强火力的子弹的发射特效_IceMuzzleflashViolet(this).gameObject;
                }
                else
                {
                    switch (GamePref.sInstance.mSkinIndex)
                    {
                        case 1:
                            muzzleObj = GamePool.Spawn蛇皮肤1发射子弹的特效_MuzzleFlashBulletBlue(this).gameObject;
                            break;
                        case 2:
                            muzzleObj = GamePool.Spawn蛇皮肤2发射子弹的特效_MuzzleFlashBulletGreen(this).gameObject;
                            break;
                        case 3:
                            muzzleObj = GamePool.Spawn蛇皮肤3发射子弹的特效_MuzzleFlashBulletPink(this).gameObject;
                            break;
                        case 4:
                            muzzleObj = GamePool.Spawn蛇皮肤4发射子弹的特效_MuzzleFlashBulletPurple(this).gameObject;
                            break;
                        case 5:
                            muzzleObj = GamePool.Spawn蛇皮肤5发射子弹的特效_MuzzleFlashBulletRed(this).gameObject;
                            break;
                        case 6:
                            muzzleObj = GamePool.Spawn蛇皮肤6发射子弹的特效_MuzzleFlashBulletYellow(this).gameObject;
                            break;
                        case 7:
                            muzzleObj = GamePool.Spawn蛇皮肤7发射子弹的特效_MuzzleFlashLaserBlue(this).gameObject;
                            break;
                        case 8:
                            muzzleObj = GamePool.Spawn蛇皮肤8发射子弹的特效_MuzzleFlashLaserGreen(this).gameObject;
                            break;
                        case 9:
                            muzzleObj = GamePool.Spawn蛇皮肤9发射子弹的特效_MuzzleFlashLaserPink(this).gameObject;
                            break;
                        case 10:
                            muzzleObj = GamePool.Spawn蛇皮肤10发射子弹的特效_MuzzleFlashLaserPurple(this).gameObject;
                            break;
                        case 11:
                            muzzleObj = GamePool.Spawn蛇皮肤11发射子弹的特效_MuzzleFlashLaserRed(this).gameObject;
                            break;
                        case 12:
                            muzzleObj = GamePool.Spawn蛇皮肤12发射子弹的特效_MuzzleFlashLaserYellow(this).gameObject;
                            break;
                        case 13:
                            muzzleObj = GamePool.Spawn蛇皮肤13发射子弹的特效_MuzzleFlashBulletCyan(this).gameObject;
                            break;
                        case 14:
                            muzzleObj = GamePool.Spawn蛇皮肤14发射子弹的特效_MuzzleFlashLaserCyan(this).gameObject;
                            break;
                    }
                }
                // Parents the spawned flash to the muzzle and sets a fixed local pose, so the
                // flash follows the muzzle as the snake orbits.
                muzzleObj.transform.parent = mMuzzle.transform;
                muzzleObj.transform.localPosition = new Vector3(0, 0, -0.3f);
                muzzleObj.transform.localEulerAngles = new Vector3(16.85f, 0, 0);
                muzzleObj.transform.localScale = new Vector3(2.857f, 2.857f, 2.857f);
                CreatBullet(mSnakeBulletCount);
                // The timer resets to 0 rather than having the threshold subtracted, so any time
                // left over past the threshold is dropped.
                mCreateBulletTimer = 0;
            }
        }

        // Orbiting needs mIsRotate and an axis point. Unlike the firing check, StartSuccseeed is
        // not excluded, so the snake keeps orbiting in that state, and it also orbits during
        // Throughing.
        if (GamePref.sInstance.mIsRotate && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame
                && GamePref.sInstance.mGameState != GamePref.GameState.GameOver
                && GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed
                && GamePref.sInstance.mGameState != GamePref.GameState.MainMenu
                && GamePref.sInstance.mGameState != GamePref.GameState.PlayThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.StartThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.EndThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.Skining
                && GamePref.sInstance.mGameState != GamePref.GameState.SuccseeedAnimation
                && mRotateAroundDir != null)

        {

            // The axis runs from the center to mRotateAroundDir. Inside FixedUpdate,
            // Time.deltaTime returns the fixed step, so with a 0.02 s step, speed 2 and
            // coefficient 1, each step turns 2*1*0.02*60 = 2.4 degrees.
            mSnakeParent.transform.RotateAround(mPointCenter.transform.position, mRotateAroundDir.transform.position - mPointCenter.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);

        }

        if (mIsStartTimer == true)
        {
            mTimer += Time.deltaTime;
            if (mTimer > mMaxTime)
            {
                // Zeroes the scale of every segment before the current index again, and then the
                // current segment is zeroed and loses its collider.
                NarrowSnakeBody(mSnakeBodyNumber);
                mSnakeBody[mSnakeBodyNumber].transform.localScale = new Vector3(0, 0, 0);
                mSnakeBody[mSnakeBodyNumber].GetComponent<SphereCollider>().enabled = false;
                mSnakeBodyNumber++;
                // After the seventh hide the interval shortens once. For example, GameType1 goes
                // from 0.14 to 0.12 s.
                if (mSnakeBodyNumber == 7)
                {
                    mMaxTime -= 0.02f;
                }
                mTimer = 0;
                // Once every counted segment is hidden, the pass stops orbiting, pushes
                // ThroughScene and destroys the stored door.
                if (mSnakeBodyNumber >= GamePref.sInstance.mSnakeBodyCount)
                {
                    mIsStartTimer = false;
                    GamePref.sInstance.mIsRotate = false;
                    mController.DestoryGroundBackEffect();
                    DD.DDLoadLevel.PushScene("ThroughScene");
                    Destroy(mDoor);
                }
            }
        }

    }

    /// <summary>
    /// Sets the scale of segments 0 to aNumber-1 to zero. An argument of 0 or less zeroes only
    /// segment 0.
    /// </summary>
    private void NarrowSnakeBody(int aNumber)
    {
        if (aNumber > 0)
        {
            for (int i = 0; i < aNumber; i++)
            {
                mSnakeBody[i].transform.localScale = new Vector3(0, 0, 0);
            }
        }
        else
        {
            mSnakeBody[0].transform.localScale = new Vector3(0, 0, 0);
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        // The state is checked only on entry. A branch that pauses the game, such as the first
        // candy's plot scene, lets the rest of this call run.
        if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame)
        {
            // Tags are tested with separate ifs, so a collider that matches several checks, for
            // example by both tag and the "ObstacleEffect" name, runs each matching branch in
            // turn.
            if (collider.gameObject.tag == "Candy")
            {
                GamePool.SpawnPlayAudio_吃到糖果的声音(this);

                // Only the first candy ever eaten saves the current state, pauses and pushes the
                // plot scene with index 2. The flag keeps this from happening again.
                if (GamePref.sInstance.mIsShowPlotScene3 == false)
                {
                    GamePref.sInstance.mIsShowPlotScene3 = true;
                    GamePref.sInstance.mPoltIndex = 2;
                    GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                    GamePref.sInstance.mGameState = GamePref.GameState.PauseGame;
                    DD.DDLoadLevel.PushScene("PlotScene");

                }

                mController.DeleteOccupyPosition(collider.gameObject);

                // The candy is eaten at once when no magnet is active, or when this candy's
                // trigger is not enlarged. Otherwise the else branch pulls it toward the snake
                // first.
                if (GamePref.sInstance.mIsHaveMagnetic == false || (GamePref.sInstance.mIsHaveMagnetic == true && collider.GetComponent<CandyController>().GetIsEnlargeTrigger() == false))
                {
                    // Switches the snake material on for 0.2 s as a hit flash.
                    GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(true);
                    this.DelayCall(0.2f, () =>
                    {
                        GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(false);
                    });

                    GamePref.sInstance.mCandyNumber++;
                    ShowDoubleHitImage();

                    // The candy is marked as destroyed and removed from the shared spawn list
                    // before Destroy runs, so other code that checks the flag or the list no
                    // longer counts it.
                    collider.gameObject.GetComponent<CandyController>().SetIsDestroy(true);

                    if (GamePref.sInstance.mCreateSnakeGameObjects.Contains(collider.gameObject))
                    {
                        GamePref.sInstance.mCreateSnakeGameObjects.Remove(collider.gameObject);
                    }
                    ;
                    GameObject.Destroy(collider.gameObject);

                    // While a bomb's shrink sequence runs, mIsEndBomb is false. Candies then do
                    // not grow the snake at once: they are counted in mBombAddCandyCount, and
                    // DestroyBomb grows the snake by that amount afterwards.
                    if (mIsEndBomb == true)
                    {
                        // Grows by one segment and pulses the whole body. The tweens use id 200 so
                        // that the door branch can stop them with DOTween.Kill(200).
                        AddSnakeBody();
                        mSnakeSize.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f).OnComplete(() =>
                        {
                            mSnakeSize.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetId(200);
                        }).SetId(200);

                        // The count is read once, so the wave covers the segments that existed
                        // when it started. Segment i pulses at (i+1)*0.1 s; with 4 segments that
                        // is 0.1, 0.2, 0.3 and 0.4 s.
                        int tempSnakeCount = GamePref.sInstance.mSnakeBodyCount;
                        for (int i = 0; i < tempSnakeCount; i++)
                        {
                            mTimerName.Add("TimerName" + i);
                            // The loop index is passed to the callback as myi. A lambda that
                            // captured i from a for loop would see its final value in every
                            // callback.
                            this.DelayCall("TimerName" + i, (i + 1) * 0.1f, myi =>
                            {
                                if (mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().mIsShowSnake == true)
                                {
                                    mSnakeBody[myi].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f).SetId(200);
                                    mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().BackAnimation();
                                }

                                // The last callback of the wave kills every named timer still
                                // listed and clears the list, so a new wave starts with no stale
                                // names.
                                if (myi == tempSnakeCount - 1)
                                {
                                    if (mTimerName.Count > 0)
                                    {
                                        for (int j = 0; j < mTimerName.Count; j++)
                                        {
                                            this.DelayKill(mTimerName[j]);
                                        }
                                    }
                                    mTimerName.Clear();
                                }
                            }, i);
                        }
                    }
                    else
                    {
                        // During a bomb sequence the candy is still counted as eaten, but its
                        // growth is deferred to DestroyBomb.
                        GamePref.sInstance.mBombAddCandyCount++;
                    }

                    // Checked after every directly eaten candy, because CheckIsCreateFood only
                    // acts when the eaten count lands exactly on its threshold.
                    CheckIsCreateFood();
                }
                else
                {
                    // Shrinks the candy's enlarged trigger first, so that it does not keep
                    // triggering while it flies in.
                    if (collider.GetComponent<CandyController>().GetIsEnlargeTrigger() == true)
                    {
                        collider.GetComponent<CandyController>().NarrowTrigger(null);
                    }
                    // Pulls the candy onto the snake over 0.2 s. The candy can be destroyed during
                    // the tween, and the null check on the Unity object skips the eat in that
                    // case.
                    collider.transform.DOMove(this.gameObject.transform.position, 0.2f).OnComplete(() =>
                               {
                                   if (collider != null)
                                   {
                                       GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(true);

                                       GamePool.SpawnPlayAudio_磁铁的声音(this);
                                       this.DelayCall(0.2f, () =>
                                       {
                                           GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(false);
                                       });

                                       GamePref.sInstance.mCandyNumber++;
                                       ShowDoubleHitImage();

                                       collider.gameObject.GetComponent<CandyController>().SetIsDestroy(true);

                                       if (GamePref.sInstance.mCreateSnakeGameObjects.Contains(collider.gameObject))
                                       {
                                           GamePref.sInstance.mCreateSnakeGameObjects.Remove(collider.gameObject);
                                       }
                                       ;

                                       GameObject.Destroy(collider.gameObject);

                                       if (mIsEndBomb == true)
                                       {
                                           AddSnakeBody();
                                           mSnakeSize.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f).OnComplete(() =>
                                           {
                                               mSnakeSize.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetId(200);
                                           }).SetId(200);

                                           int tempSnakeCount = GamePref.sInstance.mSnakeBodyCount;
                                           for (int i = 0; i < tempSnakeCount; i++)
                                           {
                                               mTimerName.Add("TimerName" + i);
                                               // The magnet path schedules segment i at i*0.1 s, so
                                               // the first segment pulses at once, one step earlier
                                               // than in the direct path.
                                               this.DelayCall("TimerName" + i, i * 0.1f, myi =>
                                               {
                                                   if (mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().mIsShowSnake == true)
                                                   {
                                                       mSnakeBody[myi].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f).SetId(200);
                                                       mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().BackAnimation();
                                                   }

                                                   if (myi == tempSnakeCount - 1)
                                                   {
                                                       if (mTimerName.Count > 0)
                                                       {
                                                           for (int j = 0; j < mTimerName.Count; j++)
                                                           {
                                                               this.DelayKill(mTimerName[j]);
                                                           }
                                                       }
                                                       mTimerName.Clear();
                                                   }
                                               }, i);
                                           }
                                       }
                                       else
                                       {
                                           GamePref.sInstance.mBombAddCandyCount++;
                                       }

                                       CheckIsCreateFood();
                                   }
                               });
                }
            }

            // The coin's components are marked destroyed and given coin type ETGCoin before the
            // object is destroyed.
            if (collider.gameObject.tag == "Coin")
            {
                GamePool.SpawnPlayAudio_吃到金币的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);

                collider.gameObject.GetComponent<ShowCoinController>().SetIsDestroy(true);
                collider.gameObject.GetComponent<CoinTypeController>().SetIsDestroy(true);
                collider.gameObject.GetComponent<CoinTypeController>().SetCoinType(CoinType.ETGCoin);

                GameObject.Destroy(collider.gameObject);
            }

            if (collider.gameObject.tag == "Rocket")
            {
                GamePool.SpawnPlayAudio_导弹飞的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                // Launches the first idle rocket from the pool. If all of them are active, nothing
                // is launched.
                this.CreateRocket();
            }

            if (collider.gameObject.tag == "Bomb")
            {
                // From here until DestroyBomb finishes, eaten candies only raise
                // mBombAddCandyCount. Any grow wave in progress is killed so its pulses do not mix
                // with the bomb's.
                mIsEndBomb = false;
                if (mTimerName.Count > 0)
                {
                    for (int i = 0; i < mTimerName.Count; i++)
                    {
                        this.DelayKill(mTimerName[i]);
                    }
                }
                mTimerName.Clear();

                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                mSnakeSize.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f).OnComplete(() =>
                {
                    mSnakeSize.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f);

                });
                // Each segment pulses at (i+1)*0.1 s. The callback whose index equals the count at
                // that moment schedules DestroyBomb 0.1 s later; with 5 segments, the pulses run
                // from 0.1 to 0.5 s and the cut happens at 0.6 s.
                int tempSnakeCount = GamePref.sInstance.mSnakeBodyCount;
                if (tempSnakeCount > 1)
                {
                    for (int i = 0; i < tempSnakeCount; i++)
                    {
                        this.DelayCall((i + 1) * 0.1f, myi =>
                        {
                            mSnakeBody[myi].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.1f);
                            mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().BackAnimation();
                            if (myi == GamePref.sInstance.mSnakeBodyCount - 1)
                            {
                                this.DelayCall(1f * 0.1f, () =>
                                {
                                    DestroyBomb();
                                });
                            }
                        }, i);
                    }
                }
                else
                {
                    // With one segment or none there is nothing to pulse or cut, so the bomb ends
                    // at once.
                    mIsEndBomb = true;
                }
            }

            if (collider.gameObject.tag == "Magnet")
            {
                mController.DeleteOccupyPosition(collider.gameObject);
                GamePref.sInstance.mIsHaveMagnetic = true;
                GameObject magnetEffect = null;
                // If a magnet icon is already showing, that icon is hidden and no second effect is
                // created. The existing effect stays, and only its timer below is restarted.
                if (DestroyProping("Magnet") == false)
                {
                    magnetEffect = Instantiate(mMagnetEffect);
                    magnetEffect.transform.parent = this.transform;
                    magnetEffect.transform.localPosition = new Vector3(0, 0, 0);
                    magnetEffect.transform.localScale = new Vector3(1, 1, 1);
                    mMagnetEffectGameObject = magnetEffect;

                    DD.DDEvent.SendEvent(GameEventType.EnlargeTrigger_放大触发器, null);
                }

                // Kills any pending "Magnet1" expiry, so that a second magnet extends the effect
                // instead of letting the first timer end it early.
                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "Magnet1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("Magnet1");
                // The effect ends after 5.5 s, while the icon below is shown for 5.6 s.
                this.DelayCall("Magnet1", 5.5f, () =>
                {
                    DestroyMagnetEffectGameObject();
                });
                GameObject.Destroy(collider.gameObject);
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("Magnet", 5.6f);
            }

            if (collider.gameObject.tag == "Obstacle")
            {

                // Without invincibility the contact ends the run, vibrating first if the setting
                // is on. With invincibility the obstacle takes three times the current obstacle HP
                // as damage.
                if (GamePref.sInstance.mInvincibleState == false)
                {
                    if (GamePref.sInstance.mIsEarthquakeDong) DD.DDVibrator.Vibrate毫秒(50);
                    GameOverShow();
                }
                else
                {
                    collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);
                }


            }

            if (collider.gameObject.tag == "PassThrounghProp")
            {
                GamePool.SpawnPlayAudio_吃到糖果的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);

                mController.ShowThrounghEffect();

                GameObject.Destroy(collider.gameObject);
            }

            // Entering a door switches to Throughing. The head collider is disabled and its scale
            // is set to zero, and every tween with id 200, which means the candy pulses, is
            // killed.
            if (collider.gameObject.tag == "door")
            {
                GamePool.SpawnPlayAudio_穿越的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                DD.DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动, null);
                GamePref.sInstance.mGameState = GamePref.GameState.Throughing;
                GetComponent<SphereCollider>().enabled = false;
                transform.localScale = new Vector3(0, 0, 0);
                DOTween.Kill(200);
                // ChangeSnakeBodyTag untags every segment, and then ShowSnakeBodyTrigger tags only
                // the counted ones. Reversing the order would leave every segment untagged.
                ChangeSnakeBodyTag();
                ShowSnakeBodyTrigger();

                for (int i = 0; i < mGameAI.GetRocket().Length; i++)
                {
                    mGameAI.GetRocket()[i].SetActive(false);
                    mGameAI.GetRocketWall()[i].SetActive(false);
                }
                mController.GetObstacleParent().SetActive(false);
                mController.GetCandyParent().SetActive(false);
                mController.GetPropParent().SetActive(false);
                // The controller stops rotating, while GamePref mIsRotate is set to true so that
                // FixedUpdate keeps orbiting the snake through the door.
                mController.SetIsRotate(false);
                GamePref.sInstance.mIsRotate = true;

                // A magnet active during the pass is cleared here: its flag is reset, the
                // trigger-shrink event is sent and the effect is destroyed.
                if (mMagnetEffectGameObject != null)
                {
                    GamePref.sInstance.mIsHaveMagnetic = false;
                    DD.DDEvent.SendEvent(GameEventType.NarrowTrigger_缩小触发器, null);
                    Destroy(mMagnetEffectGameObject);
                }
                // The door's collider is disabled so that the remaining segments passing through
                // do not start this branch again.
                collider.gameObject.GetComponent<SphereCollider>().enabled = false;
                mDoor = collider.gameObject;

                this.mGameAI.SetIsPlayAudio(false);
                this.mGameAI.enabled = false;
                // Animators on the counted segments are turned off, so animation does not override
                // the zero scales that FixedUpdate assigns.
                for (int i = 0; i < GamePref.sInstance.mSnakeBodyCount; i++)
                {
                    if (mSnakeBody[i].GetComponent<Animator>() != null)
                    {
                        mSnakeBody[i].GetComponent<Animator>().enabled = false;
                    }
                }

                if (mTimerName.Count > 0)
                {
                    for (int i = 0; i < mTimerName.Count; i++)
                    {
                        this.DelayKill(mTimerName[i]);
                    }
                }
                mTimerName.Clear();

                // Starts the segment-hiding sequence in FixedUpdate, which pushes ThroughScene
                // once all counted segments are hidden.
                mIsStartTimer = true;

                GameObject tDoor = mController.ShowThrounghdoor();
                tDoor.SetActive(true);


                collider.transform.rotation = this.transform.rotation;
                GameObject decorate = mController.ShowThrounghdoor1();

                // The snake camera is turned off and handed to GameAI for the pass.
                mCamera.SetActive(false);
                mGameAI.SetSnakeCamera(mCamera);
                decorate.SetActive(true);
                collider.gameObject.GetComponent<PassThrounghController>().GetTipeArrow().SetActive(false);
            }

            // Hitting an obstacle's effect child removes its parent from both shared obstacle
            // lists, hides the grandparent object, changes level through a freshly found GameAI
            // and then ends the run.
            if (collider.gameObject.name == "ObstacleEffect" && GamePref.sInstance.mInvincibleState == false)
            {
                GamePref.sInstance.mObstacleNumber++;
                if (GamePref.sInstance.mObstacleParent.Contains(collider.gameObject.transform.parent.gameObject))
                {
                    GamePref.sInstance.mObstacleParent.Remove(collider.gameObject.transform.parent.gameObject);
                }
                if (GamePref.sInstance.mShowObstacleParent.Contains(collider.gameObject.transform.parent.gameObject))
                {
                    GamePref.sInstance.mShowObstacleParent.Remove(collider.gameObject.transform.parent.gameObject);
                }

                collider.gameObject.transform.parent.parent.gameObject.SetActive(false);
                GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
                if (GamePref.sInstance.mIsEarthquakeDong) DD.DDVibrator.Vibrate毫秒(50);
                GameOverShow();
                DD.DDLog.Log(collider.gameObject.transform.parent.parent.gameObject.name);
            }

            if (collider.gameObject.tag == "WeakeningProp")
            {
                GamePool.SpawnPlayAudio_吃到好的Buff的声音(this);
                // Spawns the burst effect under the snake's parent with a fixed local pose, so its
                // placement does not depend on the head's current scale.
                GameObject magnetEffect = GamePool.Spawn蘑菇爆炸特效_WeakeningProp(this).gameObject;
                magnetEffect.transform.parent = this.transform.parent.transform;
                magnetEffect.transform.localPosition = new Vector3(0.02857996f, 1.818557f, 1.75243f);
                magnetEffect.transform.localEulerAngles = new Vector3(-153.918f, -178.882f, 0.1549988f);
                magnetEffect.transform.localScale = new Vector3(2.858f, 2.858f, 2.858f);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                // Hides any icon of the same prop type that is already showing, so that
                // ShowPropImage below shows a fresh one.
                DestroyProping("WeakeningProp");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("WeakeningProp", 5.1f);
                DD.DDEvent.SendEvent(GameEventType.WeakeningPropFun_弱化道具的功能, null);

                // Kills the previous expiry of this prop by name before adding a new one, so a
                // second pickup restarts the 5 s window. The same pattern repeats for every timed
                // prop below.
                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "WeakeningProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("WeakeningProp1");
                this.DelayCall("WeakeningProp1", 5f, () =>
                {
                    DD.DDEvent.SendEvent(GameEventType.NotWeakeningPropFun_没有弱化道具的功能, null);
                });
            }

            if (collider.gameObject.tag == "StrengthenFiringRate")
            {
                GamePool.SpawnPlayAudio_吃到好的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                DestroyProping("StrengthenFiringRate");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("StrengthenFiringRate", 5.1f);
                // Shortens the interval and adds two bullets until the named call restores both
                // baselines 5 s later.
                StrengthenFiringRate(true);

                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "StrengthenFiringRate1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("StrengthenFiringRate1");
                this.DelayCall("StrengthenFiringRate1", 5f, () =>
                {
                    StrengthenFiringRate(false);
                });
            }

            if (collider.gameObject.tag == "StrengthenFire")
            {
                GamePool.SpawnPlayAudio_吃到好的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                DestroyProping("StrengthenFire");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("StrengthenFire", 5.1f);
                // While this flag is set, FixedUpdate and CreatBullet use the violet flash and
                // bullet, unless the gold prop is also active.
                GamePref.sInstance.mIsStrengthenFire = true;

                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "StrengthenFire1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("StrengthenFire1");
                this.DelayCall("StrengthenFire1", 5f, () =>
                {
                    GamePref.sInstance.mIsStrengthenFire = false;
                });
            }

            if (collider.gameObject.tag == "ActivationProp")
            {
                GamePool.SpawnPlayAudio_吃到坏的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                DestroyProping("ActivationProp");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("ActivationProp", 5.1f);
                DD.DDEvent.SendEvent(GameEventType.ActivationProp_活化道具, null);

                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "ActivationProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("ActivationProp1");
                this.DelayCall("ActivationProp1", 5f, () =>
                {
                    // This prop expires with the same NotWeakeningPropFun event that the weakening
                    // prop sends.
                    DD.DDEvent.SendEvent(GameEventType.NotWeakeningPropFun_没有弱化道具的功能, null);
                });
            }

            if (collider.gameObject.tag == "JuhuaProp")
            {
                GamePool.SpawnPlayAudio_吃到坏的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                DestroyProping("JuhuaProp");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("JuhuaProp", 5.1f);
                DD.DDEvent.SendEvent(GameEventType.JuhuaProp_巨化病毒道具, null);
                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "JuhuaProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("JuhuaProp1");
                this.DelayCall("JuhuaProp1", 5f, () =>
                {
                    DD.DDEvent.SendEvent(GameEventType.NoJuhuaProp_没有巨化病毒道具, null);
                });
            }

            if (collider.gameObject.tag == "AccelerateProp")
            {
                GamePool.SpawnPlayAudio_吃到坏的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                DestroyProping("AccelerateProp");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("AccelerateProp", 5.1f);
                // Doubles the base speed, not the current one. The expiry sets mRotateSpeed back
                // to the base, which also discards any event scaling applied in the meantime.
                mRotateSpeed = mTmpRotateSpeed * 2f;
                DD.DDEvent.SendEvent(GameEventType.AccelerateProp_加速移动道具, null);
                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "AccelerateProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("AccelerateProp1");
                this.DelayCall("AccelerateProp1", 5f, () =>
                {
                    mRotateSpeed = mTmpRotateSpeed;
                    DD.DDEvent.SendEvent(GameEventType.NotAccelerateProp_不加速移动道具, null);
                });
            }

            if (collider.gameObject.tag == "TurnToGoldProp")
            {
                GamePool.SpawnPlayAudio_吃到好的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                GameObject.Destroy(collider.gameObject);
                // While this flag is set, the gold flash and bullet take priority over both
                // strengthened fire and the skin.
                GamePref.sInstance.mIsTurnToGoldProp = true;
                DestroyProping("TurnToGoldProp");
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("TurnToGoldProp", 5.1f);
                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "TurnToGoldProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("TurnToGoldProp1");
                this.DelayCall("TurnToGoldProp1", 5f, () =>
                {
                    GamePref.sInstance.mIsTurnToGoldProp = false;
                });
            }

            if (collider.gameObject.tag == "CallSupportProp")
            {
                GamePool.SpawnPlayAudio_吃到好的Buff的声音(this);
                mController.DeleteOccupyPosition(collider.gameObject);
                // A supporting snake is created only when no icon of this type is showing. It is
                // placed at the prop's position and rotation and set to orbit the same center.
                if (DestroyProping("CallSupportProp") == false)
                {
                    GameObject support = Instantiate(mSupport);
                    support.transform.parent = mPassThrounghdoorParent.transform;
                    support.transform.position = collider.gameObject.transform.position;
                    support.transform.rotation = collider.gameObject.transform.rotation;
                    support.transform.localScale = new Vector3(35, 35, 35);
                    support.GetComponentInChildren<SupportSnakeController>().SetPointCenter(mPointCenter);
                    support.GetComponentInChildren<SupportSnakeController>().SetIsRotate(true);
                }
                GameObject.Destroy(collider.gameObject);
                mGameAI.GetPropParent().GetComponent<PropController>().ShowPropImage("CallSupportProp", 5.1f);

                if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0)
                {
                    for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++)
                    {
                        if (GamePref.sInstance.mDelayName[i] == "CallSupportProp1")
                        {
                            this.DelayKill((GamePref.sInstance.mDelayName[i]));
                        }
                    }
                }
                GamePref.sInstance.mDelayName.Add("CallSupportProp1");
                this.DelayCall("CallSupportProp1", 5f, () =>
                {
                    // Expiry is an event. Each support snake is expected to remove itself when the
                    // event arrives.
                    DD.DDEvent.SendEvent(GameEventType.DestroySupportSnake_删除支援的蛇头, null);
                });
            }
        }
    }

    /// <summary>
    /// Works like the ObstacleEffect branch of OnTriggerEnter, but with no state check and no
    /// removal from mShowObstacleParent. Hiding the grandparent object stops the overlap after the
    /// first call.
    /// </summary>
    void OnTriggerStay(Collider collider)
    {
        if (collider.gameObject.name == "ObstacleEffect" && GamePref.sInstance.mInvincibleState == false)
        {
            GamePref.sInstance.mObstacleNumber++;
            if (GamePref.sInstance.mObstacleParent.Contains(collider.gameObject.transform.parent.gameObject))
            {
                GamePref.sInstance.mObstacleParent.Remove(collider.gameObject.transform.parent.gameObject);
            }

            collider.gameObject.transform.parent.parent.gameObject.SetActive(false);
            GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
            if (GamePref.sInstance.mIsEarthquakeDong) DD.DDVibrator.Vibrate毫秒(50);
            GameOverShow();
        }
    }

    /// <summary>
    /// Uses the first inactive rocket and the wall at the same index. GetRocket and GetRocketWall
    /// are read as parallel arrays. The rocket starts from the snake's pose, and its trail is
    /// cleared so that no streak runs back to its old position.
    /// </summary>
    private void CreateRocket()
    {
        for (int i = 0; i < this.mGameAI.GetRocket().Length; i++)
        {
            if (this.mGameAI.GetRocket()[i].activeInHierarchy == false)
            {
                GameObject rocket = this.mGameAI.GetRocket()[i];
                GameObject rocketWall = this.mGameAI.GetRocketWall()[i];

                rocket.SetActive(true);
                rocket.GetComponent<TrailRenderer>().Clear();
                rocketWall.SetActive(true);
                rocket.transform.position = this.mSnakeParent.transform.position;
                rocket.transform.rotation = this.mSnakeParent.transform.rotation;
                rocketWall.transform.position = this.mSnakeParent.transform.position;
                rocketWall.transform.rotation = this.mSnakeParent.transform.rotation;
                rocket.GetComponent<RocketController>().InitData(true, this.mRotateSpeed, mSnakeDir.transform.position, mPointCenter);
                break;
            }
        }
    }

    /// <summary>
    /// The death count and the failure effect happen on every call. The rest runs only when the
    /// game is not in a success state, which keeps a late hit from overriding a win.
    /// </summary>
    public void GameOverShow()
    {
        GamePref.sInstance.mDeathCount++;
        GameObject failedEffect = GamePool.Spawn碰撞到障碍失败的特效_FailedEffect(this).gameObject;
        failedEffect.transform.position = mFailedEffect.transform.position;
        failedEffect.transform.localScale = new Vector3(1, 1, 1);
        failedEffect.layer = 11;

        if (GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed
            && GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed)
        {
            GamePool.SpawnPlayAudio_失败的声音(this);

            GetComponent<SphereCollider>().enabled = false;

            GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
            GamePref.sInstance.mGameState = GamePref.GameState.GameOver;

            if (mGameAI != null)
            {
                mGameAI.SetGameSceneSettingBuutonEnabled(false);
            }

            DD.DDEvent.SendEvent(GameEventType.HideLine_隐藏激光, null);

            // Destroys every funnel bullet parent and then empties the shared list.
            if (GamePref.sInstance.mFunnelBulletParentList.Count > 0)
            {
                GameObject obj = null;
                for (int i = 0; i < GamePref.sInstance.mFunnelBulletParentList.Count; i++)
                {
                    obj = GamePref.sInstance.mFunnelBulletParentList[i];
                    GamePref.sInstance.mFunnelBulletParentList[i] = null;
                    Destroy(obj);
                }

                GamePref.sInstance.mFunnelBulletParentList.Clear();
            }

            GamePref.sInstance.mIsStartPlay = false;
            DD.DDEvent.SendEvent(GameEventType.ObstacleStopPlay_障碍停止播放, null);
            DD.DDEvent.SendEvent(GameEventType.ObstacleStopMove_障碍停止移动, null);
            DD.DDEvent.SendEvent(GameEventType.DeleteSelfDetonated_删除自爆过的障碍, null);
            GamePref.sInstance.mIsRotate = false;
            mController.SetIsRotate(false);
            GamePref.sInstance.mIsHaveMagnetic = false;
            DD.DDEvent.SendEvent(GameEventType.NarrowTrigger_缩小触发器, null);

            for (int i = 0; i < mGameAI.GetRocket().Length; i++)
            {
                mGameAI.GetRocket()[i].SetActive(false);
                mGameAI.GetRocketWall()[i].SetActive(false);
            }
            // Untags the body and starts the segment-removal effect before any scene push is
            // scheduled.
            ChangeSnakeBodyTag();
            SuccseeedSnakeEffect();

            // The count was raised at the top, so the first and second deaths go to
            // ResurrectionScene and the third and later deaths go to the failed flow.
            if (GamePref.sInstance.mDeathCount > 2)
            {
                if (GamePref.sInstance.mSnakeBodyCount > 2)
                {
                    // With more than two segments the push waits 0.1*(count+10) s. For count 6
                    // that is 1.6 s, longer than SuccseeedSnakeEffect's last step at (count-3)*0.1
                    // = 0.3 s.
                    this.DelayCall(0.1f * (GamePref.sInstance.mSnakeBodyCount + 10), () =>
                    {
                        // When MaxOpenedLevel is one of the listed levels, the failure shows
                        // PlotScene with index 6 instead of FailedScene.
                        if (GamePref.sInstance.MaxOpenedLevel == 5
                        || GamePref.sInstance.MaxOpenedLevel == 10
                        || GamePref.sInstance.MaxOpenedLevel == 20
                        || GamePref.sInstance.MaxOpenedLevel == 30
                        || GamePref.sInstance.MaxOpenedLevel == 35
                        || GamePref.sInstance.MaxOpenedLevel == 50
                        || GamePref.sInstance.MaxOpenedLevel == 70
                        || GamePref.sInstance.MaxOpenedLevel == 90
                        || GamePref.sInstance.MaxOpenedLevel == 115
                        || GamePref.sInstance.MaxOpenedLevel == 140
                        || GamePref.sInstance.MaxOpenedLevel == 165)
                        {
                            GamePref.sInstance.mPoltIndex = 6;
                            DD.DDLoadLevel.PushScene("PlotScene");
                        }
                        else
                        {
                            // Scans the loaded scenes and pushes FailedScene only if it is not
                            // loaded already, so repeated failures do not stack copies of it.
                            bool isExist = false;
                            for (int i = 0; i < SceneManager.sceneCount; i++)
                            {
                                if (SceneManager.GetSceneAt(i).name == "FailedScene")
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                            if (isExist == false)
                            {
                                DD.DDLoadLevel.PushScene("FailedScene");
                            }
                        }
                    });
                }
                else
                {
                    if (GamePref.sInstance.MaxOpenedLevel == 5
                        || GamePref.sInstance.MaxOpenedLevel == 10
                        || GamePref.sInstance.MaxOpenedLevel == 20
                        || GamePref.sInstance.MaxOpenedLevel == 30
                        || GamePref.sInstance.MaxOpenedLevel == 35
                        || GamePref.sInstance.MaxOpenedLevel == 50
                        || GamePref.sInstance.MaxOpenedLevel == 70
                        || GamePref.sInstance.MaxOpenedLevel == 90
                        || GamePref.sInstance.MaxOpenedLevel == 115
                        || GamePref.sInstance.MaxOpenedLevel == 140
                        || GamePref.sInstance.MaxOpenedLevel == 165)
                    {
                        GamePref.sInstance.mPoltIndex = 6;
                        DD.DDLoadLevel.PushScene("PlotScene");
                    }
                    else
                    {
                        bool isExist = false;
                        for (int i = 0; i < SceneManager.sceneCount; i++)
                        {
                            if (SceneManager.GetSceneAt(i).name == "FailedScene")
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (isExist == false)
                        {
                            DD.DDLoadLevel.PushScene("FailedScene");
                        }
                    }
                }
            }
            else
            {
                // The resurrection path uses the same delay rule and the same guard against
                // loading the scene twice.
                if (GamePref.sInstance.mSnakeBodyCount > 2)
                {
                    this.DelayCall(0.1f * (GamePref.sInstance.mSnakeBodyCount + 10), () =>
                    {
                        bool isExist = false;
                        for (int i = 0; i < SceneManager.sceneCount; i++)
                        {
                            if (SceneManager.GetSceneAt(i).name == "ResurrectionScene")
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (isExist == false)
                        {
                            DD.DDLoadLevel.PushScene("ResurrectionScene");
                        }
                    });
                }
                else
                {
                    bool isExist = false;
                    for (int i = 0; i < SceneManager.sceneCount; i++)
                    {
                        if (SceneManager.GetSceneAt(i).name == "ResurrectionScene")
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (isExist == false)
                    {
                        DD.DDLoadLevel.PushScene("ResurrectionScene");
                    }
                }
            }
        }
    }

    private void DestroySnakeBody()
    {
        int startCount = GamePref.sInstance.mSnakeBodyCount;
        GamePref.sInstance.mSnakeBodyCount -= DestroyCount(startCount);
        for (int i = startCount - 1; i >= GamePref.sInstance.mSnakeBodyCount; i--)
        {
            GameObject obj = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
            obj.transform.parent = mSnakeBody[i].transform.parent.transform;
            obj.transform.localScale = new Vector3(1, 1, 1);
            obj.transform.localPosition = mSnakeBody[i].transform.localPosition;
            obj.ddexSetLayer把父Layer赋给本对象及其子孙();
            mSnakeBody[i].GetComponent<SnakeBodyMoveController>().mIsShowSnake = false;
            mSnakeBody[i].SetActive(false);
        }
    }

    private int DestroyCount(int aCount)
    {
        int tSymbol = 0;
        int index = 0;
        while (true)
        {
            tSymbol += index;
            if (tSymbol > aCount)
            {
                return index - 1;
            }
            if (tSymbol == aCount)
            {
                return index;
            }
            index++;
        }
    }

    /// <summary>
    /// With more than six segments, 3 to 5 are cut, because the upper bound of the integer
    /// Random.Range is exclusive; for example 8 minus 4 leaves 4. Otherwise the body drops to 2, so
    /// 5 becomes 2 and removes segments 4, 3 and 2.
    /// </summary>
    public void DestroyBomb()
    {
        GamePool.SpawnPlayAudio_蛇被炸的声音(this);
        if (GamePref.sInstance.mSnakeBodyCount > 6)
        {
            int number = Random.Range(3, 6);
            int startCount = GamePref.sInstance.mSnakeBodyCount;
            GamePref.sInstance.mSnakeBodyCount -= number;
            for (int i = startCount - 1; i >= GamePref.sInstance.mSnakeBodyCount; i--)
            {
                // Each removed tail segment leaves a burst effect for the current skin at its
                // place. The effect array is indexed by mSkinIndex-1, so the skin index must be at
                // least 1.
                GameObject obj = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
                obj.transform.parent = mSnakeBody[i].transform.parent.transform;
                obj.transform.localScale = new Vector3(1, 1, 1);
                obj.transform.localPosition = mSnakeBody[i].transform.localPosition;
                obj.ddexSetLayer把父Layer赋给本对象及其子孙();
                mSnakeBody[i].GetComponent<SnakeBodyMoveController>().mIsShowSnake = false;
                mSnakeBody[i].SetActive(false);
            }
        }
        else
        {
            int startCount = GamePref.sInstance.mSnakeBodyCount;
            GamePref.sInstance.mSnakeBodyCount = 2;
            for (int i = startCount - 1; i >= GamePref.sInstance.mSnakeBodyCount; i--)
            {
                GameObject obj = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
                obj.transform.parent = mSnakeBody[i].transform.parent.transform;
                obj.transform.localScale = new Vector3(1, 1, 1);
                obj.transform.localPosition = mSnakeBody[i].transform.localPosition;
                obj.ddexSetLayer把父Layer赋给本对象及其子孙();
                mSnakeBody[i].GetComponent<SnakeBodyMoveController>().mIsShowSnake = false;
                mSnakeBody[i].SetActive(false);
            }
        }
        // Candies eaten during the bomb are added back now, after the cut. They were already
        // counted as eaten on pickup.
        if (GamePref.sInstance.mBombAddCandyCount > 0)
        {
            // Re-adds the candies deferred during the bomb, after the cut. AddSnakeBody stops at
            // the array length.
            for (int i = 0; i < GamePref.sInstance.mBombAddCandyCount; i++)
            {
                AddSnakeBody();
            }
        }

        GamePref.sInstance.mBombAddCandyCount = 0;

        // Brings every segment's active state in line with the new count, including segments that
        // were hidden before the cut.
        CheckUpSnakeBodyShow();

        // Set last, so candies eaten during the cleanup above are still deferred and not grown
        // twice.
        mIsEndBomb = true;
    }

    public void FirstShowSnakeBody()
    {
        // Always starts from two segments. Segment 1 sits on segment 0 with zero scale, and the
        // segments beyond it are not changed.
        GamePref.sInstance.mSnakeBodyCount = 2;
        mSnakeBody[0].SetActive(true);
        for (int i = 1; i < GamePref.sInstance.mSnakeBodyCount; i++)
        {
            mSnakeBody[i].SetActive(true);
            mSnakeBody[i].transform.position = mSnakeBody[0].transform.position;
            mSnakeBody[i].transform.localScale = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Shows the first segment at its fixed scale and stacks the other counted segments on it at
    /// zero scale.
    /// </summary>
    public void ShowSnakeBody()
    {
        if (GamePref.sInstance.mSnakeBodyCount > 0)
        {
            mSnakeBody[0].SetActive(true);
            mSnakeBody[0].transform.localScale = new Vector3(0.02857996f, 0.02857996f, 0.02857996f);
        }

        for (int i = 1; i < GamePref.sInstance.mSnakeBodyCount; i++)
        {
            mSnakeBody[i].SetActive(true);
            mSnakeBody[i].transform.position = mSnakeBody[0].transform.position;
            mSnakeBody[i].transform.localScale = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Activates the segments below the count and deactivates every segment from the count up to
    /// the end of the array.
    /// </summary>
    private void CheckUpSnakeBodyShow()
    {
        for (int i = 0; i < mSnakeBody.Length; i++)
        {
            if (i < GamePref.sInstance.mSnakeBodyCount)
            {
                mSnakeBody[i].SetActive(true);
            }
            else
            {
                mSnakeBody[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Activates the next free segment at the position of the previous one, or at the parent's
    /// position when the count is 0. When every segment is already in use, the body does not grow
    /// and the count is unchanged.
    /// </summary>
    private void AddSnakeBody()
    {
        if (GamePref.sInstance.mSnakeBodyCount < mSnakeBody.Length)
        {
            mSnakeBody[GamePref.sInstance.mSnakeBodyCount].SetActive(true);
            if (GamePref.sInstance.mSnakeBodyCount == 0)
            {
                mSnakeBody[GamePref.sInstance.mSnakeBodyCount].transform.position = transform.parent.transform.position;
            }
            else
            {
                mSnakeBody[GamePref.sInstance.mSnakeBodyCount].transform.position = mSnakeBody[GamePref.sInstance.mSnakeBodyCount - 1].transform.position;
            }
            GamePref.sInstance.mSnakeBodyCount++;
        }
    }

    /// <summary>
    /// Appends to mSnakeDis without clearing it, so the list stays one entry per reference point
    /// only while Init runs once, from Start.
    /// </summary>
    private void Init()
    {
        float temp = Vector3.Distance(this.gameObject.transform.parent.transform.position, mSnakeDistance[0].transform.position);
        mSnakeDis.Add(temp);

        for (int i = 1; i < mSnakeDistance.Length; i++)
        {
            temp = Vector3.Distance(mSnakeDistance[i].transform.position, mSnakeDistance[i - 1].transform.position);
            mSnakeDis.Add(temp);
        }
    }

    /// <summary>
    /// Returns the list itself, not a copy, so changes made by a caller change this snake's
    /// distances.
    /// </summary>
    public List<float> GetSnakeDis()
    {
        return mSnakeDis;
    }

    /// <summary>
    /// Builds a new list from the whole array on each call, including inactive segments.
    /// </summary>
    public List<GameObject> GetSnakeBody()
    {
        List<GameObject> tList = new List<GameObject>();
        for (int i = 0; i < mSnakeBody.Length; i++)
        {
            tList.Add(mSnakeBody[i]);
        }
        return tList;
    }

    /// <summary>
    /// Only the first three segments have their colliders disabled, so this needs at least three
    /// entries in mSnakeBody. Every segment is marked hidden, untagged and deactivated.
    /// </summary>
    public void HideSnakeBody()
    {
        for (int i = 0; i < mSnakeBody.Length; i++)
        {
            if (i == 0 || i == 1 || i == 2)
            {
                mSnakeBody[i].GetComponent<SphereCollider>().enabled = false;
            }

            mSnakeBody[i].GetComponent<SnakeBodyMoveController>().mIsShowSnake = false;
            mSnakeBody[i].tag = "Untagged";
            mSnakeBody[i].SetActive(false);
        }
    }

    public void ChangeSnakeBodyTag()
    {
        for (int i = 0; i < mSnakeBody.Length; i++)
        {
            mSnakeBody[i].tag = "Untagged";
        }
    }

    /// <summary>
    /// Places the effect under the controller's parent at a fixed local position and tilts it by
    /// -51 degrees around X.
    /// </summary>
    public void CreateSuccseeedEffect()
    {
        GameObject success = Instantiate(mSuccseeedEffect);
        success.transform.parent = mController.gameObject.transform.parent.transform;
        success.transform.localScale = new Vector3(1, 1, 1);
        success.transform.localPosition = new Vector3(0, -1301, -4438);
        success.transform.Rotate(new Vector3(-51, 0, 0));
    }

    public GameObject GetController()
    {
        return mController.gameObject;
    }

    /// <summary>
    /// Enables the colliders of the counted segments. The last one is tagged EndSnakeBody and the
    /// rest StartSnakeBody; with a single segment, that segment is the end.
    /// </summary>
    public void ShowSnakeBodyTrigger()
    {
        for (int i = 0; i < GamePref.sInstance.mSnakeBodyCount; i++)
        {
            mSnakeBody[i].GetComponent<SphereCollider>().enabled = true;
            if (i == GamePref.sInstance.mSnakeBodyCount - 1)
            {
                mSnakeBody[i].tag = "EndSnakeBody";
            }
            else
            {
                mSnakeBody[i].tag = "StartSnakeBody";
            }
        }
    }

    /// <summary>
    /// mCanCreateSnakeFoodCount serves as the next threshold. When the eaten count reaches it while
    /// still below mSubCandyNumber, a batch of food is spawned and a new threshold is set.
    /// </summary>
    public void CheckIsCreateFood()
    {
        if (GamePref.sInstance.mCandyNumber < GamePref.sInstance.mSubCandyNumber)
        {
            if (GamePref.sInstance.mCandyNumber == GamePref.sInstance.mCanCreateSnakeFoodCount)
            {
                // With a total of 30 and a threshold of 10: half of 20 is 10, which is more than
                // 4, so 10 spawn and the next threshold is 20. At 20, 5 spawn and the next
                // threshold is 25. At 25, RoundToInt(2.5) rounds to even, giving 2, which is 4 or
                // less, so all 5 remaining spawn.
                if (Mathf.RoundToInt((GamePref.sInstance.mSubCandyNumber - GamePref.sInstance.mCanCreateSnakeFoodCount) / 2f) <= 4)
                {
                    // The field briefly holds the batch size for ShowSnakeFood, and the line after
                    // the spawn calls turns it back into a threshold.
                    GamePref.sInstance.mCanCreateSnakeFoodCount = GamePref.sInstance.mSubCandyNumber - GamePref.sInstance.mCanCreateSnakeFoodCount;
                    mGameAI.ShowReWardTipAnimation();
                    mController.ShowSnakeFood(GamePref.sInstance.mCanCreateSnakeFoodCount);
                    mController.ShowPorpCoin();

                    GamePref.sInstance.mCanCreateSnakeFoodCount = GamePref.sInstance.mSubCandyNumber;
                }
                else
                {
                    GamePref.sInstance.mCanCreateSnakeFoodCount = Mathf.RoundToInt((GamePref.sInstance.mSubCandyNumber - GamePref.sInstance.mCanCreateSnakeFoodCount) / 2f);
                    mGameAI.ShowReWardTipAnimation();
                    mController.ShowSnakeFood(GamePref.sInstance.mCanCreateSnakeFoodCount);
                    mController.ShowPorpCoin();
                    GamePref.sInstance.mCanCreateSnakeFoodCount += GamePref.sInstance.mCandyNumber;
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless the effect exists. Otherwise it clears the magnet flag, sends the
    /// trigger-shrink event and destroys the effect.
    /// </summary>
    public void DestroyMagnetEffectGameObject()
    {
        if (mMagnetEffectGameObject != null)
        {
            GamePref.sInstance.mIsHaveMagnetic = false;
            DD.DDEvent.SendEvent(GameEventType.NarrowTrigger_缩小触发器, null);
            Destroy(mMagnetEffectGameObject);
        }
    }

    private void ShowDoubleHitImage()
    {
        mGameAI.CreateDoubleHitImage();
    }

    /// <summary>
    /// A count of 0 creates nothing. Otherwise one Bullet parent is placed at the muzzle, and
    /// aBulletCount child controllers are attached to it, each with its mesh hidden and a visual
    /// prefab inside.
    /// </summary>
    private void CreatBullet(int aBulletCount)
    {
        if (aBulletCount != 0)
        {
            GameObject bullet = Instantiate(mBullet);
            bullet.transform.parent = mPassThrounghdoorParent.transform;
            bullet.transform.localScale = new Vector3(1, 1, 1);
            bullet.transform.position = mMuzzle.transform.position;
            bullet.transform.rotation = mMuzzle.transform.rotation;
            bullet.GetComponent<Bullet>().Move(true, mPointCenter, mBulletDir.transform.position, GamePref.sInstance.mTestExistenceTime, 2);
            bullet.name = "Bullet";
            for (int i = 0; i < aBulletCount; i++)
            {
                GameObject bulletController = Instantiate(mBulletController);
                bulletController.transform.parent = bullet.transform;
                bulletController.transform.localScale = new Vector3(7, 7, 7);
                bulletController.transform.localEulerAngles = new Vector3(90, 0, 0);
                bulletController.transform.localPosition = new Vector3(0, 0, 0);
                // Even counts are named from 1 to n and odd counts from 0 to n-1. For example, 2
                // gives "1" and "2", and 3 gives "0", "1" and "2".
                if (aBulletCount % 2 == 0)
                {
                    bulletController.name = (i + 1) + "";
                }
                else
                {
                    bulletController.name = (i) + "";
                }

                bulletController.GetComponent<MeshRenderer>().enabled = false;

                GameObject prefab = null;
                // The gold and violet visuals use half the skin scale, 7.14 against 14.28. The
                // same priority order as the muzzle flash applies.
                if (GamePref.sInstance.mIsTurnToGoldProp)
                {
                    prefab = GamePool.Spawn点石成金的子弹的特效_IceMissileGolden(this).gameObject;
                    prefab.transform.parent = bulletController.transform;
                    prefab.transform.localPosition = new Vector3(0, 0, 0);
                    prefab.transform.localEulerAngles = new Vector3(-90, 0, 0);
                    prefab.transform.localScale = new Vector3(14.28f / 2, 14.28f / 2, 14.28f / 2);
                    // Clears any trail points so that no streak is drawn from where the visual was
                    // before it was spawned.
                    if (prefab.GetComponentInChildren<TrailRenderer>() != null)
                    {
                        prefab.GetComponentInChildren<TrailRenderer>().Clear();
                    }
                }
                else if (GamePref.sInstance.mIsStrengthenFire)
                {
                    prefab = GamePool.Spawn加强火力的子弹的特效_IceMissileViolet(this).gameObject;
                    prefab.transform.parent = bulletController.transform;
                    prefab.transform.localPosition = new Vector3(0, 0, 0);
                    prefab.transform.localEulerAngles = new Vector3(-90, 0, 0);
                    prefab.transform.localScale = new Vector3(14.28f / 2, 14.28f / 2, 14.28f / 2);
                    if (prefab.GetComponentInChildren<TrailRenderer>() != null)
                    {
                        prefab.GetComponentInChildren<TrailRenderer>().Clear();
                    }
                }
                else
                {
                    // mSkinIndex must be between 1 and 14, because the lines after this switch use
                    // prefab.
                    switch (GamePref.sInstance.mSkinIndex)
                    {
                        case 1:
                            prefab = GamePool.Spawn蛇皮肤1发射子弹_BulletBlue(this).gameObject;
                            break;
                        case 2:
                            prefab = GamePool.Spawn蛇皮肤2发射子弹_BulletGreen(this).gameObject;
                            break;
                        case 3:
                            prefab = GamePool.Spawn蛇皮肤3发射子弹_BulletPink(this).gameObject;
                            break;
                        case 4:
                            prefab = GamePool.Spawn蛇皮肤4发射子弹_BulletPurple(this).gameObject;
                            break;
                        case 5:
                            prefab = GamePool.Spawn蛇皮肤5发射子弹_BulletRed(this).gameObject;
                            break;
                        case 6:
                            prefab = GamePool.Spawn蛇皮肤6发射子弹_BulletYellow(this).gameObject;
                            break;
                        case 7:
                            prefab = GamePool.Spawn蛇皮肤7发射子弹_LaserBlue(this).gameObject;
                            break;
                        case 8:
                            prefab = GamePool.Spawn蛇皮肤8发射子弹_LaserGreen(this).gameObject;
                            break;
                        case 9:
                            prefab = GamePool.Spawn蛇皮肤9发射子弹_LaserPink(this).gameObject;
                            break;
                        case 10:
                            prefab = GamePool.Spawn蛇皮肤10发射子弹_LaserPurple(this).gameObject;
                            break;
                        case 11:
                            prefab = GamePool.Spawn蛇皮肤11发射子弹_LaserRed(this).gameObject;
                            break;
                        case 12:
                            prefab = GamePool.Spawn蛇皮肤12发射子弹_LaserYellow(this).gameObject;
                            break;
                        case 13:
                            prefab = GamePool.Spawn蛇皮肤13发射子弹_BulletCyan(this).gameObject;
                            break;
                        case 14:
                            prefab = GamePool.Spawn蛇皮肤14发射子弹_LaserCyan(this).gameObject;
                            break;

                    }
                    prefab.transform.parent = bulletController.transform;
                    prefab.transform.localPosition = new Vector3(0, 0, 0);
                    prefab.transform.localEulerAngles = new Vector3(-90, 0, 0);
                    prefab.transform.localScale = new Vector3(14.28f, 14.28f, 14.28f);
                    if (prefab.GetComponentInChildren<TrailRenderer>() != null)
                    {
                        prefab.GetComponentInChildren<TrailRenderer>().Clear();
                    }
                }

                bulletController.GetComponent<BulletController>().SetSpawnBulletObect(prefab);
                bullet.GetComponent<Bullet>().AddBullet(bulletController);
            }
            // Called only after every child has been added through AddBullet.
            bullet.GetComponent<Bullet>().SetIsDivergence(true);
        }
    }

    /// <summary>
    /// Changes only the live interval. When StrengthenFiringRate ends, it restores the baseline
    /// captured in Start.
    /// </summary>
    public void SetCreateBulletTime(float aCreateBulletTime)
    {
        mCreateBulletTime = aCreateBulletTime;
    }

    public void SuccseeedSnakeEffect()
    {
        // Runs only for a count from 3 to one less than the array length. Segments 0 and 1 always
        // remain, and the others are removed from the tail at 0.1 s steps; for count 6, segments
        // 5, 4, 3 and 2 go at 0, 0.1, 0.2 and 0.3 s.
        if (GamePref.sInstance.mSnakeBodyCount > 2 && GamePref.sInstance.mSnakeBodyCount < mSnakeBody.Length)
        {
            int startCount = GamePref.sInstance.mSnakeBodyCount;
            for (int i = startCount - 1; i >= 2; i--)
            {
                this.DelayCall((startCount - 1 - i) * 0.1f, myi =>
                {
                    GameObject obj = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
                    obj.transform.parent = mSnakeBody[myi].transform.parent.transform;
                    obj.transform.localScale = new Vector3(1, 1, 1);
                    obj.transform.localPosition = mSnakeBody[myi].transform.localPosition;
                    obj.ddexSetLayer把父Layer赋给本对象及其子孙();
                    mSnakeBody[myi].GetComponent<SnakeBodyMoveController>().mIsShowSnake = false;
                    mSnakeBody[myi].SetActive(false);

                    // Maps the segment from the snake camera's viewport to the second canvas
                    // camera's world space, so that the coin appears where the segment was on
                    // screen. Its z is fixed at -1.
                    Vector3 screenPosition = mCamera.GetComponent<Camera>().WorldToViewportPoint(mSnakeBody[myi].transform.position);//世界坐标转屏幕坐标
                    Vector3 worldPosition = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(screenPosition);//屏幕坐标转世界坐标
                    worldPosition *= 100;
                    GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.GCoin, new Vector3(worldPosition.x / 100, worldPosition.y / 100, -1), 1);
                }, i);
            }
        }
    }

    public GameObject GetCamera()
    {
        return mCamera;
    }

    /// <summary>
    /// Applies the test values and resets the firing timer. Speed becomes base*multiple/20, so a
    /// multiple of 20 keeps the base speed and 40 doubles it.
    /// </summary>
    private void ShowTestText(object data)
    {
        mCreateBulletTimer = 0;

        mSnakeBulletCount = (int)GamePref.sInstance.mTestBulletCount;
        mCreateBulletTime = GamePref.sInstance.mTestEmissiveFrequency;
        mRotateSpeed = mTmpRotateSpeed * (GamePref.sInstance.mTestSnakeSpeedMultiple * 1f / 20);

    }
    /// <summary>
    /// Scales the current speed, not the base. An add followed by a cut with the same
    /// mSnakeRotateTimes gives back the previous speed.
    /// </summary>
    private void SnakeAddSpeed(object data)
    {
        mRotateSpeed *= GamePref.sInstance.mSnakeRotateTimes;
    }

    private void SnakeCutSpeed(object data)
    {
        mRotateSpeed = mRotateSpeed * 1f / (GamePref.sInstance.mSnakeRotateTimes * 1f);
    }

    /// <summary>
    /// In mode 1 the speed is multiplied by mFollowTimer/25. In mode 0 it is multiplied by
    /// 25/mFollowTimer while below the base, and otherwise set to the base. With a timer of 20,
    /// speed 2 becomes 1.6 and then returns to 2. Any other mode resets to the base.
    /// </summary>
    private void SnakeFollowSpeed(object data)
    {
        if (GamePref.sInstance.mIsFollowSnake == 1)
        {
            mRotateSpeed = mRotateSpeed * ((GamePref.sInstance.mFollowTimer * 1f) / 25f);
        }
        else if (GamePref.sInstance.mIsFollowSnake == 0)
        {
            if (mRotateSpeed < mTmpRotateSpeed)
            {
                mRotateSpeed = mRotateSpeed * (25f / (GamePref.sInstance.mFollowTimer));
            }
            else
            {
                mRotateSpeed = mTmpRotateSpeed;
            }
        }
        else
        {
            mRotateSpeed = mTmpRotateSpeed;
        }
    }

    private void ShowObstacle()
    {
        List<GameObject> tmpList = new List<GameObject>();

        for (int i = 0; i < GamePref.sInstance.mHideObstacleParent.Count; i++)
        {
            float temp = Vector3.Distance(this.transform.position, GamePref.sInstance.mHideObstacleParent[i].transform.position);
            if (temp > 4.3f)
            {
                GamePref.sInstance.mHideObstacleParent[i].transform.parent.parent.gameObject.SetActive(true);

                GamePref.sInstance.mShowObstacleParent.Add(GamePref.sInstance.mHideObstacleParent[i]);

                tmpList.Add(GamePref.sInstance.mHideObstacleParent[i]);


            }
        }

        for (int i = 0; i < tmpList.Count; i++)
        {
            if (GamePref.sInstance.mHideObstacleParent.Contains(tmpList[i]))
            {
                GamePref.sInstance.mHideObstacleParent.Remove(tmpList[i]);
            }
        }

    }

    /// <summary>
    /// Turning the effect on lowers the interval by 0.05 s and adds two bullets. The timer is
    /// raised to at least 0.1 s, so the next volley comes sooner. Turning it off restores both
    /// baselines.
    /// </summary>
    private void StrengthenFiringRate(bool aIsStrengFiringRate)
    {
        if (aIsStrengFiringRate == true)
        {
            mCreateBulletTime = mTempCreateBulletTime - 0.05f;
            if (mCreateBulletTimer < 0.1f)
            {
                mCreateBulletTimer = 0.1f;
            }
            mSnakeBulletCount = (int)mTempSnakeBulletCount + 2;
        }
        else
        {
            mCreateBulletTime = mTempCreateBulletTime;
            mSnakeBulletCount = (int)mTempSnakeBulletCount;
        }
    }

    private void SnakeInitSpeed(object data)
    {
        mRotateSpeed = mTmpRotateSpeed;
    }

    /// <summary>
    /// Checks the four icon slots and hides each slot that is showing this prop type. It returns
    /// true if any slot matched, and callers then refresh the effect instead of creating a second
    /// one.
    /// </summary>
    private bool DestroyProping(string aPropType)
    {
        bool temp = false;
        if (mGameAI.GetPropParent().GetComponent<PropController>().GetIsShowPropIcon1() && mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[0].GetComponent<PropImageController>().GetPropType() == aPropType)
        {
            temp = true;
            mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[0].GetComponent<PropImageController>().Hide();
        }
        if (mGameAI.GetPropParent().GetComponent<PropController>().GetIsShowPropIcon2() && mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[1].GetComponent<PropImageController>().GetPropType() == aPropType)
        {
            temp = true;
            mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[1].GetComponent<PropImageController>().Hide();
        }
        if (mGameAI.GetPropParent().GetComponent<PropController>().GetIsShowPropIcon3() && mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[2].GetComponent<PropImageController>().GetPropType() == aPropType)
        {
            temp = true;
            mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[2].GetComponent<PropImageController>().Hide();
        }
        if (mGameAI.GetPropParent().GetComponent<PropController>().GetIsShowPropIcon4() && mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[3].GetComponent<PropImageController>().GetPropType() == aPropType)
        {
            temp = true;
            mGameAI.GetPropParent().GetComponent<PropController>().GetPropImage()[3].GetComponent<PropImageController>().Hide();
        }
        return temp;
    }

    public void SetmRotateAroundDir(GameObject aDir)
    {
        mRotateAroundDir = aDir;
    }

    /// <summary>
    /// The interval is the bullet count divided by the upgrade's per-second value, with the count
    /// capped at 10 and the result kept at 0.1 s or more. For example, level 25 gives 3 bullets,
    /// and a value of 4 gives 3/4 = 0.75 s.
    /// </summary>
    private float GetCreateBulletTime()
    {
        float tTime = 0;
        float tUpgradeCountPerSec = UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel);
        int tBulletCount = GamePref.sInstance.mBSUSLevel / 10 + 1;
        if (tBulletCount > 10)
        {
            tBulletCount = 10;
        }
        tTime = 1f / (tUpgradeCountPerSec * 1f / tBulletCount);
        if (tTime < 0.1f)
        {
            tTime = 0.1f;
        }
        return tTime;
    }
}
