/*
 * Moves one obstacle by turning it about an axis through a center point, steering it toward a
 * randomly chosen snake part, toward snake part 0 while following, or toward a charged-bolt
 * target. SetDir, SetFollowDir and SetChargedBolt each build temporary helper objects, derive a
 * candidate axis point 2.7 units from the center, and test it with a probe turned a few degrees.
 * Each then stores the chosen axis point in mObstacleDir and its mirror image in
 * mReverseObstacleDir. FixedUpdate runs timed modes (wander, follow, bolt, slowed) from the flags
 * these methods set, counting in ticks. It also hides or destroys the obstacle once it is 9.5 or
 * more from the camera, keeping the shared GamePref show and hide lists in step.
 */
using System.Collections.Generic;
using UnityEngine;
using DD;

public class NewObstacleParent : MonoBehaviour
{
    private GameObject mChildrenObstacle;

    private GameObject mCameraGameObject;

    /// <summary>
    /// Together with mCurrentObstacleShowState this makes the obstacle hide only once per trip out
    /// of camera range: hiding needs both to be Show, and showing again needs them to differ.
    /// </summary>
    public ObstacleShowState mOriginalObstacleShowState = ObstacleShowState.Show;
    public ObstacleShowState mCurrentObstacleShowState = ObstacleShowState.Show;

    /// <summary>
    /// Number of FixedUpdate ticks between random re-aims; Start and each re-aim draw it from
    /// Random.Range(80, 120), so it lies in 80..119.
    /// </summary>
    private int mSeparatedTimes = 100;
    /// <summary>
    /// Counts wander ticks up to mSeparatedTimes; reset on each re-aim and when following ends.
    /// </summary>
    private int mMoveTimer = 0;

    /// <summary>
    /// Counts the ticks of the slowed period started by SetCutSpeed.
    /// </summary>
    private int mShowTimer = 0;

    private GameObject[] mSnakeGameObject;

    private GameObject mSnakeUpGameObject;

    [SerializeField]
    private GameObject[] mDirs;

    [SerializeField]
    private GameObject mObstacleDir;

    [SerializeField]
    private GameObject mReverseObstacleDir;

    [SerializeField]
    private GameObject mTempObstacleDir;

    /// <summary>
    /// Angle factor for every RotateAround in FixedUpdate. It is randomised in Start and at each
    /// re-aim, and overwritten by the slow period and the three prop handlers.
    /// </summary>
    [SerializeField]
    private float mRotateSpeed = 0.5f;

    private GameObject mPointCenterGameObject;

    private GameObject[] mSnakeFront;

    private bool mIsRotate = false;

    [SerializeField]
    private GameObject mForerunner;

    /// <summary>
    /// Base speed saved in Start; the prop handlers scale from this rather than from the current
    /// speed, so repeated events do not compound.
    /// </summary>
    private float mTmpSpeed = 0f;

    private bool mIsCutSpeed = false;

    private GameObject[] mTmpPoint;

    /// <summary>
    /// Read by other code through GetIsCanFollow. It is cleared while following, frozen or in bolt
    /// mode, and set again when those end.
    /// </summary>
    private bool mIsCanFollow = true;

    private bool mIsStartFollow = false;

    private float mStartTimer = 0;

    private bool mIsReverse = false;

    private bool mIsChargedBolt = false;

    private float mBoltTimes = 0;

    private float mChargedBoltTime = 0;

    private GameObject mTargetPos;

    /// <summary>
    /// Index into mSnakeGameObject, mSnakeFront and mTmpPoint chosen by SetDir, in the range 0..2,
    /// so all three arrays need at least three entries.
    /// </summary>
    private int mSnakeDirIndex = 0;

    // Use this for initialization
    void Awake()
    {
        // Registered in Awake, so these handlers are in place before Start runs.
        DDEvent.AddListener(this, GameEventType.WeakeningPropFun_弱化道具的功能, WeakeningPropFun);
        DDEvent.AddListener(this, GameEventType.NotWeakeningPropFun_没有弱化道具的功能, NotWeakeningPropFun);
        DDEvent.AddListener(this, GameEventType.ActivationProp_活化道具, ActivationPropFun);
    }
    void Start()
    {
        // Integer Random.Range excludes the upper bound, giving 80..119 ticks; the float version
        // gives a speed between 0.2 and 0.5 inclusive.
        mSeparatedTimes = Random.Range(80, 120);
        mRotateSpeed = Random.Range(0.2f, 0.5f);
        mTmpSpeed = mRotateSpeed;
    }

