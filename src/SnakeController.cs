/*
 * Steers the snake head in the through scene and handles everything it touches. Touches pick a
 * target point and start a turn toward it, and Update moves the head along its own up axis every
 * frame: fast while far from the target, slow once near it. Trigger contacts collect coins, spawn
 * rockets, apply bombs and magnets, fail the round on obstacles and walls, or start the door
 * animation, after which Update hides body segments one at a time and hands control back to the
 * game scene. State is shared through GamePref.sInstance (game state, body count, skin index,
 * touch gate) and through ThroughSceneAI's move flag and speed. Awake must run before Start,
 * because Start reads the ThroughSceneAI reference that Awake looks up.
 */
using DD;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using DG.Tweening;

//蛇的控制器
public class SnakeController : MonoBehaviour
{
    /// <summary>
    /// Gaps between neighbouring mSnakeDistance markers, filled once by Init. It has one entry
    /// fewer than the marker array, and no entries if there are fewer than two markers.
    /// </summary>
    private List<float> mSnakeDis = new List<float>();//蛇的距離

    /// <summary>
    /// Local copy of ThroughSceneAI.mIsMoveForThroghScene. Each write to the shared flag is copied
    /// here right away, and Update reads only this copy.
    /// </summary>
    private bool mIsMoveForward;
    /// <summary>
    /// Marker objects. Init measures the gaps between them, and ShowSnakeBody stacks segments at
    /// the second one, so at least two entries are needed.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeDistance;

    /// <summary>
    /// Same component as mThroughSceneAI, found again by the same path in Start. It is used for the
    /// prop energy calls.
    /// </summary>
    private ThroughSceneAI mThroughSceneAIGameObject;

    /// <summary>
    /// Last touch point, compared with transform.localPosition. It is reset to the head's own
    /// position once the head is within 50 units of it.
    /// </summary>
    private Vector3 mTargetPos = Vector3.zero;

    [SerializeField]
    private GameObject mRocketPrefab;

    /// <summary>
    /// World position of the coin counter, where collected coins fly to.
    /// </summary>
    private Vector3 mTargetPosition;

    [SerializeField]
    private GameObject mMagnetEffect;

    [SerializeField]
    private GameObject[] mSnakeType;//蛇的类型

    private bool mIsStart;

    [SerializeField]
    private GameObject mFailedEffect;

    /// <summary>
    /// Names of the pending delayed calls for a body ripple, so a bomb, the door or the last ripple
    /// step can cancel them with DelayKill.
    /// </summary>
    private List<string> mTimerName = new List<string>();
    /// <summary>
    /// Copy of SnakeParent's segment list taken in Start. The door animation in Update indexes it
    /// with mSnakeBodyNumber.
    /// </summary>
    private List<GameObject> mSnakeBody = new List<GameObject>();

    [SerializeField]
    private GameObject[] mSnakeBodyEffect;

    private float mDistance;
    /// <summary>
    /// Magnet effect currently attached to the head. It is removed early on an obstacle or door
    /// while magnetic through is on, otherwise after 6 seconds.
    /// </summary>
    private GameObject mShowMagnetEffect;
    /// <summary>
    /// Two-point line from the head toward the target. Both points are set to the head when the
    /// head is near the target or during the door animation.
    /// </summary>
    private LineRenderer line;
    private ThroughSceneAI mThroughSceneAI;
    /// <summary>
    /// True while a bomb ripple is pending. It stops coins from starting their own ripple, and
    /// DestroyBomb or a too-short snake clears it.
    /// </summary>
    private bool mIsHaveBombEffect;

    /// <summary>
    /// Adds up frame time during the door animation. Each time it passes mMaxTime (0.17 s), one
    /// more segment is hidden. Five segments take about 5 × 0.17 = 0.85 s plus frame overshoot.
    /// </summary>
    private float mTimer;
    private int mSnakeBodyNumber;
    private float mMaxTime;

    [SerializeField]
    private GameObject mFingerImage;//手指图片

