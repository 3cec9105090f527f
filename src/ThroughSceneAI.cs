/*
 * Sets up and runs one round of a Unity "through" scene. On Start it fits the perspective camera
 * to the screen, clears shared GamePref flags, picks a random background and hands Init to
 * DelayCall. Init places the walls and the three power-up sliders from the screen size, spawns one
 * snake with its door, and passes a grid layout to ObstacleParent. The snake goes either to a
 * random slot along the walls or, for a randomly chosen special obstacle type, to a fixed spot
 * above the bottom wall; in both cases its two bounding rectangles are written into the SnakeData
 * on the snake parent. Each of the three public Show methods runs a timed power-up: a 0.5 s
 * slide-in, 5 s active and a 0.5 s slide-out, during which it flips GamePref flags, pauses or
 * kills DOTween ids and drives obstacle components, while Update drains that slider's fill over
 * the same 5 s. ShowInit and HideInit switch the round's visuals on and off, and both rely on Init
 * having stored the snake and the door.
 */
using DD;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every serialized reference has to be assigned in the Inspector. Init and the Show methods index
/// mSliderGameObjects and mSliderChildGameObjects at 0 to 2 and mWallGameObjects at 0 to 3, and the
/// snake parent must carry a SnakeData component because every snake path writes into it.
/// </summary>
public class ThroughSceneAI : MonoBehaviour
{

    //金币个数
    [SerializeField]
    private Text mCoinCount;
    //背景图片种类
    [SerializeField]
    private Sprite[] mBackgroundSprites;
    //屏幕左上角的进度条
    [SerializeField]
    private GameObject[] mSliderGameObjects;
    //进度条对应的图片
    [SerializeField]
    private GameObject[] mSliderChildGameObjects;
    //静止道具激活
    private bool mIsStaticPropEnergy = false;
    //静止道具时间
    private float mStaticPropEnergyTimer = 0;
    //静止道具位置
    private Vector3 mStaticPropEnergy = Vector3.zero;
    //磁铁道具激活
    private bool mIsMagnetEnergy = false;
    //磁铁时间
    private float mMagnetEnergyTimer = 0;
    //磁铁道具位置
    private Vector3 mMagnetEnergy = Vector3.zero;
    //按压道具激活
    private bool mIsPressPropEnergy = false;
    //按压时间
    private float mPressPropEnergyTimer = 0;
    //按压道具位置
    private Vector3 mPressPropEnergy = Vector3.zero;

    //墙壁
    [SerializeField]
    private GameObject[] mWallGameObjects;
    //金币
    [SerializeField]
    private GameObject mCoin;
    /// <summary>
    /// Parent for the coin copies made by CreateGameTypeSnakeFood; ShowInit activates it and
    /// HideInit deactivates it.
    /// </summary>
    [SerializeField]
    private GameObject mRewardPropParent;
    //障碍物父体
    [SerializeField]
    private GameObject mObstacleParent;
    //蛇
    [SerializeField]
    private GameObject mSnake;
    //蛇父体
    [SerializeField]
    private GameObject mSnakeParent;
    //临时创建的蛇
    [SerializeField]
    private GameObject mTempSnake;
    //蛇的门
    [SerializeField]
    private GameObject mDoor;
    //摄像机
    [SerializeField]
    private Camera mCameras;
    //显示的门
    private GameObject mShowDoor;
    //蛇移动的速度
    public float mThroughSceneSnakeMoveSpeed;
    //判断蛇从墙里面移动到初始位置的控制条件
    public bool mIsMoveForThroghScene = false;
    //背景色
    [SerializeField]
    private GameObject mBackGround;

    //特殊蛇类型个数
    private int mSpecialObstaclesType = 15;

    //屏幕下放的火焰
    [SerializeField]
    private GameObject mSnakeEffect;
    //蛇的物体
    private GameObject mSnakeGameObject;
    /// <summary>
    /// Canvases that ShowInit scales back to 1 on each call; HideInit leaves them as they are.
    /// </summary>
    [SerializeField]
    private GameObject[] mThroughSceneCanvas;
    /// <summary>
    /// Registers ChangeCoin in Awake, which Unity runs before any Start, so coin events sent from
    /// other objects' Start methods reach this label.
    /// </summary>
    void Awake()
    {
        this.AddListener(GameEventType.ChangeCoin_修改金币的个数, ChangeCoin, null);
        // Clears the touch flag on the GamePref singleton each time this scene's object wakes.
        GamePref.sInstance.mIsStartTouch = false;
    }