    /// <summary>
    /// Every counter here is advanced once per fixed step, so thresholds such as 25, 100 and
    /// mBoltTimes are tick counts. Inside FixedUpdate Time.deltaTime is the fixed step, so the
    /// angle per tick is mRotateSpeed * coefficient * step * 60. With a 0.02 s step, speed 0.5 and
    /// coefficient 1, that is 0.6 degrees.
    /// </summary>
    void FixedUpdate()
    {
        if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame)
        {
            if (GamePref.sInstance.mIsObstacleMove)
            {
                // While slowed, the speed is forced back to 0.16 each tick, even after a re-aim
                // below overwrites it. On the 26th tick it is set to 0.50.
                if (mIsCutSpeed)
                {
                    mShowTimer++;
                    if (mShowTimer > 25)
                    {
                        mShowTimer = 0;
                        mIsCutSpeed = false;
                        mRotateSpeed = 0.50f;
                    }
                    else
                    {
                        mRotateSpeed = 0.16f;
                    }
                }

                #region 判断是否显示

                // Reads mCameraGameObject on every moving tick, so SetCameraGameObject must have
                // been called before play starts.
                if (Vector3.Distance(mCameraGameObject.transform.position, this.transform.position) >= 9.5f)
                {
                    if (mOriginalObstacleShowState == ObstacleShowState.Show && mCurrentObstacleShowState == ObstacleShowState.Show)
                    {
                        mCurrentObstacleShowState = ObstacleShowState.Hide;
                        mOriginalObstacleShowState = ObstacleShowState.Show;

                        // A self-detonating obstacle has its effect untagged and switched off
                        // before it is hidden or destroyed.
                        if (mChildrenObstacle.GetComponent<NewObstacleController>().mIsSelfDetonate)
                        {
                            mChildrenObstacle.GetComponent<NewObstacleController>().GetSelfDetonateEffect().tag = "Untagged";
                            mChildrenObstacle.GetComponent<NewObstacleController>().GetSelfDetonateEffect().SetActive(false);
                        }
                        if (mChildrenObstacle.GetComponent<NewObstacleController>().mIsSelfDetonate && mChildrenObstacle.GetComponent<NewObstacleController>().GetSelfDetonated())
                        {
                            // An obstacle that has already self-detonated is removed for good: it
                            // is counted, dropped from both GamePref lists and destroyed, and then
                            // GameAI is asked to update the level and check for success.
                            GamePref.sInstance.mObstacleNumber += 1;
                            if (GamePref.sInstance.mObstacleParent.Contains(this.gameObject))
                            {
                                GamePref.sInstance.mObstacleParent.Remove(this.gameObject);
                            }
                            if (GamePref.sInstance.mShowObstacleParent.Contains(this.gameObject))
                            {
                                GamePref.sInstance.mShowObstacleParent.Remove(this.gameObject);
                            }
                            // Destroy takes effect at the end of the frame, so the calls below and
                            // SetActive(false) still run on this object.
                            Destroy(this.gameObject);
                            CheckShowObstacleParent();
                            GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
                            GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
                        }
                        else
                        {
                            // Removed from the show list first, so CheckShowObstacleParent, which
                            // only moves inactive entries, cannot move it again. It is added to
                            // the hide list directly on the next lines.
                            if (GamePref.sInstance.mShowObstacleParent.Contains(this.gameObject))
                            {
                                GamePref.sInstance.mShowObstacleParent.Remove(this.gameObject);
                            }
                            CheckShowObstacleParent();
                            GamePref.sInstance.mHideObstacleParent.Add(this.gameObject);

                        }
                        // Deactivation stops FixedUpdate for this object; the else branch below
                        // runs only after something reactivates it within range.
                        this.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (mCurrentObstacleShowState != mOriginalObstacleShowState)
                    {
                        mCurrentObstacleShowState = ObstacleShowState.Show;
                        mOriginalObstacleShowState = ObstacleShowState.Show;
                    }
                }
                #endregion

                // Wander mode. On most ticks the obstacle turns about the current axis. When the
                // interval runs out, it draws a new interval and speed and skips the turn for that
                // tick.
                if (mIsRotate)
                {
                    mMoveTimer++;

                    if (mMoveTimer > mSeparatedTimes)
                    {
                        mSeparatedTimes = Random.Range(80, 120);
                        mRotateSpeed = Random.Range(0.16f, 0.5f);
                        mMoveTimer = 0;
                        // Re-aims only when the obstacle is nearer to mSnakeFront than to the
                        // snake part at the same index. SetDir(true) is used when the obstacle is
                        // 9.5 or more from the camera, and SetDir(false) otherwise.
                        if (Vector3.Distance(this.transform.position, mSnakeGameObject[mSnakeDirIndex].transform.position) > Vector3.Distance(this.transform.position, mSnakeFront[mSnakeDirIndex].transform.position))
                        {
                            if (Vector3.Distance(mCameraGameObject.transform.position, this.transform.position) >= 9.5f)
                            {
                                SetDir(true);
                            }
                            else
                            {
                                SetDir(false);
                            }
                        }
                    }
                    else
                    {
                        // mReverseObstacleDir lies on the opposite side of the center, so turning
                        // about it by the same positive angle moves the obstacle the other way.
                        if (!mIsReverse)
                        {
                            this.transform.RotateAround(mPointCenterGameObject.transform.position, mObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                        }
                        else
                        {
                            this.transform.RotateAround(mPointCenterGameObject.transform.position, mReverseObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                        }
                    }
                }

                // Follow mode lasts 100 ticks. SetFollowDir recomputes the axis every tick, so the
                // obstacle keeps turning toward snake part 0 as it moves.
                if (mIsStartFollow)
                {
                    mStartTimer++;
                    if (mStartTimer > 100)
                    {
                        mStartTimer = 0;
                        mIsStartFollow = false;
                        // The DelayCall callback sets mIsCanFollow again, so another follow cannot
                        // start straight away.
                        this.DelayCall(2, () =>
                        {
                            mIsCanFollow = true;
                        });
                        mIsRotate = true;
                        mMoveTimer = 0;
                        mChildrenObstacle.GetComponent<NewObstacleController>().GetLine().SetActive(false);
                        // mFollowTimer counts finished follows up to 25. Once it reaches 25,
                        // finished follows no longer set mIsFollowSnake or send SnakeFollowSpeed.
                        if (GamePref.sInstance.mFollowTimer < 25)
                        {
                            GamePref.sInstance.mIsFollowSnake = 0;
                            DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化);
                            GamePref.sInstance.mFollowTimer++;
                        }
                    }
                    else
                    {
                        SetFollowDir();
                        if (!mIsReverse)
                        {
                            this.transform.RotateAround(mPointCenterGameObject.transform.position, mObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                        }
                        else
                        {
                            this.transform.RotateAround(mPointCenterGameObject.transform.position, mReverseObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                        }
                    }

                }
                // Bolt mode. For mBoltTimes ticks the obstacle turns toward mTargetPos until it
                // comes within 0.01 of it, or stops turning if the target is destroyed. After
                // that, normal wander and following resume.
                if (mIsChargedBolt)
                {
                    mChargedBoltTime++;
                    if (mChargedBoltTime > mBoltTimes)
                    {
                        mIsChargedBolt = false;
                        mChargedBoltTime = 0;
                        mIsRotate = true;
                        mIsCanFollow = true;
                    }
                    else
                    {
                        if (mTargetPos != null && Vector3.Distance(this.gameObject.transform.position, mTargetPos.transform.position) > 0.01f)
                        {
                            if (!mIsReverse)
                            {
                                this.transform.RotateAround(mPointCenterGameObject.transform.position, mObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                            }
                            else
                            {
                                this.transform.RotateAround(mPointCenterGameObject.transform.position, mReverseObstacleDir.transform.position - mPointCenterGameObject.transform.position, mRotateSpeed * GamePref.sInstance.mMoveSpeedCoefficient * Time.deltaTime * 60);
                            }
                        }
                    }
                }
            }
        }
        else if (GamePref.sInstance.mGameState == GamePref.GameState.GameOver)
        {
            // If the game ends during a follow, the follow is cancelled at once. Setting
            // mFollowTimer to 25 makes any later follow ending skip the speed event.
            if (mIsStartFollow)
            {
                mIsStartFollow = false;
                mIsCanFollow = true;
                mChildrenObstacle.GetComponent<NewObstacleController>().GetLine().SetActive(false);
                GamePref.sInstance.mIsFollowSnake = -1;
                GamePref.sInstance.mFollowTimer = 25;
                DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化);
            }
        }
    }

    public void SetChildrenObstacle(GameObject aChildrenObstacle)
    {
        mChildrenObstacle = aChildrenObstacle;
    }

    public GameObject GetChildrenObstacle()
    {
        return mChildrenObstacle;
    }

    public void SetCameraGameObject(GameObject aCameraGameObject)
    {
        mCameraGameObject = aCameraGameObject;
    }

    public void SetSnakeFront(GameObject[] aSnakeFront)
    {
        mSnakeFront = aSnakeFront;
    }

    /// <summary>
    /// Stores the snake part array used for aiming by SetDir, FollowDir and wander checks. The
    /// second argument is only stored.
    /// </summary>
    public void SetSnakeDate(GameObject[] aSnake, GameObject aSnakeUp)
    {
        mSnakeGameObject = aSnake;
        mSnakeUpGameObject = aSnakeUp;
    }

    public void SetPointCenterGameObject(GameObject aPointCenterGameObject)
    {
        mPointCenterGameObject = aPointCenterGameObject;
    }

    /// <summary>
    /// Picks a random snake part and sets up two helpers. A pivot copy of mDirs[0] is parented to
    /// this obstacle, and a copy of mDirs[1] under it looks at the chosen part. The pivot is then
    /// tilted by a random angle: in half the cases by up to 10 degrees, otherwise by up to 40. The
    /// direction from the child's dir object 3 to its dir object 0, scaled to 2.7 from the center,
    /// gives the candidate axis point.
    /// </summary>
    public void SetDir(bool aIsFirst)
    {
        // Range 0..2; the upper bound 3 is excluded.
        mSnakeDirIndex = Random.Range(0, 3);

        GameObject mMidDir = GameObject.Instantiate(mDirs[0]);
        mMidDir.transform.parent = this.transform;
        mMidDir.transform.position = this.transform.position;
        mMidDir.transform.localScale = new Vector3(1, 1, 1);
        mMidDir.name = "Dir";

        GameObject mObstacle = GameObject.Instantiate(mDirs[1]);
        mObstacle.transform.parent = mMidDir.transform;
        mObstacle.transform.position = this.transform.position;
        mObstacle.transform.localScale = new Vector3(1, 1, 1);

        mObstacle.transform.LookAt(mSnakeGameObject[mSnakeDirIndex].transform);


        // This local mObstacleDir hides the field; the field is addressed below as
        // this.mObstacleDir.
        GameObject mObstacleDir = mObstacle.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[1];
        int mRandom = Random.Range(0, 2);

        if (mRandom == 0)
        {
            mMidDir.transform.RotateAround(mMidDir.transform.position, mObstacleDir.transform.position - mMidDir.transform.position, Random.Range(-10f, 10f));
        }
        else
        {
            mMidDir.transform.RotateAround(mMidDir.transform.position, mObstacleDir.transform.position - mMidDir.transform.position, Random.Range(-40f, 40f));
        }


        GameObject mMiddle1 = mObstacle.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[0];
        GameObject mMiddle2 = mObstacle.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[3];


        // Dividing by the distance makes the offset a unit vector. The candidate axis point
        // therefore always lies exactly 2.7 from the center, whatever the helper sizes.
        mTempObstacleDir.transform.position = mPointCenterGameObject.transform.position + (mMiddle1.transform.position - mMiddle2.transform.position) / Vector3.Distance(mMiddle1.transform.position, mMiddle2.transform.position) * 2.7f;

        // The probe starts at the obstacle's position. Its distances are recorded, and then it is
        // turned 10 degrees about the candidate axis to see which way that axis moves things.
        GameObject mTempSmall = GameObject.Instantiate(mForerunner);
        mTempSmall.transform.parent = this.transform.parent.transform;
        mTempSmall.transform.position = this.transform.position;
        mTempSmall.transform.localScale = new Vector3(10, 10, 10);


        float tmpdistance = Vector3.Distance(mTempSmall.transform.position, mSnakeGameObject[mSnakeDirIndex].transform.position);
        float tempDistance = Vector3.Distance(mTempSmall.transform.position, mTmpPoint[mSnakeDirIndex].transform.position);

        mTempSmall.transform.RotateAround(mPointCenterGameObject.transform.position, mTempObstacleDir.transform.position - mPointCenterGameObject.transform.position, 10);

        // The comparison, the axis assignment and the cleanup all happen inside the DelayCall
        // callback. This callback reads the shared mTempObstacleDir and the helper positions when
        // it runs, and mIsRotate is set only then.
        this.DelayCall(0, () =>
        {
            if (aIsFirst)
            {
                // In first mode the candidate is kept if the probe moved closer to mTmpPoint at
                // the chosen index. Otherwise its mirror becomes the forward axis and the
                // candidate becomes the reverse one.
                if (Vector3.Distance(mTempSmall.transform.position, mTmpPoint[mSnakeDirIndex].transform.position) < tempDistance)
                {
                    this.mObstacleDir.transform.position = mTempObstacleDir.transform.position;
                    this.mReverseObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mMiddle1.transform.position + mMiddle2.transform.position) / Vector3.Distance(mMiddle1.transform.position, mMiddle2.transform.position) * 2.7f;
                }
                else
                {
                    this.mObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mMiddle1.transform.position + mMiddle2.transform.position) / Vector3.Distance(mMiddle1.transform.position, mMiddle2.transform.position) * 2.7f;
                    this.mReverseObstacleDir.transform.position = mTempObstacleDir.transform.position;
                }
            }
            else
            {
                // In other mode the candidate is kept only if the probe moved closer to the snake
                // part and also ended nearer the snake front than the snake part; otherwise the
                // two axes are swapped.
                if (Vector3.Distance(mTempSmall.transform.position, mSnakeGameObject[mSnakeDirIndex].transform.position) < tmpdistance && Vector3.Distance(mTempSmall.transform.position, mSnakeFront[mSnakeDirIndex].transform.position) < Vector3.Distance(mTempSmall.transform.position, mSnakeGameObject[mSnakeDirIndex].transform.position))
                {
                    this.mObstacleDir.transform.position = mTempObstacleDir.transform.position;
                    this.mReverseObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mMiddle1.transform.position + mMiddle2.transform.position) / Vector3.Distance(mMiddle1.transform.position, mMiddle2.transform.position) * 2.7f;
                }
                else
                {
                    this.mObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mMiddle1.transform.position + mMiddle2.transform.position) / Vector3.Distance(mMiddle1.transform.position, mMiddle2.transform.position) * 2.7f;
                    this.mReverseObstacleDir.transform.position = mTempObstacleDir.transform.position;
                }
            }
            Destroy(mTempSmall);
            mIsRotate = true;
            // The pivot is destroyed last because the mMiddle helpers under it are still read
            // earlier in this callback.
            Destroy(mMidDir.gameObject);
        });
    }

    /// <summary>
    /// Starts the slowed period that FixedUpdate counts: 25 ticks at 0.16, then 0.50.
    /// </summary>
    public void SetCutSpeed()
    {
        mIsCutSpeed = true;
        mShowTimer = 0;
        mRotateSpeed = 0.16f;
    }

    public void SetTmpPoint(GameObject[] aTmpPoint)
    {
        mTmpPoint = aTmpPoint;
    }

    public void SetIsRotate(bool aIsRotate)
    {
        mIsRotate = aIsRotate;
    }

    /// <summary>
    /// Stops wander turning so that follow turning in FixedUpdate is the only movement, resets the
    /// 100-tick follow counter and aims at once.
    /// </summary>
    public void SetStartFollow()
    {
        mIsRotate = false;
        mStartTimer = 0;
        SetFollowDir();
    }

    /// <summary>
    /// Aims at snake part 0 with the same helper-and-probe method as SetDir, but with no tilt, a
    /// 5-degree probe turn and an immediate decision. It also starts follow mode. FixedUpdate calls
    /// it on every follow tick, so helpers are created and destroyed each tick.
    /// </summary>
    public void SetFollowDir()
    {
        GameObject mRelativePosition = GameObject.Instantiate(mDirs[0]);
        mRelativePosition.transform.parent = this.transform;
        mRelativePosition.transform.position = this.transform.position;
        mRelativePosition.transform.localScale = new Vector3(1, 1, 1);
        mRelativePosition.name = "Dir";

        GameObject mRelativeDirPosition = GameObject.Instantiate(mDirs[1]);
        mRelativeDirPosition.transform.parent = mRelativePosition.transform;
        mRelativeDirPosition.transform.position = this.transform.position;
        mRelativeDirPosition.transform.localScale = new Vector3(1, 1, 1);

        mRelativeDirPosition.transform.LookAt(mSnakeGameObject[0].transform);


        GameObject mRelativeObstacle = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[1];

        // A zero-degree turn leaves the pivot untilted, so the axis depends only on where snake
        // part 0 is.
        mRelativePosition.transform.RotateAround(mRelativePosition.transform.position, mRelativeObstacle.transform.position - mRelativePosition.transform.position, 0);


        GameObject mRelativeMiddle1 = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[0];
        GameObject mRelativeMiddle2 = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[3];


        mTempObstacleDir.transform.position = mPointCenterGameObject.transform.position + (mRelativeMiddle1.transform.position - mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;

        GameObject mTempSmall = GameObject.Instantiate(mForerunner);
        mTempSmall.transform.parent = this.transform.parent.transform;
        mTempSmall.transform.position = this.transform.position;
        mTempSmall.transform.localScale = new Vector3(10, 10, 10);


        float tmpdistance = Vector3.Distance(mTempSmall.transform.position, mSnakeGameObject[0].transform.position);

        mTempSmall.transform.RotateAround(mPointCenterGameObject.transform.position, mTempObstacleDir.transform.position - mPointCenterGameObject.transform.position, 5);

        // Here the test is reversed compared with SetDir: if the probe turn moved it farther from
        // snake part 0, the mirrored direction becomes forward.
        if (Vector3.Distance(mTempSmall.transform.position, mSnakeGameObject[0].transform.position) > tmpdistance)
        {
            this.mObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mRelativeMiddle1.transform.position + mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;
            this.mReverseObstacleDir.transform.position = mTempObstacleDir.transform.position;
        }
        else
        {
            this.mObstacleDir.transform.position = mTempObstacleDir.transform.position;
            this.mReverseObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mRelativeMiddle1.transform.position + mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;
        }
        Destroy(mTempSmall);

        mIsStartFollow = true;
        mIsCanFollow = false;

        Destroy(mRelativePosition.gameObject);
    }

    public GameObject[] GetSnakeGameObject()
    {
        return mSnakeGameObject;
    }

    public bool GetIsStartFollow()
    {
        return mIsStartFollow;
    }

    /// <summary>
    /// Flips which of the two stored axes FixedUpdate turns about, which reverses the direction of
    /// travel in every mode.
    /// </summary>
    public void ChangeIsReverse()
    {
        mIsReverse = !mIsReverse;
    }

    /// <summary>
    /// Stops wander and following. After the DelayCall delay both resume, but only if the game is
    /// still in PlayGame.
    /// </summary>
    public void ObstacleFrozen()
    {
        mIsRotate = false;
        mIsCanFollow = false;
        this.DelayCall(3, () =>
        {
            if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame)
            {
                mIsRotate = true;
                mIsCanFollow = true;
            }
        });
    }

    public bool GetIsCanFollow()
    {
        return mIsCanFollow;
    }

    /// <summary>
    /// Aims the obstacle at aChargedBolt with the untilted helper method and a 10-degree probe,
    /// keeping the candidate if the probe moved closer. It then switches off wander and following
    /// and starts bolt mode. mTargetPos keeps the target so FixedUpdate can stop once it is within
    /// 0.01.
    /// </summary>
    public void SetChargedBolt(GameObject aChargedBolt)
    {
        mTargetPos = aChargedBolt;
        GameObject mRelativePosition = GameObject.Instantiate(mDirs[0]);
        mRelativePosition.transform.parent = this.transform;
        mRelativePosition.transform.position = this.transform.position;
        mRelativePosition.transform.localScale = new Vector3(1, 1, 1);
        mRelativePosition.name = "Dir";

        GameObject mRelativeDirPosition = GameObject.Instantiate(mDirs[1]);
        mRelativeDirPosition.transform.parent = mRelativePosition.transform;
        mRelativeDirPosition.transform.position = this.transform.position;
        mRelativeDirPosition.transform.localScale = new Vector3(1, 1, 1);

        mRelativeDirPosition.transform.LookAt(aChargedBolt.transform);


        GameObject mRelativeObstacle = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[1];

        mRelativePosition.transform.RotateAround(mRelativePosition.transform.position, mRelativeObstacle.transform.position - mRelativePosition.transform.position, 0);


        GameObject mRelativeMiddle1 = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[0];
        GameObject mRelativeMiddle2 = mRelativeDirPosition.GetComponent<NewObstacleDir>().GetObstacleDirGameObjects()[3];


        mTempObstacleDir.transform.position = mPointCenterGameObject.transform.position + (mRelativeMiddle1.transform.position - mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;

        GameObject mTempSmall = GameObject.Instantiate(mForerunner);
        mTempSmall.transform.parent = this.transform.parent.transform;
        mTempSmall.transform.position = this.transform.position;
        mTempSmall.transform.localScale = new Vector3(10, 10, 10);


        float tmpdistance = Vector3.Distance(mTempSmall.transform.position, aChargedBolt.transform.position);

        mTempSmall.transform.RotateAround(mPointCenterGameObject.transform.position, mTempObstacleDir.transform.position - mPointCenterGameObject.transform.position, 10);

        if (Vector3.Distance(mTempSmall.transform.position, aChargedBolt.transform.position) < tmpdistance)
        {
            this.mObstacleDir.transform.position = mTempObstacleDir.transform.position;
            this.mReverseObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mRelativeMiddle1.transform.position + mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;
        }
        else
        {
            this.mObstacleDir.transform.position = mPointCenterGameObject.transform.position + (-mRelativeMiddle1.transform.position + mRelativeMiddle2.transform.position) / Vector3.Distance(mRelativeMiddle1.transform.position, mRelativeMiddle2.transform.position) * 2.7f;
            this.mReverseObstacleDir.transform.position = mTempObstacleDir.transform.position;
        }

        Destroy(mTempSmall);

        mIsCanFollow = false;
        mIsRotate = false;
        mIsStartFollow = false;
        // Bolt duration in ticks shrinks by 0.125 / 0.02 for each mSBSUSLevel3 step above 1. Level
        // 1 gives 8 / 0.02, which is 400 before truncation, and level 9 gives 7 / 0.02, which is
        // about 350.
        mBoltTimes = (int)((8f - (GamePref.sInstance.mSBSUSLevel3 - 1) * (0.125f)) / 0.02f);
        mIsChargedBolt = true;

        Destroy(mRelativePosition.gameObject);
    }

    /// <summary>
    /// Scales from the saved base speed. With a base of 0.3, this handler gives 0.1, the next
    /// restores 0.3 and the activation one gives 0.9. A later re-aim or slow period replaces these
    /// values.
    /// </summary>
    public void WeakeningPropFun(object data)
    {
        mRotateSpeed = mTmpSpeed * 1 / 3;
    }

    public void NotWeakeningPropFun(object data)
    {
        mRotateSpeed = mTmpSpeed;
    }

    public void ActivationPropFun(object data)
    {
        mRotateSpeed = mTmpSpeed * 3;
    }

    /// <summary>
    /// Moves every inactive entry of GamePref.mShowObstacleParent to mHideObstacleParent. The
    /// entries are gathered first and removed in a second loop so the list is not changed while it
    /// is being indexed.
    /// </summary>
    public void CheckShowObstacleParent()
    {
        List<GameObject> mNoShowObstacleParent = new List<GameObject>();
        if (GamePref.sInstance.mShowObstacleParent.Count > 0)
        {
            for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++)
            {
                if (!GamePref.sInstance.mShowObstacleParent[i].activeInHierarchy)
                {
                    mNoShowObstacleParent.Add(GamePref.sInstance.mShowObstacleParent[i]);
                }
            }
            if (mNoShowObstacleParent.Count > 0)
            {
                for (int i = 0; i < mNoShowObstacleParent.Count; i++)
                {
                    if (GamePref.sInstance.mShowObstacleParent.Contains(mNoShowObstacleParent[i]))
                    {
                        GamePref.sInstance.mShowObstacleParent.Remove(mNoShowObstacleParent[i]);
                    }
                    GamePref.sInstance.mHideObstacleParent.Add(mNoShowObstacleParent[i]);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same 9.5 camera-distance limit as hiding: the result is false exactly when
    /// FixedUpdate would hide the obstacle.
    /// </summary>
    public bool IsCreateCoin()
    {
        if (Vector3.Distance(mCameraGameObject.transform.position, this.transform.position) >= 9.5f)
        {
            return false;
        }
        return true;
    }
}
