/*
 * Drives the entrance and ongoing animation of one obstacle group, choosing its behaviour by
 * matching gameObject.name against the variant names SpecialObstaclesType0 through
 * SpecialObstaclesType14. Start waits 2.6 seconds, then InitObstaclesState plays each variant's
 * one-shot tweens on fixed indices of mchildObstacles and, for variants 2, 8, 9, 11, 12 and 14,
 * sets mIsRoate. While mIsRoate is true and the game state is not EndThrough, Update spins chosen
 * children each frame or, for variant 11, sends a staggered wave of children along a path.
 * ReStartZScaleDoTween and PressDoTween replay or briefly squash the z-scale tweens when called
 * from outside, and SetIsRoate pauses or resumes the per-frame motion.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

/// <summary>
/// Children are addressed by hard-coded index, so each variant's prefab must list at least as many
/// entries as its highest index, for example 37 for SpecialObstaclesType5 and 16 for
/// SpecialObstaclesType0. Children that receive scale or move calls need an Obstacles component,
/// and for SpecialObstaclesType11 children 2 to 22 need ChildMovePath.
/// </summary>
public class SpecialObstaclesType : MonoBehaviour {

    /// <summary>
    /// Order matters: each variant treats particular slots differently, so reordering entries in
    /// the inspector changes which child scales, spins or moves.
    /// </summary>
    [SerializeField]
    private GameObject[] mchildObstacles;
    /// <summary>
    /// Transform.Rotate takes this in degrees, scaled by Time.deltaTime, so at the default 2 a
    /// child turns 2 degrees each second; the public field can be overridden in the inspector.
    /// </summary>
    public float mRoateSpeed = 2f;
    /// <summary>
    /// Gates every per-frame branch in Update. It stays false for the first 2.6 seconds, and only
    /// names that have a branch in Update react to it.
    /// </summary>
    private bool mIsRoate;
    [SerializeField]
    private Transform[] mPathTransforms;
    /// <summary>
    /// Seconds accumulated by the timed branches of variants 9, 11 and 14; one object matches at
    /// most one name, so these branches never share the counter.
    /// </summary>
    private float mTimer;
    /// <summary>
    /// Index of the current path target for SpecialObstaclesType11, passed to
    /// ChildMovePath.MoveToTargetPosition; it cycles from 0 to 19 and wraps back to 0.
    /// </summary>
    private int mCount;
    /// <summary>
    /// True from the moment a variant 11 wave starts until mTimer passes 3.5 seconds, so only one
    /// wave is launched per cycle.
    /// </summary>
    private bool mIsMoving;
    /// <summary>
    /// Number of waves launched so far; together with mChangeDir it decides when the wave direction
    /// flips.
    /// </summary>
    private int mMoveCount;
    /// <summary>
    /// Count of direction flips done so far; a flip happens when (mMoveCount - 1) / 5, using
    /// integer division, rises above it.
    /// </summary>
    private int mChangeDir = 0;
    /// <summary>
    /// False starts the wave at child 22 and runs it down to child 2; true runs it from child 2 up
    /// to 22.
    /// </summary>
    private bool mIsLeft = false;

    // Use this for initialization
    void Start () {
        mIsRoate = false;
        // Until this delayed call fires, InitObstaclesState has not run and mIsRoate is false, so
        // the group sits still for its first 2.6 seconds.
        this.DelayCall(2.6f, () =>
        {          
            InitObstaclesState();
        });
    }
	
	// Update is called once per frame
	void Update () {
        // GamePref.sInstance must already exist when the first frame runs. In the EndThrough state
        // all per-frame motion stops, while tweens and delayed calls that have already started are
        // not touched here.
        switch (GamePref.sInstance.mGameState)
        {
            case GamePref.GameState.EndThrough:
                break;
            default:
                //roate
                if (gameObject.name == "SpecialObstaclesType2" && mIsRoate)
                {
                    // Variant 2 spins children 0 and 1 about z in opposite directions at the same
                    // rate; the null checks skip a missing or destroyed child without stopping the
                    // other.
                    if(mchildObstacles[0] != null)
                        mchildObstacles[0].transform.Rotate(new Vector3(0, 0, -mRoateSpeed * Time.deltaTime));
                    if(mchildObstacles[1] != null)
                        mchildObstacles[1].transform.Rotate(new Vector3(0, 0, mRoateSpeed * Time.deltaTime));
                }
                // Variant 8 spins only child 5; its other children were animated once in
                // InitObstaclesState.
                if (gameObject.name == "SpecialObstaclesType8" && mIsRoate)
                {
                    if (mchildObstacles[5] != null)
                        mchildObstacles[5].transform.Rotate(new Vector3(0, 0, -mRoateSpeed * Time.deltaTime));
                }
                // Variant 9 runs an on/off cycle: child 2 turns while mTimer is under 8 seconds,
                // stays still from 8 to 10 seconds, and the counter resets after 10, giving a
                // 10-second period with a 2-second pause.
                if (gameObject.name == "SpecialObstaclesType9" && mIsRoate)
                {
                    mTimer += Time.deltaTime;
                    if(mTimer < 8)
                    {
                        if (mchildObstacles[2] != null)
                            mchildObstacles[2].transform.Rotate(new Vector3(0, 0, mRoateSpeed * Time.deltaTime));
                    }
                    else if(mTimer > 10)
                    {                      
                        mTimer = 0;
                    }                                  
                }
                //move by path
                if (gameObject.name == "SpecialObstaclesType11" && mIsRoate)
                {
                    // Variant 11 cycle: after 1 second a wave starts, and at 3.5 seconds the cycle
                    // ends, mCount advances and the timer restarts, so a new wave begins about
                    // every 3.5 seconds.
                    mTimer += Time.deltaTime;
                    if (mTimer > 1f && !mIsMoving)
                    {     
                        mIsMoving = true;
                        mMoveCount++;
                        // Integer division groups waves in fives. mMoveCount 1 to 5 gives 0, so
                        // there is no flip; at 6 it gives 1 > 0, so mIsLeft flips and mChangeDir
                        // becomes 1; the next flip comes at 11.
                        if((mMoveCount - 1) / 5 > mChangeDir)
                        {
                            mIsLeft = !mIsLeft;
                            mChangeDir++;
                        }
                        if (mIsLeft)
                        {
                            // Each of the twenty-one children from 2 to 22 gets its call 0.1
                            // seconds after the previous one, so the wave takes 2 seconds to reach
                            // child 22. i is passed as the callback argument because a for loop
                            // shares one variable across iterations, and a captured i would read
                            // its final value.
                            for (int i = 2; i < 23; i++)
                            {
                                this.DelayCall((i - 2) * 0.1f, (myi) =>
                                {
                                    // mCount is read when each callback fires, not when it is
                                    // scheduled. The last call fires about 3 seconds into the
                                    // cycle, before mCount changes at 3.5 seconds, so the whole
                                    // wave heads to the same target.
                                    if (mchildObstacles[myi] != null)
                                        mchildObstacles[myi].GetComponent<ChildMovePath>().MoveToTargetPosition(mCount, 0.3f);
                                }, i);
                            }
                        }
                        else
                        { 
                            // Same wave in reverse order: child 22 moves first and child 2 moves
                            // last, 2 seconds later.
                            for (int i = 22; i >= 2; i--)
                            {
                                this.DelayCall((22 - i) * 0.1f, (myi) =>
                                {
                                    if (mchildObstacles[myi] != null)
                                        mchildObstacles[myi].GetComponent<ChildMovePath>().MoveToTargetPosition(mCount, 0.3f);
                                }, i);
                            }
                        }
                        
                    }
                    // This reset also clears mIsMoving, so the check above waits for the timer to
                    // pass 1 second again before launching the next wave.
                    if (mTimer > 3.5f)
                    {         
                        mIsMoving = false;
                        mCount++;
                        // Twenty targets, 0 to 19, are used per lap before the index wraps.
                        if (mCount > 19)
                            mCount = 0;
                        mTimer = 0;
                    }
                }
                // Variant 12 turns children 0 and 2 one way and child 1 the other, all at
                // mRoateSpeed.
                if (gameObject.name == "SpecialObstaclesType12" && mIsRoate)
                {
                    if (mchildObstacles[0] != null)
                        mchildObstacles[0].transform.Rotate(new Vector3(0, 0, mRoateSpeed * Time.deltaTime));
                    if (mchildObstacles[1] != null)
                        mchildObstacles[1].transform.Rotate(new Vector3(0, 0, -mRoateSpeed * Time.deltaTime));
                    if (mchildObstacles[2] != null)
                        mchildObstacles[2].transform.Rotate(new Vector3(0, 0, mRoateSpeed * Time.deltaTime));
                }
                // Variant 14 uses the same on/off pattern as variant 9, but on child 4 and with a
                // shorter pause: it turns for 8 seconds, rests from 8 to 9 seconds, and the
                // counter resets after 9.
                if (gameObject.name == "SpecialObstaclesType14" && mIsRoate)
                {
                    mTimer += Time.deltaTime;
                    if (mTimer < 8)
                    {
                        if (mchildObstacles[4] != null)
                            mchildObstacles[4].transform.Rotate(new Vector3(0, 0, mRoateSpeed * Time.deltaTime));
                    }
                    else if (mTimer > 9)
                    {
                        mTimer = 0;
                    }
                }
                break;
        }      
    }
    /// <summary>
    /// Runs once, 2.6 seconds after Start, and indexes children without null checks, so every slot
    /// a variant uses must be filled by then. Each case starts tweens on the Obstacles components,
    /// and the rotating variants only raise mIsRoate so that Update can take over.
    /// </summary>
    private void InitObstaclesState()
    {		
        switch (gameObject.name)
        {
            // Children 2 and 8 to 14 stay as placed; the rest scale, move along x, or move to a
            // fixed local position at once, each with its own duration.
            case "SpecialObstaclesType0":
                //播放这个障碍方块序列
                mchildObstacles[0].GetComponent<Obstacles>().CenterZScale(0.6f, 1.0f);
                mchildObstacles[1].GetComponent<Obstacles>().CenterScale(0.75f, 1.0f);
                mchildObstacles[3].GetComponent<Obstacles>().CenterScale(0.5f, 0.25f);
                mchildObstacles[4].GetComponent<Obstacles>().MoveToX(50, 0.3f);
                mchildObstacles[5].GetComponent<Obstacles>().CenterScale(0.375f, 0.25f);
                mchildObstacles[6].GetComponent<Obstacles>().CenterScale(0.56f, 0.3f);
                mchildObstacles[7].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(170, -285, 0), 1.0f);
                mchildObstacles[15].GetComponent<Obstacles>().CenterScale(0.6f, 0.5f);
                break;
            case "SpecialObstaclesType1":
                // Every child from index 21 to the end grows in z, 0.1 seconds apart; with 25
                // children that is four calls, at 0, 0.1, 0.2 and 0.3 seconds.
                for (int i = 21; i < mchildObstacles.Length; i++)
                {                  
                    this.DelayCall((i - 21) * 0.1f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2.5f, 1.0f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType2":
                // For this variant, rotation is handled entirely by its branch in Update.
                mIsRoate = true;
                break;
            case "SpecialObstaclesType3":
                // Child 0 widens in x at once while children 1 onward grow in z half a second
                // apart; with five children, the four delayed calls start at 0, 0.5, 1.0 and 1.5
                // seconds.
                mchildObstacles[0].GetComponent<Obstacles>().XScale(3f, 0.5f);
                for (int i = 1; i < mchildObstacles.Length; i++)
                {                    
                    this.DelayCall((i - 1) * 0.5f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3f, 1.0f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType4":
                // The first eight children step their z-scale through 2, 3, 4 and back to 2, based
                // on the value read when each callback fires. The comparison is exact, so a child
                // whose z is any other value, including one caught mid-tween, heads to 2.
                for (int i = 0; i < 8; i++)
                {                 
                    this.DelayCall(i * 0.2f, (myi) =>
                    {
                        if (mchildObstacles[myi].transform.localScale.z == 2f)
                        {
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3f, 1.0f);
                        }
                        else if (mchildObstacles[myi].transform.localScale.z == 3f)
                        {
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);
                        }                        
                        else
                        {
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2f, 1.0f);
                        }
                    }, i);
                }
                // Children 8 onward all go to z 4, staggered 0.2 seconds apart in step with the
                // first loop.
                for (int i = 8; i < mchildObstacles.Length; i++)
                {
                    this.DelayCall((i - 8) * 0.2f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);;
                    }, i);
                }
                break;
            case "SpecialObstaclesType5":
                // The path points are the local positions of mPathTransforms in inspector order,
                // copied once as Vector3 values, so moving those transforms later does not change
                // this array.
                Vector3[] mPath = new Vector3[mPathTransforms.Length];
                for(int i = 0; i < mPath.Length; i++)
                {
                    mPath[i] = mPathTransforms[i].localPosition;
                }
                // Children 1 to 12 start along the path 0.2 seconds apart, the first after 0.2
                // seconds and the last after 2.4 seconds; all the callbacks share the captured
                // mPath array.
                for (int i = 1; i < 13; i++)
                {               
                    this.DelayCall(i * 0.2f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().MovePath(mPath, 30);
                    }, i);
                }

                mchildObstacles[13].GetComponent<Obstacles>().CenterScale(1.5f, 1.0f);
                // Children 33 to 36 get their colliders turned on and are placed at fixed local
                // positions: two with negative x and positive y, and two with the opposite signs.
                mchildObstacles[33].GetComponent<BoxCollider>().enabled = true;
                mchildObstacles[33].transform.localPosition = new Vector3(-377, 345, -33.3f);
                mchildObstacles[34].GetComponent<BoxCollider>().enabled = true;
                mchildObstacles[34].transform.localPosition = new Vector3(-246, 328, -33.3f);

                mchildObstacles[35].GetComponent<BoxCollider>().enabled = true;
                mchildObstacles[35].transform.localPosition = new Vector3(162, -345, -33.3f);
                mchildObstacles[36].GetComponent<BoxCollider>().enabled = true;
                mchildObstacles[36].transform.localPosition = new Vector3(386, -308, -33.3f);
                break;
            case "SpecialObstaclesType6":
                // Three arms swing between their start and a different z angle forever, using Yoyo
                // with -1 loops. Their durations differ by 0.002 seconds, so they slowly drift out
                // of step, and the shared id 100 lets DOTween address all three tweens together.
                mchildObstacles[0].transform.DORotate(new Vector3(0, 0, -70), 2, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetId(100).SetEase(Ease.InOutBack, 1f, 1f);
                mchildObstacles[1].transform.DORotate(new Vector3(0, 0, -57), 1.998f, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetId(100).SetEase(Ease.InOutBack, 1f, 1f);
                mchildObstacles[2].transform.DORotate(new Vector3(0, 0, -44), 1.996f, RotateMode.Fast).SetLoops(-1, LoopType.Yoyo).SetId(100).SetEase(Ease.InOutBack, 1f, 1f);
                mchildObstacles[3].GetComponent<Obstacles>().CenterScale(0.32f, 1.5f);
                // Children 4 to 17 grow in z 0.1 seconds apart, the last starting 1.3 seconds in.
                for (int i = 4; i < 18;i ++)
                {                 
                    this.DelayCall((i - 4) * 0.1f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4f, 1.0f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType7":
                // Only children 0 to 3 change, each widening in x over 1 second with no stagger.
                for (int i = 0; i < 4; i++)
                {
                    mchildObstacles[i].GetComponent<Obstacles>().XScale(1.2f, 1.0f);
                }               
                break;
            case "SpecialObstaclesType8":
                // Children 0 to 3 grow in z half a second apart; child 5 is left to Update, which
                // spins it once mIsRoate is set below.
                for (int i = 0; i < 4; i++)
                {                  
                    this.DelayCall(i * 0.5f, (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }            
                mchildObstacles[4].GetComponent<Obstacles>().CenterScale(1f, 1.0f);
                mIsRoate = true;
                mchildObstacles[6].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(-86.0f, -96.0f, 0), 2.5f);
                break;
            case "SpecialObstaclesType9":
                // Children 0 and 1 grow in z, 0.5 seconds apart; child 2 is the one Update turns.
                for (int i = 0; i < 2; i++)
                {                   
                    this.DelayCall((i  * 0.5f), (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }                  
                mIsRoate = true;
                break;
            case "SpecialObstaclesType10":
                // Five children move to fixed local positions together over 1 second; nothing for
                // this variant runs per frame.
                mchildObstacles[0].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(-271.0f, 71.0f, 0), 1.0f);
                mchildObstacles[1].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(11.0f, 230.0f, 0), 1.0f);
                mchildObstacles[2].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(-100.0f, -95.0f, 0), 1.0f);
                mchildObstacles[3].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(195.0f, 59.0f, 0), 1.0f);
                mchildObstacles[4].GetComponent<Obstacles>().MoveToTargetPosition(new Vector3(74.0f, -260.0f, 0), 1.0f);
                break;
            case "SpecialObstaclesType11":
                // Update reads the flag only on later frames, so its order relative to the scale
                // calls below does not matter. Children 0 and 1 grow in z while children 2 to 22
                // wait for the Update wave.
                mIsRoate = true;
                for (int i = 0; i < 2; i++)
                {
                    this.DelayCall((i * 0.5f), (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2.0f, 0.5f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType12":
                // Variant 12 has no entrance tween; its three children only spin in Update.
                mIsRoate = true;           
                break;
            case "SpecialObstaclesType13":
                // Children 0 and 1 grow in z at once while children 2 and 3 slide along x to -220
                // and 260 over 1.5 seconds.
                mchildObstacles[0].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);
                mchildObstacles[1].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);                
                mchildObstacles[2].GetComponent<Obstacles>().MoveToX(-220.0f, 1.5f);
                mchildObstacles[3].GetComponent<Obstacles>().MoveToX(260.0f, 1.5f);
                break;
            case "SpecialObstaclesType14":
                // Children 0 to 2 grow in z half a second apart, child 3 grows to z 8 at once, and
                // child 4 is left for the on/off spin in Update.
                for (int i = 0; i < 3; i++)
                {
                    this.DelayCall((i * 0.5f), (myi) =>
                    {
                        mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }
                mchildObstacles[3].GetComponent<Obstacles>().ZScale(8.0f, 1.0f);  
                mIsRoate = true;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// This only affects names that have a branch in Update. Turning it off freezes spinning, stops
    /// mTimer from advancing and halts new variant 11 waves, but delayed calls and tweens already
    /// scheduled still run.
    /// </summary>
    public void SetIsRoate(bool aIsRoate)
    {
        mIsRoate = aIsRoate;
    }

    /// <summary>
    /// Replays only the staggered z-scale growth from InitObstaclesState, with null checks because
    /// a child may be gone by now. Moves, x-scales, rotations and mIsRoate are left alone, and
    /// variants 0, 2, 5, 7, 10 and 12 do nothing.
    /// </summary>
    public void ReStartZScaleDoTween()
    {
        switch (gameObject.name)
        {
            case "SpecialObstaclesType0":
                break;
            case "SpecialObstaclesType1":
                for (int i = 21; i < mchildObstacles.Length; i++)
                {
                    this.DelayCall((i - 21) * 0.1f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2.5f, 1.0f); ;
                    }, i);
                }
                break;
            case "SpecialObstaclesType2":
                break;
            case "SpecialObstaclesType3":
                for (int i = 1; i < mchildObstacles.Length; i++)
                {
                    this.DelayCall((i - 1) * 0.5f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3f, 1.0f); ;
                    }, i);
                }
                break;
            case "SpecialObstaclesType4":
                // The cycle reads the current z, so each call moves children 0 to 7 one step along
                // 2, 3, 4, 2. For example, once PressDoTween has set child 1 to z 1, this call
                // sends it to 2, while child 0, pressed to 2, goes to 3.
                for (int i = 0; i < 8; i++)
                {
                    this.DelayCall(i * 0.2f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                        {
                            if (mchildObstacles[myi].transform.localScale.z == 2f)
                            {
                                mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3f, 1.0f);
                            }
                            else if (mchildObstacles[myi].transform.localScale.z == 3f)
                            {
                                mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);
                            }
                            else
                            {
                                mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2f, 1.0f);
                            }
                        }                            
                    }, i);
                }
                for (int i = 8; i < mchildObstacles.Length; i++)
                {
                    this.DelayCall((i - 8) * 0.2f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4.0f, 1.0f); ;
                    }, i);
                }
                break;
            case "SpecialObstaclesType5":
                break;
            case "SpecialObstaclesType6":
                for (int i = 4; i < 18;i ++)
                {
                    this.DelayCall((i - 4) * 0.1f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(4f, 1.0f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType7":
                break;
            case "SpecialObstaclesType8":
                for (int i = 0; i < 4; i++)
                {
                    this.DelayCall(i * 0.5f, (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType9":
                for (int i = 0; i < 2; i++)
                {
                    this.DelayCall((i * 0.5f), (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType10":
                break;
            case "SpecialObstaclesType11":
                for (int i = 0; i < 2; i++)
                {
                    this.DelayCall((i * 0.5f), (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(2.0f, 0.5f);
                    }, i);
                }
                break;
            case "SpecialObstaclesType12":
                break;
            case "SpecialObstaclesType13":
                // Unlike the other variants, these two calls are immediate, with no delay.
                for (int i = 0; i < 2; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScale(4.0f, 1.0f);
                }
                break;
            case "SpecialObstaclesType14":
                for (int i = 0; i < 3; i++)
                {
                    this.DelayCall((i * 0.5f), (myi) =>
                    {
                        if (mchildObstacles[myi] != null)
                            mchildObstacles[myi].GetComponent<Obstacles>().ZScale(3.0f, 0.5f);
                    }, i);
                }
                // Child 3 returns to z 8 at once, matching its size after InitObstaclesState.
                if (mchildObstacles[3] != null)
                    mchildObstacles[3].GetComponent<Obstacles>().ZScale(8.0f, 1.0f); ;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets the z-scale of each variant's growing children to smaller values over 0.1 seconds
    /// through ZScaleOnce. For instance, variant 1 children, grown to 2.5 by the other methods, are
    /// set to 0.5, and variant 14's child 3 goes from 8 to 4. Variants with an empty case do
    /// nothing.
    /// </summary>
    public void PressDoTween()
    {
        switch (gameObject.name)
        {
            case "SpecialObstaclesType0":
                break;
            case "SpecialObstaclesType1":
                for (int i = 21; i < mchildObstacles.Length; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(0.5f, 0.1f);
                }
                break;
            case "SpecialObstaclesType2":
                break;
            case "SpecialObstaclesType3":
                for (int i = 1; i < mchildObstacles.Length; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(2f, 0.1f);
                }
                break;
            case "SpecialObstaclesType4":
                // Children 0 and 6 get 2 and 3, while children 1 to 5 and 7 onward drop to 1, so
                // once these finish, the next ReStartZScaleDoTween moves them to 3, 4 and 2
                // respectively.
                if (mchildObstacles[0] != null)
                    mchildObstacles[0].GetComponent<Obstacles>().ZScaleOnce(2f, 0.1f);
                if (mchildObstacles[1] != null)
                    mchildObstacles[1].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[2] != null)
                    mchildObstacles[2].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[3] != null)
                    mchildObstacles[3].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[4] != null)
                    mchildObstacles[4].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[5] != null)
                    mchildObstacles[5].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[6] != null)
                    mchildObstacles[6].GetComponent<Obstacles>().ZScaleOnce(3f, 0.1f);
                if (mchildObstacles[7] != null)
                    mchildObstacles[7].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                for (int i = 8; i < mchildObstacles.Length; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                }
                break;
            case "SpecialObstaclesType5":
                break;
            case "SpecialObstaclesType6":
                for (int i = 4; i < 18; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(2f, 0.1f);
                }
                break;
            case "SpecialObstaclesType7":
                break;
            case "SpecialObstaclesType8":
                // Each of children 0 to 3 gets its own value, ranging from 0.5 for child 2 up to
                // 1.5 for child 1.
                if (mchildObstacles[0] != null)
                    mchildObstacles[0].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                if (mchildObstacles[1] != null)
                    mchildObstacles[1].GetComponent<Obstacles>().ZScaleOnce(1.5f, 0.1f);
                if (mchildObstacles[2] != null)
                    mchildObstacles[2].GetComponent<Obstacles>().ZScaleOnce(0.5f, 0.1f);
                if (mchildObstacles[3] != null)
                    mchildObstacles[3].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                break;
            case "SpecialObstaclesType9":
                for (int i = 0; i < 2; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(0.8f, 0.1f);
                }
                break;
            case "SpecialObstaclesType10":
                break;
            case "SpecialObstaclesType11":
                for (int i = 0; i < 2; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                }
                break;
            case "SpecialObstaclesType12":
                break;
            case "SpecialObstaclesType13":
                for (int i = 0; i < 2; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(1f, 0.1f);
                }
                break;
            case "SpecialObstaclesType14":
                for (int i = 0; i < 3; i++)
                {
                    if (mchildObstacles[i] != null)
                        mchildObstacles[i].GetComponent<Obstacles>().ZScaleOnce(2f, 0.1f);
                }
                if (mchildObstacles[3] != null)
                    mchildObstacles[3].GetComponent<Obstacles>().ZScaleOnce(4f, 0.1f); ;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns the serialized array itself rather than a copy, so any change a caller makes to its
    /// entries alters what this script animates.
    /// </summary>
    public GameObject[] getchildObstacles()
    {
        return mchildObstacles;
    }
}