    /// <summary>
    /// Order matters here: the GamePref flags are cleared before Init runs, because CreateSnake and
    /// the power-ups set them again for this round.
    /// </summary>
    void Start()
    {
        // The snake camera is reached through the GameAI component at a fixed hierarchy path, and
        // it is switched on only when GetSnakeCamera returns an object.
        if (GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().GetSnakeCamera() != null)
        {
            GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().GetSnakeCamera().SetActive(true);
        }
        // CreateSnake and the Static and Magnet power-ups set these flags to true, so they are
        // reset here to keep values from an earlier round from carrying into this one.
        GamePref.sInstance.mCreateSpecialObstacles = false;
        GamePref.sInstance.mIsHaveMagneticThrough = false;
        GamePref.sInstance.mIsHaveStatic = false;
        mIsMoveForThroghScene = false;
        // The y of GetPositionAtFullScreen(0, 100) is half of the reference screen height in UI
        // units, for example 640 on a 720x1280 screen.
        float tempX = GetPositionAtFullScreen(0, 100).y;
        // Mathf.Atan returns radians and Mathf.Rad2Deg is degrees per radian. The result is the
        // half-angle that frames the top screen edge at a depth of 1110 units. For a 720x1280
        // portrait screen, tempX is 640 and atan(640/1110) is about 29.97 degrees.
        float tempJiaodu = Mathf.Atan(tempX / 1110f) * Mathf.Rad2Deg;
        float shuangbili = Screen.height / (Screen.width * 1.0f);
        // Continuing that example, 29.97 rounds to 30 and the added 1 makes 31. The vertical field
        // of view therefore becomes 62 degrees, slightly wider than the exact 59.94, so the top
        // and bottom edges stay in view.
        float tempSize = Mathf.RoundToInt(tempJiaodu) + 1;
        mCameras.fieldOfView = tempSize * 2;
        if (GamePref.sInstance.mIsPlayAudio)
        {
            GamePool.PlayBackGroundAudio2D背景音乐();
        }

        // Random.Range with int bounds excludes the upper bound, so any index of
        // mBackgroundSprites can be picked; the array needs at least one sprite.
        mBackGround.GetComponent<Image>().sprite = mBackgroundSprites[Random.Range(0, mBackgroundSprites.Length)];
        // Init is handed to DelayCall with a delay of zero instead of being called directly from
        // Start.
        this.DelayCall(0.0f, () =>
        {
            Init();
        });
    }