    void Awake()
    {
        // Touches reach OnTouch through the DDTouchSingle on this ThroughSceneAI object.
        mThroughSceneAI = GameObject.Find("ThroughSceneCanvas/ThroughSceneAI").GetComponent<ThroughSceneAI>();
        DDTouchSingle mDDTouch = mThroughSceneAI.gameObject.GetComponent<DDTouchSingle>();
        mDDTouch.AddCallback(OnTouch);
        // Shows the skin chosen by mSkinIndex, which is 1-based.
        ShowSnakeType(null);
    }

    // Use this for initialization
    void Start()
    {
        mTargetPosition = GameObject.Find("ThroughSceneCanvas (1)/ThroughSceneCoin").transform.position;
        mThroughSceneAIGameObject = GameObject.Find("ThroughSceneCanvas/ThroughSceneAI").GetComponent<ThroughSceneAI>();

        // Starts with whatever moving state the shared flag already holds.
        mIsMoveForward = mThroughSceneAI.mIsMoveForThroghScene;
        mIsHaveBombEffect = false;

        mTimerName.Clear();
        Init();

        // SnakeParent returns a fresh list, so this copy is not affected by later changes to that
        // list.
        List<GameObject> tempSnakeBody = transform.parent.GetComponent<SnakeParent>().GetSnakeBody();
        for (int i = 0; i < tempSnakeBody.Count; i++)
        {
            mSnakeBody.Add(tempSnakeBody[i]);
        }
        // Activates the first mSnakeBodyCount segments at zero scale and deactivates the rest.
        ShowSnakeBody();

        mSnakeBodyNumber = 0;
        mMaxTime = 0.17f;

        // Line added at runtime, with a 2-point line, yellow to red colours and a 0.05 width,
        // drawn in world space.
        line = gameObject.AddComponent<LineRenderer>();
        line.material = new Material(Shader.Find("Particles/Additive"));
        line.SetVertexCount(2);
        line.SetColors(Color.yellow, Color.red);
        line.SetWidth(0.05F, 0.05F);
        line.useWorldSpace = true;


        // OnTouch ignores input until mIsStartTouch is true, and ShowFingerTipe sets that flag
        // after its delay.
        if (GamePref.sInstance.mThroughTipeSceneShow > 3)
        {
            ShowFingerTipe(3f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame: in EndThrough, movement stops and the id-500 turn tween is killed,
        // so the head neither moves nor turns.
        if (GamePref.sInstance.mGameState == GamePref.GameState.EndThrough)
        {
            mThroughSceneAI.mIsMoveForThroghScene = false;
            mIsMoveForward = mThroughSceneAI.mIsMoveForThroghScene;
            DOTween.Kill(500);
        }

        if (mIsMoveForward)
        {
            mDistance = Vector3.Distance(transform.localPosition, mTargetPos);
            // Near the target, the target is moved onto the head itself, so the distance stays
            // zero until the next touch and the slow branch keeps running. The speed becomes 0.3
            // here, except during ThroughAnimation, which keeps the door's speed of 3.
            if (mDistance < 50f)
            {

                line.SetPosition(0, transform.position);
                line.SetPosition(1, transform.position);

                mTargetPos = transform.localPosition;
                if (GamePref.sInstance.mGameState!= GamePref.GameState.ThroughAnimation)
                {
                    mThroughSceneAI.mThroughSceneSnakeMoveSpeed = 0.3f;
                }
                
                // Translate works in the head's own space, so the direction comes from the
                // rotation set by TurnTo.
                transform.Translate(Vector3.up * Time.deltaTime * mThroughSceneAI.mThroughSceneSnakeMoveSpeed);
            }
            else
            {

                line.SetPosition(0, transform.position);
                // The line's far end is mTargetPos divided by 100.
                line.SetPosition(1, mTargetPos / 100);

                if (GamePref.sInstance.mGameState != GamePref.GameState.ThroughAnimation)
                {
                    // Far from the target the speed becomes 3, unless the door animation is
                    // running.
                    mThroughSceneAI.mThroughSceneSnakeMoveSpeed = 3f;
                }
                transform.Translate(Vector3.up * Time.deltaTime * mThroughSceneAI.mThroughSceneSnakeMoveSpeed);
            }

            // Door animation: the head keeps moving while segments are removed one per mMaxTime.
            if (GamePref.sInstance.mGameState == GamePref.GameState.ThroughAnimation)
            {
                line.SetPosition(0, transform.position);
                line.SetPosition(1, transform.position);

                mTimer += Time.deltaTime;
                if (mTimer > mMaxTime)
                {
                    // Step n zeroes the scale of segments 0 through n and turns off segment n's
                    // collider. At step 0, only segment 0 is zeroed.
                    NarrowSnakeBody(mSnakeBodyNumber);
                    mSnakeBody[mSnakeBodyNumber].transform.localScale = new Vector3(0f, 0f, 0f);
                    mSnakeBody[mSnakeBodyNumber].GetComponent<SphereCollider>().enabled = false;
                    mSnakeBodyNumber++;

                    mTimer = 0;
                    // After mSnakeBodyCount steps, the scene returns to the main game. GameAI is
                    // re-enabled with audio, the through scene is popped, Resurrection is called,
                    // music resumes if audio is on, and the state becomes PlayGame.
                    if (mSnakeBodyNumber >= GamePref.sInstance.mSnakeBodyCount)
                    {
                        mIsMoveForward = false;
                        GameObject tempGameAI = GameObject.Find("GameSceneCanvas/GameAI").gameObject;
                        if (tempGameAI != null)
                        {
                            tempGameAI.GetComponent<GameAI>().enabled = true;
                            tempGameAI.GetComponent<GameAI>().SetIsPlayAudio(true);
                        }

                        DDLoadLevel.PopScene(1);

                        GameObject tempGameSceneParent = GameObject.Find("GameSceneCanvas/GameSceneParent").gameObject;
                        if (tempGameSceneParent != null)
                        {
                            tempGameSceneParent.GetComponentInChildren<GameController>().Resurrection();
                        }

                        if (GamePref.sInstance.mIsPlayAudio)
                        {
                            GamePool.PlayBackGroundAudio背景音乐();
                        }
                        GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Always returns true. It acts only after mIsStartTouch is set, and steers only while the
    /// state is neither EndThrough nor ThroughAnimation.
    /// </summary>
    private bool OnTouch(DDTouch touch)
    {
        if (GamePref.sInstance.mIsStartTouch)
        {
            if (GamePref.sInstance.mGameState != GamePref.GameState.EndThrough
                && GamePref.sInstance.mGameState != GamePref.GameState.ThroughAnimation)
            {

                PointerEventData pointerEventData = new PointerEventData(EventSystem.current);
                pointerEventData.position = Input.mousePosition;
                List<RaycastResult> list = new List<RaycastResult>();
                // UI objects under the mouse position decide what happens. With no hit, the touch
                // does nothing.
                EventSystem.current.RaycastAll(pointerEventData, list); //获取所有射线投射到的UI对象
                // The steering block runs once for each hit before the pause button. If the pause
                // button is found, the method returns at once.
                foreach (var item in list)
                {
                    
                    if (item.gameObject.name.Equals("ThroughScenePuaseButton"))
                    {
                        return true;
                    }
                    mThroughSceneAI.mIsMoveForThroghScene = true;
                    mIsMoveForward = mThroughSceneAI.mIsMoveForThroghScene;
                    // The first steering touch switches to PlayThrough. It tags every wall from
                    // ThroughSceneAI as "Wall", which OnTriggerEnter treats as fatal, and hides
                    // the finger hint.
                    if (!mIsStart)
                    {
                        mIsStart = true;
                        GamePref.sInstance.mGameState = GamePref.GameState.PlayThrough;
                        GameObject[] tempoWall = GameObject.Find("ThroughSceneCanvas/ThroughSceneAI").GetComponent<ThroughSceneAI>().GetWall();
                        for (int i = 0; i < tempoWall.Length; i++)
                        {
                            tempoWall[i].tag = "Wall";
                        }

                        DOTween.Kill(500);
                        mFingerImage.transform.parent.gameObject.SetActive(false);
                    }

                    // Kills the running turn so the new turn replaces it instead of competing with
                    // it.
                    DOTween.Kill(500);
                    Vector3 targetPos = touch.Position;
                    mTargetPos = targetPos;
                    // Direction from the head's local position to the touch, with z fixed at -20.
                    Vector3 mTar = new Vector3(touch.Position.x, touch.Position.y, -20) - transform.localPosition;
                    // Atan2(x, y) measures from the +Y axis toward +X. For example, mTar = (1, 1)
                    // gives 45, and TurnTo rotates z to -45, turning the head from up toward
                    // up-right.
                    float angle = Mathf.Atan2(mTar.x, mTar.y) * Mathf.Rad2Deg;//求出竖直坐标轴到传入坐标点的夹角(角度)
                    TurnTo(angle);
                }
            }
            else
            {
                // Touches during EndThrough stop movement again.
                if (GamePref.sInstance.mGameState == GamePref.GameState.EndThrough)
                {
                    mThroughSceneAI.mIsMoveForThroghScene = false;
                    mIsMoveForward = mThroughSceneAI.mIsMoveForThroghScene;
                    DOTween.Kill(500);
                }
            }
        }
       
        return true;
    }

    //转向目标
    private void TurnTo(float angle)
    {
        // Turns over 0.5 s. Id 500 lets other code stop the turn with DOTween.Kill(500).
        transform.DORotate(new Vector3(0, 0, -angle), 0.5f).SetId(500);//旋转效果转向
    }

    private void MoveToTargetPosition(Vector3 aTouchPosition)
    {
        // Moves the head to the touch point over 1 s under id 1000, then resumes forward movement
        // and sets mMoveLerp to 1.
        transform.DOLocalMove(new Vector3(aTouchPosition.x, aTouchPosition.y, -20), 1f).SetId(1000).OnComplete(delegate ()
        {
            mIsMoveForward = true;
            GamePref.sInstance.mMoveLerp = 1;
        });//移动位置
    }

    private void Init()
    {
        float tempf = 0;
        // Starts at 1 to pair each marker with the one before it. Markers at 0, 2 and 5 along one
        // axis give [2, 3].
        for (int i = 1; i < mSnakeDistance.Length; i++)
        {
            tempf = Vector3.Distance(mSnakeDistance[i].transform.position, mSnakeDistance[i - 1].transform.position);
            mSnakeDis.Add(tempf);
        }
    }

    //显示蛇身体
    private void ShowSnakeBody()
    {
        List<GameObject> tempSnakeBody = transform.parent.GetComponent<SnakeParent>().GetSnakeBody();
        Vector3 tempVector3 = Vector3.zero;
        // mSnakeBodyCount must not exceed the list length. Every active segment starts at the
        // second marker's position in the parent's local space, with zero scale.
        for (int i = 0; i < GamePref.sInstance.mSnakeBodyCount; i++)
        {
            tempSnakeBody[i].SetActive(true);
            tempVector3 = transform.parent.transform.InverseTransformPoint(mSnakeDistance[1].transform.position);
            tempSnakeBody[i].transform.localPosition = tempVector3;
            tempSnakeBody[i].transform.localScale = new Vector3(0,0,0);
        }
        // Segments beyond the body count are hidden.
        for (int i = GamePref.sInstance.mSnakeBodyCount; i < tempSnakeBody.Count; i++)
        {
            tempSnakeBody[i].SetActive(false);
        }
    }

    private void ShowSnakeBodyTrigger()
    {
        List<GameObject> tempSnakeBody = transform.parent.GetComponent<SnakeParent>().GetSnakeBody();
        // Enables the colliders of the active segments and tags them. With a count of 4, indexes
        // 0–2 become StartSnakeBody and 3 becomes EndSnakeBody. With a count of 1, only index 0 is
        // tagged EndSnakeBody.
        for (int i = 0; i < GamePref.sInstance.mSnakeBodyCount; i++)
        {
            tempSnakeBody[i].GetComponent<SphereCollider>().enabled = true;
            if (i == GamePref.sInstance.mSnakeBodyCount - 1)
            {
                tempSnakeBody[i].tag = "EndSnakeBody";
            }
            else
            {
                tempSnakeBody[i].tag = "StartSnakeBody";
            }
        }
    }

    public List<float> GetSnakeDis()
    {
        // Returns the list itself, so callers share it with this object.
        return mSnakeDis;
    }

    /// <summary>
    /// Each tag check is a separate if, so one contact runs only the branches whose tag matches.
    /// </summary>
    private void OnTriggerEnter(Collider collider)
    {

        if (collider.gameObject.tag == "Coin")
        {
            // Without magnetic through, the coin is collected at once. With it, the coin is first
            // pulled onto the head over 0.2 s, then collected the same way.
            if (!GamePref.sInstance.mIsHaveMagneticThrough)
            {
                GamePool.SpawnPlayAudio_吃到金币的声音(this);

                // Flashes the snake material for 0.2 s.
                GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(true);
                this.DelayCall(0.2f, () =>
                {
                    GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(false);
                });

                // Turning off the coin's collider stops it from being collected twice while it
                // flies away.
                collider.gameObject.GetComponent<SphereCollider>().enabled = false;
                collider.gameObject.GetComponent<CoinController>().SetIsRotate();
                collider.gameObject.GetComponent<CoinController>().GetChildGameObject().layer = 13;
                collider.gameObject.layer = 13;

                // Ripple along the body. Controller i runs after i × 0.1 s, so 5 controllers run
                // at 0, 0.1, 0.2, 0.3 and 0.4 s. Shown segments push their skin to z -40 and play
                // BackAnimation.
                if (!mIsHaveBombEffect)
                {

                    SnakeBodyController[] tempSnakeBody = transform.parent.GetComponentsInChildren<SnakeBodyController>();
                    for (int i = 0; i < tempSnakeBody.Length; i++)
                    {
                        mTimerName.Add("TimerName" + i);
                        this.DelayCall("TimerName" + i, i * 0.1f, (myi) =>
                         {
                             if (tempSnakeBody[myi].mIsShow)
                             {
                                 tempSnakeBody[myi].GetShowSnakeSkins().transform.DOLocalMoveZ(-40f, 0.1f).SetId(1000);
                                 tempSnakeBody[myi].BackAnimation();
                             }

                             // The last step cancels every recorded timer and empties the list.
                             if (myi == tempSnakeBody.Length - 1)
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

                // The coin flies to the counter in 0.5 s. It is then destroyed, mObstacleCoinValue
                // is added to mCoin, and the change event is sent.
                collider.gameObject.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                    .OnComplete(delegate()
                    {
                        Destroy(collider.gameObject);
                        GamePref.sInstance.mCoin += GamePref.sInstance.mObstacleCoinValue;
                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    });//移动位置

            }
            else
            {

                // With magnetic through, the coin first moves onto the head in 0.2 s, then runs
                // the same collection as the other branch.
                collider.transform.DOMove(gameObject.transform.position, 0.2f).OnComplete(delegate ()
                {
                    GamePool.SpawnPlayAudio_磁铁的声音(this);

                    GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(true);
                    this.DelayCall(0.2f, () =>
                    {
                        GetComponentInChildren<SnakeMaterials>().SetSnakeMaterials(false);
                    });


                    collider.gameObject.GetComponent<SphereCollider>().enabled = false;
                    collider.gameObject.GetComponent<CoinController>().SetIsRotate();
                    collider.gameObject.GetComponent<CoinController>().GetChildGameObject().layer = 13;
                    collider.gameObject.layer = 13;//修改金币的层级，避免遮挡

                    if (!mIsHaveBombEffect)
                    {

                        SnakeBodyController[] tempSnakeBody = transform.parent.GetComponentsInChildren<SnakeBodyController>();
                        for (int i = 0; i < tempSnakeBody.Length; i++)
                        {
                            mTimerName.Add("TimerName" + i);
                            this.DelayCall("TimerName" + i, i * 0.1f, (myi) =>
                            {
                                if (tempSnakeBody[myi].mIsShow)
                                {
                                    tempSnakeBody[myi].GetShowSnakeSkins().transform.DOLocalMoveZ(-40f, 0.1f).SetId(1000);
                                    tempSnakeBody[myi].BackAnimation();
                                }

                                if (myi == tempSnakeBody.Length - 1)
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

                    collider.gameObject.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                    .OnComplete(delegate ()
                    {
                        Destroy(collider.gameObject);
                        GamePref.sInstance.mCoin += GamePref.sInstance.mObstacleCoinValue;
                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    });
                });//透视移动位置
            }



        }


        // A rocket pickup is replaced by a rocket fired from the head.
        if (collider.gameObject.tag == "Rocket")
        {
            GamePool.SpawnPlayAudio_导弹飞的声音(this);

            Destroy(collider.gameObject);
            CreateRocket();
        }

        if (collider.gameObject.tag == "Bomb")
        {
            // Set before cancelling old ripples, so coins collected during the bomb ripple start
            // no ripple of their own.
            mIsHaveBombEffect = true;
            if (mTimerName.Count > 0)
            {
                for (int i = 0; i < mTimerName.Count; i++)
                {
                    this.DelayKill(mTimerName[i]);
                }
            }
            mTimerName.Clear();
            Destroy(collider.gameObject);

            SnakeBodyController[] tempSnakeBody = transform.parent.GetComponentsInChildren<SnakeBodyController>();
            // The bomb only takes effect with more than two body controllers. Otherwise the flag
            // is cleared and the snake loses nothing.
            if (tempSnakeBody.Length > 2)
            {
                for (int i = 0; i < tempSnakeBody.Length; i++)
                {
                    mTimerName.Add("TimerName" + i);
                    this.DelayCall("TimerName" + i, i * 0.1f, (myi) =>
                    {
                        if (tempSnakeBody[myi].mIsShow)
                        {
                            tempSnakeBody[myi].GetShowSnakeSkins().transform.DOLocalMoveZ(-40f, 0.1f).SetId(1000);
                            tempSnakeBody[myi].BackAnimation();
                        }

                        // When the ripple reaches segment mSnakeBodyCount - 1, DestroyBomb runs
                        // 0.1 s later. If that index is not among the controllers, it is not
                        // scheduled here, and only the door calls it.
                        if (myi == GamePref.sInstance.mSnakeBodyCount - 1)
                        {
                            this.DelayCall(0.1f, () => 
                            {
                                DestroyBomb();
                            });
                        }

                        if (myi == tempSnakeBody.Length - 1)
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
                mIsHaveBombEffect = false;
            }

        }

        if (collider.gameObject.tag == "Magnet")
        {
            // The magnet effect follows the head as a child and is destroyed after 6 seconds.
            GameObject go = Instantiate(mMagnetEffect);
            go.transform.parent = transform;
            go.transform.localPosition = new Vector3(0, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            mShowMagnetEffect = go;
            Destroy(go.gameObject, 6);
            Destroy(collider.gameObject);

            // The energy display is handled by ThroughSceneAI.
            mThroughSceneAIGameObject.ShowMagnetEnergy();
        }

        if (collider.gameObject.tag == "PressProp")
        {
            Destroy(collider.gameObject);
            mThroughSceneAIGameObject.ShowPressPropEnergy();
        }

        if (collider.gameObject.tag == "StaticProp")
        {
            Destroy(collider.gameObject);
            mThroughSceneAIGameObject.ShowStaticPropEnergy();
        }

        if (collider.gameObject.tag == "Obstacle" || collider.gameObject.tag == "Wall")
        {
            // Vibrates for 50 ms when vibration is enabled.
            if (GamePref.sInstance.mIsEarthquakeDong) DDVibrator.Vibrate毫秒(50);

            if (GamePref.sInstance.mIsHaveMagneticThrough)
            {
                if (mShowMagnetEffect!=null)
                {
                    Destroy(mShowMagnetEffect);
                }
            }

            // The failure effect is placed at mFailedEffect's position on layer 17.
            GameObject tempFailedEffect = GamePool.Spawn碰撞到障碍失败的特效_FailedEffect(this).gameObject;
            GamePool.SpawnPlayAudio_失败的声音(this);

            tempFailedEffect.transform.position = mFailedEffect.transform.position;
            tempFailedEffect.transform.localScale = new Vector3(1, 1, 1);
            tempFailedEffect.layer = 17;
            // EndThrough makes Update and OnTouch stop all movement and turning.
            GamePref.sInstance.mGameState = GamePref.GameState.EndThrough;

            // After 1 s it returns to the main game like the door path, but here music always
            // plays.
            this.DelayCall(1f, () =>
            {
                GameObject tempGameAI = GameObject.Find("GameSceneCanvas/GameAI").gameObject;
                if (tempGameAI != null)
                {
                    tempGameAI.GetComponent<GameAI>().enabled = true;
                    tempGameAI.GetComponent<GameAI>().SetIsPlayAudio(true);
                }

                DDLoadLevel.PopScene(1);

                GameObject tempGameSceneParent = GameObject.Find("GameSceneCanvas/GameSceneParent").gameObject;
                if (tempGameSceneParent != null)
                {
                    tempGameSceneParent.GetComponentInChildren<GameController>().Resurrection();
                }

                GamePool.PlayBackGroundAudio背景音乐();
                GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
            });
        }


        if (collider.gameObject.tag == "door")
        {
            // The door starts the exit animation. Turning stops and pending ripples are cancelled.
            // A pending bomb is applied right away.
            GamePref.sInstance.mGameState = GamePref.GameState.ThroughAnimation;
            if (GamePref.sInstance.mIsHaveMagneticThrough)
            {
                if (mShowMagnetEffect != null)
                {
                    Destroy(mShowMagnetEffect);
                }
            }
            DOTween.Kill(500);
            if (mTimerName.Count > 0)
            {
                for (int i = 0; i < mTimerName.Count; i++)
                {
                    this.DelayKill(mTimerName[i]);
                }
            }
            mTimerName.Clear();
            if (mIsHaveBombEffect)
            {
                DestroyBomb();
            }

            mThroughSceneAI.mIsMoveForThroghScene = true;
            mIsMoveForward = mThroughSceneAI.mIsMoveForThroghScene;

            // The head keeps moving at speed 3 but is hidden and its collider turned off. Its
            // segments get colliders and tags, and Update then removes them one by one.
            mThroughSceneAI.mThroughSceneSnakeMoveSpeed = 3f;
            transform.localScale = new Vector3(0, 0, 0);

            GetComponent<SphereCollider>().enabled = false;
            ShowSnakeBodyTrigger();
            
        }
    }

    public void DestroyBomb()
    {//销毁炸弹
        GamePool.SpawnPlayAudio_蛇被炸的声音(this);

        List<GameObject> tempSnakeBody = transform.parent.GetComponent<SnakeParent>().GetSnakeBody();
        // More than 6 segments lose a random 3–5, since Random.Range's upper bound of 6 is
        // excluded. For example, 10 segments leave 5–7. Six or fewer are set to exactly 2.
        if (GamePref.sInstance.mSnakeBodyCount > 6)
        {
            int tempShowNumber = Random.Range(3, 6);
            int tempSnakeTransParent = GamePref.sInstance.mSnakeBodyCount;

            GamePref.sInstance.mSnakeBodyCount -= tempShowNumber;
            // Walks from the end of the list down to the new count and deactivates each segment.
            // An explosion appears only where a segment was active. For example, with an old count
            // of 10, a new count of 6 and a list of 12, indexes 11–6 are hidden and effects appear
            // at 9–6.
            for (int i = tempSnakeBody.Count - 1; i >= GamePref.sInstance.mSnakeBodyCount; i--)
            {//隐藏剩余的蛇身体
                if (i < tempSnakeTransParent && i >= GamePref.sInstance.mSnakeBodyCount)
                {
                    // The effect is chosen by mSkinIndex - 1, the same 1-based skin index used by
                    // ShowSnakeType.
                    GameObject tempEffect = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
                    tempEffect.transform.parent = tempSnakeBody[i].transform.parent.transform;
                    tempEffect.transform.localScale = new Vector3(1,1,1);
                    tempEffect.transform.localPosition = tempSnakeBody[i].transform.localPosition;
                    tempEffect.ddexSetLayer把父Layer赋给本对象及其子孙();
                }
                tempSnakeBody[i].SetActive(false);
            }
        }
        else
        {
            int tempShowNumber = 2;
            int tempSnakeTransParent = GamePref.sInstance.mSnakeBodyCount;

            GamePref.sInstance.mSnakeBodyCount = tempShowNumber;
            for (int i = tempSnakeBody.Count - 1; i >= GamePref.sInstance.mSnakeBodyCount; i--)
            {//隐藏剩余的蛇身体
                if (i < tempSnakeTransParent && i >= GamePref.sInstance.mSnakeBodyCount)
                {
                    GameObject tempEffect = Instantiate(mSnakeBodyEffect[GamePref.sInstance.mSkinIndex - 1]);
                    tempEffect.transform.parent = tempSnakeBody[i].transform.parent.transform;
                    tempEffect.transform.localScale = new Vector3(1, 1, 1);
                    tempEffect.transform.localPosition = tempSnakeBody[i].transform.localPosition;
                    tempEffect.ddexSetLayer把父Layer赋给本对象及其子孙();
                }
                tempSnakeBody[i].SetActive(false);
            }
        }

        mIsHaveBombEffect = false;
        // Turns the door's collider back on and sets its trigger flag to true.
        mThroughSceneAI.GetShowDoor().GetComponent<SphereCollider>().enabled = true;
        mThroughSceneAI.GetShowDoor().GetComponent<ThrounghDoorController>().SetIsUseTrigger(true);
    }

    private void CreateRocket()
    {
        GameObject tempRocket = Instantiate(mRocketPrefab);
        tempRocket.transform.parent = GameObject.Find("ThroughSceneCanvas/ThroughParent/RewardProp").transform;
        tempRocket.transform.position = transform.position;
        tempRocket.transform.localScale = new Vector3(1,1,1);
        tempRocket.transform.rotation = transform.rotation;
        tempRocket.name = "CreateRocket";
        // Clearing the trail stops it from drawing a streak from the prefab's spawn point to the
        // head.
        tempRocket.GetComponent<TrailRenderer>().Clear();
    }

    public void ShowSnakeType(object data)
    {//显示蛇的类型
        // Exactly one skin stays active, chosen by mSkinIndex - 1.
        for (int i = 0; i < mSnakeType.Length; i++)
        {
            mSnakeType[i].SetActive(false);
        }
        mSnakeType[GamePref.sInstance.mSkinIndex - 1].SetActive(true);
    }

    public GameObject[] GetSnakeTrye()
    {
        // Returns the serialized array itself, not a copy.
        return mSnakeType;
    }

    private void NarrowSnakeBody(int aNumber)
    {//收缩蛇身体
        // Zeroes the scale of segments 0 through aNumber - 1. With aNumber 0, it zeroes segment 0.
        if (aNumber > 0)
        {
            for (int i = 0; i < aNumber; i++)
            {
                mSnakeBody[i].transform.localScale = new Vector3(0f, 0f, 0f);
            }
        }
        else
        {
            mSnakeBody[0].transform.localScale = new Vector3(0f, 0f, 0f);
        }
    }

    public void ShowFingerTipe(float aTimer)
    {
        // After aTimer seconds, touch is enabled and the finger hint is shown. Its parent is moved
        // under "ThroughSceneCanvas (1)", scaled by 1.5, and placed and rotated like the head.
        this.DelayCall(aTimer, () =>
        {
            GamePref.sInstance.mIsStartTouch = true;
            mFingerImage.transform.parent.parent = GameObject.Find("ThroughSceneCanvas (1)").transform;

            mFingerImage.transform.parent.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            mFingerImage.transform.parent.transform.position = transform.position;
            mFingerImage.transform.parent.transform.rotation = transform.rotation;

            mFingerImage.transform.parent.gameObject.SetActive(true);
            // The finger moves to local Y 100 over 1 s and restarts forever under id 999.
            mFingerImage.transform.DOLocalMoveY(100f, 1f).SetLoops(-1, LoopType.Restart).SetId(999);
        });
    }
}