    /// <summary>
    /// Runs every frame. The Space key leaves this scene and gives control back to GameAI, and each
    /// active power-up advances its own timer and redraws its slider.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Pops this scene through DDLoadLevel, then re-enables the GameAI component and sets
            // the shared game state back to PlayGame.
            DDLoadLevel.PopScene(1);
            GameObject mGameAI = GameObject.Find("GameSceneCanvas/GameAI").gameObject;
            if (mGameAI != null)
            {
                mGameAI.GetComponent<GameAI>().enabled = true;
                GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
            }
        }

        // Each bar drains as 1 - timer / 5, so after 2.5 s of active time the fill is 0.5 and
        // after 5 s it is 0. The flag turns true when the 0.5 s slide-in completes and turns false
        // in the DelayCall 5.5 s after the Show call, about 5 s later, so the bar empties as the
        // power-up ends. Image.fillAmount clamps any negative overshoot to 0.
        if (mIsStaticPropEnergy)
        {
            mStaticPropEnergyTimer += Time.deltaTime;
            mSliderChildGameObjects[0].GetComponent<Image>().fillAmount =1- mStaticPropEnergyTimer / 5;
        }
        if (mIsMagnetEnergy)
        {
            mMagnetEnergyTimer += Time.deltaTime;
            // The Magnet bar (index 1) and the Press bar (index 2) use the same formula, each with
            // its own timer.
            mSliderChildGameObjects[1].GetComponent<Image>().fillAmount = 1 - mMagnetEnergyTimer / 5;
        }
        if (mIsPressPropEnergy)
        {
            mPressPropEnergyTimer += Time.deltaTime;
            mSliderChildGameObjects[2].GetComponent<Image>().fillAmount = 1 - mPressPropEnergyTimer / 5;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        //金币个数
        mCoinCount.text = GamePref.sInstance.mCoin.ToString();
        //墙壁初始化
        float tempX = -GetPositionAtFullScreen(0, 100).x;
        // With the x from the previous call negated, tempX and tempY are the half-width and
        // half-height of the reference screen, both positive, for example 360 and 640 on a
        // 720x1280 screen.
        float tempY = GetPositionAtFullScreen(0, 100).y;

        //进度条初始化，静止道具位置
        float tempPosition = -mSliderGameObjects[0].transform.parent.GetComponent<RectTransform>().localPosition.x + mSliderGameObjects[0].transform.parent.GetComponent<RectTransform>().sizeDelta.x / 2;
        // Shown position of the Static slider in its parent's space: the parent's x offset is
        // undone, half the parent's width is added and half the screen width is subtracted. For
        // example, a parent at x = -200 with width 160 on a 720-wide screen gives 200 + 80 - 360 =
        // -80.
        mStaticPropEnergy = new Vector3(tempPosition - tempX, 0, 0);

        tempPosition = -mSliderGameObjects[1].transform.parent.GetComponent<RectTransform>().localPosition.x + mSliderGameObjects[1].transform.parent.GetComponent<RectTransform>().sizeDelta.x / 2;
        // Same arithmetic for the Magnet slider, using its own parent's offset and width.
        mMagnetEnergy = new Vector3(tempPosition - tempX, 0, 0);

        tempPosition = -mSliderGameObjects[2].transform.parent.GetComponent<RectTransform>().localPosition.x + mSliderGameObjects[2].transform.parent.GetComponent<RectTransform>().sizeDelta.x / 2;
        // Same arithmetic for the Press slider, again using its own parent.
        mPressPropEnergy = new Vector3(tempPosition - tempX, 0, 0);

        // Each slider starts exactly one parent width to the left of its shown position, so the
        // 0.5 s DOLocalMove in its Show method slides it that width to the right. These lines
        // build on the shown positions and therefore have to run after them.
        mSliderGameObjects[0].transform.localPosition = mStaticPropEnergy + new Vector3(-mSliderGameObjects[0].transform.parent.GetComponent<RectTransform>().sizeDelta.x, 0, 0);
        mSliderGameObjects[1].transform.localPosition = mMagnetEnergy + new Vector3(-mSliderGameObjects[1].transform.parent.GetComponent<RectTransform>().sizeDelta.x, 0, 0);
        mSliderGameObjects[2].transform.localPosition = mPressPropEnergy + new Vector3(-mSliderGameObjects[2].transform.parent.GetComponent<RectTransform>().sizeDelta.x, 0, 0);

        // The side walls go 12.5 units past the half-width on each side and the bottom wall sits
        // 70 units above the bottom edge, all at z = -12. On 720x1280 that gives x = 372.5 for
        // wall 0, x = -372.5 for wall 1 and y = -570 for wall 2. Wall 3 is not moved here and
        // keeps its placement from the scene.
        mWallGameObjects[0].transform.localPosition = new Vector3(tempX + 12.5f, 0, -12);
        mWallGameObjects[1].transform.localPosition = new Vector3(-tempX - 12.5f, 0, -12);
        mWallGameObjects[2].transform.localPosition = new Vector3(0, -tempY + 70, -12);

        //场景用宽和高计算出一个数据
        float div = 70;
        // The playfield size is read from the walls just placed, so the walls have to be
        // positioned first. World distances are multiplied by 100, then reduced by 25 across and
        // by 100 down; for example, side walls 7.45 world units apart give 745 - 25 = 720.
        float mAllLine = Vector3.Distance(mWallGameObjects[0].transform.position, mWallGameObjects[1].transform.position) * 100 - 25;
        float mAllVertical = Vector3.Distance(mWallGameObjects[2].transform.position, mWallGameObjects[3].transform.position) * 100 - 100;
        float mAllLines = Mathf.FloorToInt(mAllLine / div);
        float mAllVerticals = Mathf.FloorToInt(mAllVertical / div);
        // Grid origin for the obstacles. startX is half of a 70-unit cell to the right of the left
        // screen edge, for example -360 + 35 = -325.
        float startX = -tempX + div / 2;
        // startY begins at the local y of wall 3's parent, then shifts by +14, by -50 and by half
        // a cell down.
        float startY = mWallGameObjects[3].transform.parent.transform.localPosition.y + 14 - 50 - div / 2;

        //创建蛇
        CreateSnake();

        //显示障碍物
        mObstacleParent.SetActive(true);
        // CreateSnake has already run by this point, so GamePref.mCreateSpecialObstacles and, on
        // the special path, mSpecialObstaclesType hold this round's values. SetData is called
        // before InitScene so the origin and the sizes are in place when the scene is built.
        mObstacleParent.GetComponent<ObstacleParent>().SetData(startX, startY, mAllLine, mAllVertical);
        //创建障碍物
        mObstacleParent.GetComponent<ObstacleParent>().InitScene();
    }
    /// <summary>
    /// Maps percentages of the screen (0 to 100 on each axis, 50 at the center) to UI units of a
    /// reference screen centered on 0. When GetScreenAspect1 is below 1 the width is fixed at 720
    /// and the height follows the screen's ratio; otherwise the height is fixed at 1280 and the
    /// width follows. For example, a 1080x1920 screen in the first branch gives 720x1280, so (0,
    /// 100) returns (-360, 640) and (50, 50) returns (0, 0).
    /// </summary>
    public static Vector2 GetPositionAtFullScreen(float x_0_100, float y_0_100)
    {
        float width, height;//当前应该占满满屏的宽和高
        if (DD.DDPositionCenter.GetScreenAspect1() < 1)
        {
            width = 720;
            height = width * (Screen.height * 1f / Screen.width);
        }
        else
        {
            height = 1280;
            width = height * (Screen.width * 1f / Screen.height);
        }
        // Values outside 0 to 100 are not clamped and give points beyond the screen edges; the
        // division by 100 at the return turns the percent offsets into units.
        float x = width * (x_0_100 - 50);
        float y = height * (y_0_100 - 50);
        return new Vector2(x, y) / 100;
    }

    //显示静止道具
    public void ShowStaticPropEnergy()
    {
        // The slider's resting spot is captured before the slide so the timeout can return it
        // there. A second call while an earlier run is still going captures the current slid-in or
        // mid-slide position instead, and the earlier 5.5 s callback still resets the flag and the
        // timer.
        Vector3 tempPosition = mSliderGameObjects[0].transform.localPosition;
        // The bar starts full, and Update drains it only once the slide-in completes and sets the
        // flag.
        mSliderChildGameObjects[0].GetComponent<Image>().fillAmount = 1;
        // OnComplete fires after the 0.5 s slide, so the power-up takes effect only once the
        // slider is in place.
        mSliderGameObjects[0].transform.DOLocalMove(mStaticPropEnergy, 0.5f).OnComplete((() =>
        {
            mIsStaticPropEnergy = true;
            GamePref.sInstance.mIsHaveStatic = true;
            // DOTween.Pause and DOTween.Play act on every tween with the given id, so the tweens
            // carrying ids 100 and 200 are frozen for the power-up and resumed at the timeout.
            DOTween.Pause(100);
            DOTween.Pause(200);
            // When the special layout was chosen, the first SpecialObstaclesType found under the
            // obstacle parent has its rotation switched off.
            if (GamePref.sInstance.mCreateSpecialObstacles)
            {
                mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().SetIsRoate(false);
            }
        }));

        // The 5.5 s is counted from the Show call, which is the 0.5 s slide-in plus 5 s active.
        // The callback undoes every step of the OnComplete, resets the timer for the next use and
        // slides the bar back over 0.5 s.
        this.DelayCall(5.5f, () =>
        {
            mIsStaticPropEnergy = false;
            GamePref.sInstance.mIsHaveStatic = false;
            DOTween.Play(100);
            DOTween.Play(200);
            if (GamePref.sInstance.mCreateSpecialObstacles)
            {
                mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().SetIsRoate(true);
            }
            mStaticPropEnergyTimer = 0;
            mSliderGameObjects[0].transform.DOLocalMove(tempPosition, 0.5f);
        });
    }

    //显示磁铁道具
    public void ShowMagnetEnergy()
    {
        // Follows the same timing as the Static power-up: the resting spot is remembered, the
        // slider slides in over 0.5 s, the effect starts on completion and it is undone 5.5 s
        // after the call.
        Vector3 tempPosition = mSliderGameObjects[1].transform.localPosition;
        mSliderChildGameObjects[1].GetComponent<Image>().fillAmount = 1;
        mSliderGameObjects[1].transform.DOLocalMove(mMagnetEnergy, 0.5f).OnComplete((() =>
        {
            mIsMagnetEnergy = true;
            GamePref.sInstance.mIsHaveMagneticThrough = true;
            // The enlarge event is sent on activation and the narrow event at the timeout, each
            // together with the matching change to the GamePref magnet flag.
            DDEvent.SendEvent(GameEventType.EnlargeCoinTrigger_放大触发器, null);
        }));

        this.DelayCall(5.5f, () =>
        {
            mIsMagnetEnergy = false;
            GamePref.sInstance.mIsHaveMagneticThrough = false;
            DDEvent.SendEvent(GameEventType.NarrowCoinTrigger_缩小触发器, null);
            mMagnetEnergyTimer = 0;
            mSliderGameObjects[1].transform.DOLocalMove(tempPosition, 0.5f);
        });
    }

    //显示按压道具
    public void ShowPressPropEnergy()
    {
        // Tweens with id 200 are killed rather than paused, and the false argument keeps them from
        // jumping to their end values first. This happens at the moment of the call, before the
        // slide-in starts.
        DOTween.Kill(200, false);
        Vector3 tempPosition = mSliderGameObjects[2].transform.localPosition;
        mSliderChildGameObjects[2].GetComponent<Image>().fillAmount = 1;
        mSliderGameObjects[2].transform.DOLocalMove(mPressPropEnergy, 0.5f).OnComplete((() =>
        {
            mIsPressPropEnergy = true;
            // On the special layout the press goes to the first SpecialObstaclesType under the
            // obstacle parent; otherwise every CreateObstaclesGameObject found below it gets
            // PressDoTween.
            if (GamePref.sInstance.mCreateSpecialObstacles)
            {
                mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().PressDoTween();
            }
            else
            {
                // GetComponentsInChildren returns an empty array when nothing matches and by
                // default skips inactive objects, so in that case the loop does nothing.
                CreateObstaclesGameObject[] tempCreateObstaclesGO = mObstacleParent.GetComponentsInChildren<CreateObstaclesGameObject>();
                if (tempCreateObstaclesGO != null && tempCreateObstaclesGO.Length > 0)
                {
                    for (int i = 0; i < tempCreateObstaclesGO.Length; i++)
                    {
                        tempCreateObstaclesGO[i].PressDoTween();
                    }
                }
            }
        }));

        // At the timeout the components are searched for again rather than reused, so obstacles
        // added or removed during the 5 s are handled as they stand. Each one gets
        // ReStartZScaleDoTween, the counterpart of PressDoTween.
        this.DelayCall(5.5f, () =>
        {
            mIsPressPropEnergy = false;
            if (GamePref.sInstance.mCreateSpecialObstacles)
            {
                mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().ReStartZScaleDoTween();
            }
            else
            {
                CreateObstaclesGameObject[] tempCreateObstaclesGO = mObstacleParent.GetComponentsInChildren<CreateObstaclesGameObject>();
                if (tempCreateObstaclesGO != null && tempCreateObstaclesGO.Length > 0)
                {
                    for (int i = 0; i < tempCreateObstaclesGO.Length; i++)
                    {
                        tempCreateObstaclesGO[i].ReStartZScaleDoTween();
                    }
                }
            }
            mPressPropEnergyTimer = 0;
            mSliderGameObjects[2].transform.DOLocalMove(tempPosition, 0.5f);
        });
    }

    /// <summary>
    /// 修改金币
    /// </summary>
    /// <param name="data"></param>
    public void ChangeCoin(object data)
    {
        // Handler for the coin event registered in Awake. The data argument is not read, and the
        // label is refilled from GamePref.mCoin through BigValueShowRule, whereas Init writes the
        // plain ToString value.
        mCoinCount.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mCoin);
    }

    /// <summary>
    /// 创造吃的
    /// </summary>
    /// <param name="tempV"></param>
    /// <param name="tempH"></param>
    /// <param name="tempRewardSize"></param>
    /// <param name="tempStartX"></param>
    /// <param name="tempStartY"></param>
    private void CreateGameTypeSnakeFood(float tempV, float tempH, float tempRewardSize, float tempStartX, float tempStartY)
    {
        // Builds a grid of tempV by tempH coin copies under mRewardPropParent, where i steps right
        // and j steps down by tempRewardSize from (tempStartX, tempStartY). For example, 2 by 3
        // with size 70 from (0, 0) places x at 0 and 70 and y at 0, -70 and -140, six coins in
        // all. The counts are floats compared with int counters, so a count of 2.5 runs three
        // steps.
        for (int i = 0; i < tempV; i++)
        {
            for (int j = 0; j < tempH; j++)
            {
                GameObject go = Instantiate(mCoin);
                // The parent is set before the scale and the position, so both are applied in the
                // reward parent's local space.
                go.transform.parent = mRewardPropParent.transform;
                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.localPosition = new Vector3(tempStartX + tempRewardSize * i, tempStartY - j * tempRewardSize, 0);
            }
        }
    }

    /// <summary>
    /// 创建随机障碍蛇
    /// </summary>
    private void CreateRandomSnake()
    {
        //蛇的信息数量
        List<Vector3> mTempSnakeInfoNumber = new List<Vector3>();
        //蛇的门的信息数量
        List<string> mTempSnakeDoorInfoNumber = new List<string>();

        //创造蛇数据
        float mSnakeMoveX = 86f;
        // Rectangle sizes written to SnakeData: 86 by 751 for the Move bounds and 86 by 352 for
        // the NotMove bounds, given for a snake facing up or down; the side cases swap the two
        // axes.
        float mSnakeMoveY = 751f;
        float mSnakeNotMoveX = 86f;
        float mSnakeNotMoveY = 352f;
        //找所有的Wall
        float mAllLine = Vector3.Distance(mWallGameObjects[0].transform.position, mWallGameObjects[1].transform.position) * 100 - 25;
        float mAllVertical = Vector3.Distance(mWallGameObjects[2].transform.position, mWallGameObjects[3].transform.position) * 100 - 100;
        // Number of 86-wide slots that fit along the walls. For example, 720 across gives
        // floor(720 / 86) = 8 columns, each adding a bottom and a top candidate, 16 in all.
        int mAllLines = Mathf.FloorToInt(mAllLine / mSnakeMoveX);
        int mAllVerticals = Mathf.FloorToInt(mAllVertical / mSnakeMoveX);
        //上下
        for (int i = 0; i < mAllLines; i++)
        {
            // mTempSnake serves as a scratch transform: each candidate is written to its
            // localPosition and read back into the list. Wall positions are read in world space
            // and multiplied by 100. Columns start 58 units (15 + 43) in from wall 0's x and step
            // 86 toward wall 1. The bottom row sits 90 above wall 2 and the top row 90 below wall
            // 3.
            mTempSnake.transform.localPosition = new Vector3((mWallGameObjects[0].transform.position.x) * 100 - 15 - 43 - mSnakeMoveX * i, mWallGameObjects[2].transform.position.y * 100 + 90, 0);
            mTempSnakeInfoNumber.Add(mTempSnake.transform.localPosition);
            // The two lists grow in step, so one index selects both a position and its side label.
            // The labels are matched literally by the switch below, including the spelling "Dowm".
            mTempSnakeDoorInfoNumber.Add("Dowm");
            mTempSnake.transform.localPosition = new Vector3((mWallGameObjects[0].transform.position.x) * 100 - 15 - 43 - mSnakeMoveX * i, mWallGameObjects[3].transform.position.y * 100 - 90, 0);
            mTempSnakeInfoNumber.Add(mTempSnake.transform.localPosition);
            mTempSnakeDoorInfoNumber.Add("Up");
        }
        //左右 
        for (int i = 0; i < mAllVerticals; i++)
        {
            // Side rows step down by 86 from 90 below wall 3. The candidate beside wall 0 is
            // labelled Right and the one beside wall 1 is labelled Left; both sit 55 units inward
            // from their wall's x.
            mTempSnake.transform.localPosition = new Vector3((mWallGameObjects[0].transform.position.x) * 100 - 15 - 40, mWallGameObjects[3].transform.position.y * 100 - 90 - mSnakeMoveX * i, 0);
            mTempSnakeInfoNumber.Add(mTempSnake.transform.localPosition);
            mTempSnakeDoorInfoNumber.Add("Right");
            mTempSnake.transform.localPosition = new Vector3((mWallGameObjects[1].transform.position.x) * 100 + 15 + 40, mWallGameObjects[3].transform.position.y * 100 - 90 - mSnakeMoveX * i, 0);
            mTempSnakeInfoNumber.Add(mTempSnake.transform.localPosition);
            mTempSnakeDoorInfoNumber.Add("Left");
        }

        // Int Random.Range picks uniformly among all candidates. At least one slot has to fit
        // along the walls, or the list is empty and nothing can be indexed.
        int mTempSnakeNumber = Random.Range(0, mTempSnakeInfoNumber.Count);
        switch (mTempSnakeDoorInfoNumber[mTempSnakeNumber])
        {
            case "Dowm":
                // In the Down case the snake keeps its prefab rotation at scale 1.5, and SnakeData
                // gets the Move and NotMove rectangles as four corners centered on the snake. For
                // example, a snake at (100, -500) gets Move corners at x 57 and 143 and y -124.5
                // and -875.5.
                GameObject ditongsnake = Instantiate(mSnake);
                ditongsnake.transform.parent = mSnakeParent.transform;
                ditongsnake.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                ditongsnake.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber];
                ditongsnake.name = "Snake";
                mSnakeGameObject = ditongsnake;

                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(ditongsnake.transform.localPosition.x - mSnakeMoveX / 2, ditongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(ditongsnake.transform.localPosition.x - mSnakeMoveX / 2, ditongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(ditongsnake.transform.localPosition.x + mSnakeMoveX / 2, ditongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(ditongsnake.transform.localPosition.x + mSnakeMoveX / 2, ditongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(ditongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, ditongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(ditongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, ditongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(ditongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, ditongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(ditongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, ditongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);

                // The door goes 20 units above the snake at scale (4, 4, 3) under the obstacle
                // parent. mSnakeGameObject and mShowDoor keep these instances for ShowInit,
                // HideInit, ShowFingerTipe and GetShowDoor.
                GameObject dittongdoor = Instantiate(mDoor);
                dittongdoor.transform.parent = mObstacleParent.transform;
                dittongdoor.transform.localScale = new Vector3(4, 4, 3);
                dittongdoor.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber] + new Vector3(0, 20, 0);
                dittongdoor.name = "Throughdoor";
                mShowDoor = dittongdoor;
                break;
            // In the Up case both the snake and the door turn 180 degrees around z, and the door
            // goes 20 units below the snake instead of above.
            case "Up":
                GameObject litongsnake = Instantiate(mSnake);
                litongsnake.transform.parent = mSnakeParent.transform;
                litongsnake.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                litongsnake.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber];
                litongsnake.transform.Rotate(new Vector3(0, 0, 180));
                litongsnake.name = "Snake";
                mSnakeGameObject = litongsnake;

                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);

                GameObject litongdoor = Instantiate(mDoor);
                litongdoor.transform.parent = mObstacleParent.transform;
                litongdoor.transform.localScale = new Vector3(4, 4, 3);
                litongdoor.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber] - new Vector3(0, 20, 0);
                litongdoor.transform.Rotate(new Vector3(0, 0, 180));
                litongdoor.name = "Throughdoor";
                mShowDoor = litongdoor;
                break;
            // In the Right case the snake and the door turn 90 degrees, so each rectangle takes
            // its long size (751 or 352) along x and 86 along y; the door moves 20 units to the
            // left.
            case "Right":
                GameObject ritongsnake = Instantiate(mSnake);
                ritongsnake.transform.parent = mSnakeParent.transform;
                ritongsnake.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                ritongsnake.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber];
                ritongsnake.transform.Rotate(new Vector3(0, 0, 90));
                ritongsnake.name = "Snake";
                mSnakeGameObject = ritongsnake;

                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(ritongsnake.transform.localPosition.x - mSnakeMoveY / 2, ritongsnake.transform.localPosition.y + mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(ritongsnake.transform.localPosition.x - mSnakeMoveY / 2, ritongsnake.transform.localPosition.y - mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(ritongsnake.transform.localPosition.x + mSnakeMoveY / 2, ritongsnake.transform.localPosition.y + mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(ritongsnake.transform.localPosition.x + mSnakeMoveY / 2, ritongsnake.transform.localPosition.y - mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(ritongsnake.transform.localPosition.x - mSnakeNotMoveY / 2, ritongsnake.transform.localPosition.y + mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(ritongsnake.transform.localPosition.x - mSnakeNotMoveY / 2, ritongsnake.transform.localPosition.y - mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(ritongsnake.transform.localPosition.x + mSnakeNotMoveY / 2, ritongsnake.transform.localPosition.y + mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(ritongsnake.transform.localPosition.x + mSnakeNotMoveY / 2, ritongsnake.transform.localPosition.y - mSnakeNotMoveX / 2, 0);

                GameObject rittongdoor = Instantiate(mDoor);
                rittongdoor.transform.parent = mObstacleParent.transform;
                rittongdoor.transform.localScale = new Vector3(4, 4, 3);
                rittongdoor.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber] - new Vector3(20, 0, 0);
                rittongdoor.transform.Rotate(new Vector3(0, 0, 90));
                rittongdoor.name = "Throughdoor";
                mShowDoor = rittongdoor;
                break;
            // The Left case mirrors Right: a -90 degree turn, the same swapped rectangles, and the
            // door 20 units to the right.
            case "Left":
                GameObject lietongsnake = Instantiate(mSnake);
                lietongsnake.transform.parent = mSnakeParent.transform;
                lietongsnake.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                lietongsnake.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber];
                lietongsnake.transform.Rotate(new Vector3(0, 0, -90));
                lietongsnake.name = "Snake";
                mSnakeGameObject = lietongsnake;

                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(lietongsnake.transform.localPosition.x - mSnakeMoveY / 2, lietongsnake.transform.localPosition.y + mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(lietongsnake.transform.localPosition.x - mSnakeMoveY / 2, lietongsnake.transform.localPosition.y - mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(lietongsnake.transform.localPosition.x + mSnakeMoveY / 2, lietongsnake.transform.localPosition.y + mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(lietongsnake.transform.localPosition.x + mSnakeMoveY / 2, lietongsnake.transform.localPosition.y - mSnakeMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(lietongsnake.transform.localPosition.x - mSnakeNotMoveY / 2, lietongsnake.transform.localPosition.y + mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(lietongsnake.transform.localPosition.x - mSnakeNotMoveY / 2, lietongsnake.transform.localPosition.y - mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(lietongsnake.transform.localPosition.x + mSnakeNotMoveY / 2, lietongsnake.transform.localPosition.y + mSnakeNotMoveX / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(lietongsnake.transform.localPosition.x + mSnakeNotMoveY / 2, lietongsnake.transform.localPosition.y - mSnakeNotMoveX / 2, 0);

                GameObject lielittongdoor = Instantiate(mDoor);
                lielittongdoor.transform.parent = mObstacleParent.transform;
                lielittongdoor.transform.localScale = new Vector3(4, 4, 3);
                lielittongdoor.transform.localPosition = mTempSnakeInfoNumber[mTempSnakeNumber] + new Vector3(20, 0, 0);
                lielittongdoor.transform.Rotate(new Vector3(0, 0, -90));
                lielittongdoor.name = "Throughdoor";
                mShowDoor = lielittongdoor;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 创建蛇
    /// </summary>
    public void CreateSnake()
    {
        // Random.Range(0, 2) returns 0 or 1, so each layout is chosen about half the time. The
        // GamePref flag is set before the snake is built, so later code in the round can tell
        // which layout exists.
        int tempNumber = Random.Range(0, 2);

        if (tempNumber == 0)
        {
            GamePref.sInstance.mCreateSpecialObstacles = false;
            CreateRandomSnake();
        }
        else
        {
            GamePref.sInstance.mCreateSpecialObstacles = true;
            CreateSpecialSnake();
        }
    }

    /// <summary>
    /// 创建特殊蛇
    /// </summary>
    private void CreateSpecialSnake()
    {
        // Special snakes use a 100-wide rectangle instead of 86; the lengths 751 and 352 match the
        // random path.
        float mSnakeMoveX = 100f;
        float mSnakeMoveY = 751f;
        float mSnakeNotMoveX = 100f;
        float mSnakeNotMoveY = 352f;

        // Reads wall 2's local y, which Init has just set; on 720x1280 this is -570 + 102 = -468.
        float mSnakePositionY = mWallGameObjects[2].transform.localPosition.y + 102f;


        // mSpecialObstaclesType is 15 and the int upper bound is excluded, so the type is 0 to 14
        // and every value has a case below. The chosen type is stored in GamePref next to the
        // special-layout flag.
        int tempObstaclesType = Random.Range(0, mSpecialObstaclesType);
        GamePref.sInstance.mSpecialObstaclesType = tempObstaclesType;

        // No Rotate call is made on this path, so the special snake keeps its prefab rotation, as
        // in the Down case of the random path.
        GameObject litongsnake = Instantiate(mSnake);
        litongsnake.transform.parent = mSnakeParent.transform;
        litongsnake.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

        litongsnake.name = "Snake";
        mSnakeGameObject = litongsnake;

        // The cases differ only in the snake's x. Types 0, 1, 3, 4, 7, 9, 10 and 11 use 0; types
        // 2, 5, 6, 8, 12, 13 and 14 use -133, 114, -317.5, -99, 112, -68 and 200. Each case then
        // writes the same eight SnakeData corners around that position.
        switch (tempObstaclesType)
        {
            case 0:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 1:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 2:
                litongsnake.transform.localPosition = new Vector3(-133, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 3:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 4:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 5:
                litongsnake.transform.localPosition = new Vector3(114, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 6:
                // Example for type 6: x = -317.5 and y = -468 on a 720x1280 screen give Move
                // corners at x -367.5 and -267.5 and y -92.5 and -843.5, and NotMove corners at y
                // -292 and -644.
                litongsnake.transform.localPosition = new Vector3(-317.5f, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);

                break;
            case 7:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 8:
                litongsnake.transform.localPosition = new Vector3(-99, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 9:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 10:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 11:
                litongsnake.transform.localPosition = new Vector3(0, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 12:
                litongsnake.transform.localPosition = new Vector3(112, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 13:
                litongsnake.transform.localPosition = new Vector3(-68, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            case 14:
                litongsnake.transform.localPosition = new Vector3(200, mSnakePositionY, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y + mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeMoveX / 2, litongsnake.transform.localPosition.y - mSnakeMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition = new Vector3(litongsnake.transform.localPosition.x - mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightUpPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y + mSnakeNotMoveY / 2, 0);
                mSnakeParent.GetComponent<SnakeData>().mNotMoveCurrRightDownPosition = new Vector3(litongsnake.transform.localPosition.x + mSnakeNotMoveX / 2, litongsnake.transform.localPosition.y - mSnakeNotMoveY / 2, 0);
                break;
            default:
                break;
        }

        // The door is placed 20 units above the special snake without rotation, using the position
        // the switch has just set.
        GameObject litongdoor = Instantiate(mDoor);
        litongdoor.transform.parent = mObstacleParent.transform;
        litongdoor.transform.localScale = new Vector3(4, 4, 3);
        litongdoor.transform.localPosition = litongsnake.transform.localPosition + new Vector3(0, 20, 0);
        litongdoor.name = "Throughdoor";
        mShowDoor = litongdoor;
    }

    /// <summary>
    /// Returns the serialized array itself, not a copy, so changes made by the caller reach this
    /// object's walls. Init has placed indices 0 and 1 as the side walls and 2 as the bottom wall.
    /// </summary>
    public GameObject[] GetWall()
    {
        return mWallGameObjects;
    }

    /// <summary>
    /// 门
    /// </summary>
    public GameObject GetShowDoor()
    {
        // Holds nothing until Init has created the snake; afterwards it is the door from whichever
        // snake path ran.
        return mShowDoor;
    }

    //出场动画
    public void ShowInit()
    {
        // mSkinIndex is used 1-based, so skin 1 is element 0 of the array from GetSnakeTrye. Only
        // that element is scaled back to 1, undoing HideInit, and Init must already have set
        // mSnakeGameObject and mShowDoor.
        mSnakeGameObject.GetComponent<SnakeController>().GetSnakeTrye()[GamePref.sInstance.mSkinIndex - 1].transform.localScale = new Vector3(1, 1, 1);
        mBackGround.SetActive(true);
        for (int i = 0; i < mThroughSceneCanvas.Length; i++)
        {
            mThroughSceneCanvas[i].transform.localScale = new Vector3(1, 1, 1);
        }
        mRewardPropParent.SetActive(true);
        mShowDoor.SetActive(true);
        mObstacleParent.transform.localScale = new Vector3(1, 1, 1);
        // The tip scene is pushed while the counter is 3 or less, and the counter rises on every
        // call, so starting from 0 it appears on the first four calls.
        if (GamePref.sInstance.mThroughTipeSceneShow <= 3)
        {
            DDLoadLevel.PushScene("ThroughTipeScene");
        }
        GamePref.sInstance.mThroughTipeSceneShow++;
    }

    //关闭动画
    public void HideInit()
    {
        // Background, rewards and door are deactivated, but the obstacle parent and the current
        // skin are scaled to 0, which keeps those objects active; ShowInit reverses each of these
        // steps.
        mBackGround.SetActive(false);
        mRewardPropParent.SetActive(false);
        mShowDoor.SetActive(false);
        mObstacleParent.transform.localScale = new Vector3(0, 0, 0);
        mSnakeGameObject.GetComponent<SnakeController>().GetSnakeTrye()[GamePref.sInstance.mSkinIndex - 1].transform.localScale = new Vector3(0, 0, 0);
        GamePool.SpawnPlayAudio_落雷的声音(this);

        // The effect is parented to the snake parent, placed 45 units toward negative z from the
        // snake and turned 90 degrees about x. Its layer is copied after parenting, so it takes
        // the snake parent's layer, and Destroy with 2.5 removes it after that delay.
        GameObject snakeEffect = Instantiate(mSnakeEffect);
        snakeEffect.transform.parent = mSnakeParent.transform;
        snakeEffect.transform.localPosition = mSnakeGameObject.transform.localPosition + new Vector3(0, 0, -45);
        snakeEffect.transform.localScale = new Vector3(1, 1, 1);
        snakeEffect.transform.Rotate(90, 0, 0);
        snakeEffect.ddexSetLayer把父Layer赋给本对象及其子孙();

        Destroy(snakeEffect, 2.5f);
    }

    public void ShowFingerTipe()
    {
        // Asks the current snake's SnakeController to show its finger hint, passing the argument
        // 1.
        mSnakeGameObject.GetComponent<SnakeController>().ShowFingerTipe(1);
    }
}
