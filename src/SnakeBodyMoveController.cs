/*
 * Makes one snake body segment follow the object ahead of it; each segment's GameObject name is
 * its integer index. Init reads spacing distances and the body list from mSnake to choose the
 * follow target and the gap mMaxDis. FixedUpdate moves a segment other than "0" only while it is
 * farther than that gap. The first time it moves, it marks the segment as shown and tags it.
 * Segment "1" may instead steer toward a left or right point. Event handlers registered in Awake
 * rescale mSpeed, mostly relative to mtempSpeed, the speed captured in Start.
 */
using DD;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class SnakeBodyMoveController : MonoBehaviour
{

    [SerializeField]
    private Snake mSnake;

    /// <summary>
    /// Follow threshold: while the segment is within this distance of its target, FixedUpdate
    /// leaves it where it is.
    /// </summary>
    private float mMaxDis;

    public GameObject mFollowGameObject;

    /// <summary>
    /// 蛇有多少个拿锅的类型
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeType;

    /// <summary>
    /// 是蛇头位置和身子的第一个拿锅位置的中心点
    /// </summary>
    [SerializeField]
    private GameObject mPointCenter;

    /// <summary>
    /// 控制蛇转向的蛇头的对象
    /// </summary>
    [SerializeField]
    private GameObject mRotateGameObject;

    [SerializeField]
    private GameObject mShowSnakeType;

    /// <summary>
    /// 表示是否出现在屏幕上
    /// </summary>
    public bool mIsShowSnake = false;

    /// <summary>
    /// Base speed captured in Start; the reset handlers all return mSpeed to this value.
    /// </summary>
    private float mtempSpeed;

    //----------------------------------------------第二套跟随
    /// <summary>
    /// 蛇头的
    /// </summary>
    [SerializeField]
    private GameObject mSnakeHead;
    /// <summary>
    /// 蛇的第一个拿锅
    /// </summary>
    [SerializeField]
    private GameObject mSnakeBody1;
    /// <summary>
    /// 目标点
    /// </summary>
    [SerializeField]
    private GameObject mLeftPostion;

    [SerializeField]
    private GameObject mRightPostion;
    //----------------------------------------------第二套跟随

    public float mSpeed = 20f;


    /// <summary>
    /// Listeners are added in Awake, before Start, so events raised early still reach this segment.
    /// </summary>
    void Awake()
    {
        DD.DDEvent.AddListener(this, GameEventType.ShowSnakeType_修改蛇的皮肤类型, this.ShowSnakeType);
        DD.DDEvent.AddListener(this, GameEventType.ShowTestText_修改测试数据, this.ShowTestText);//请求刷新测试参数
        DD.DDEvent.AddListener(this, GameEventType.SnakeAddSpeed_蛇增加速度, this.SnakeAddSpeed);
        DD.DDEvent.AddListener(this, GameEventType.SnakeCutSpeed_蛇减少速度, this.SnakeCutSpeed);
        DD.DDEvent.AddListener(this, GameEventType.AccelerateProp_加速移动道具, this.AccelerateProp);
        DD.DDEvent.AddListener(this, GameEventType.NotAccelerateProp_不加速移动道具, this.NotAccelerateProp);
        DD.DDEvent.AddListener(this, GameEventType.SnakeFollowSpeed_跟随速度变化, this.SnakeFollowSpeed);
        DD.DDEvent.AddListener(this, GameEventType.SnakeInitSpeed_蛇开始的速度, this.SnakeInitSpeed);
    }
    // Use this for initialization
    void Start()
    {
        // Order matters: Init must run before mtempSpeed is captured, and ShowTestText then
        // rescales mSpeed from that base.
        ShowSnakeType(null);
        Init();
        mtempSpeed = mSpeed;
        ShowTestText(null);
    }


    void FixedUpdate()
    {
        // Segment "0" is never moved here. Other segments move only while farther than mMaxDis
        // from their target.
        if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && gameObject.name != "0" && Vector3.Distance(mFollowGameObject.transform.position, this.transform.position) > mMaxDis)
        {
            if (gameObject.name == "1")
            {
                if (!mIsShowSnake)
                {
                    // Only the segment whose index equals mSnakeBodyCount - 1 hides the
                    // controller's door; in this branch the index is 1, so that happens only when
                    // mSnakeBodyCount is 2.
                    int a = int.Parse(this.name);
                    if (a == (GamePref.sInstance.mSnakeBodyCount - 1))
                    {//显示蛇身体
                        mSnake.GetController().GetComponent<GameController>().GetShowDoor().SetActive(false);
                        if (GamePref.sInstance.mGameState == GamePref.GameState.StartSuccseeed)
                        {
                            GamePref.sInstance.mIsRotate = false;
                        }
                    }
                    // Scale is forced to 1 unless the state is StartSuccseeed.
                    if (GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed)
                    {
                        this.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                    mIsShowSnake = true;
                    if (gameObject.tag == "Untagged")
                    {
                        gameObject.tag = "SnakeBody";
                    }
                }

                //第二套算法去判断是否要走左右
                Vector3 dir1 = mSnakeHead.transform.position - mSnakeBody1.transform.position;
                Vector3 dir2 = this.transform.position - mSnakeBody1.transform.position;
                //dot=(cosA*|A|*|B|)/(|A|*|B|);
                float dot = Vector3.Dot(dir1.normalized, dir2.normalized);
                // The vectors are unit length, so Acos gives 0–180 degrees. If this segment sits
                // exactly on mSnakeBody1, dir2 normalizes to zero, the dot is 0 and the angle is
                // 90, which steers sideways.
                float angle = Mathf.Acos(dot) * Mathf.Rad2Deg;//求得的夹角就是度数
                if (angle < 105)
                {
                    // Slerps toward the nearer of mLeftPostion and mRightPostion (a tie goes left)
                    // at double rate; rotation is not copied in this branch.
                    if (Vector3.Distance(this.transform.position, mLeftPostion.transform.position) > Vector3.Distance(this.transform.position, mRightPostion.transform.position))
                    {
                        this.transform.position = Vector3.Slerp(this.transform.position, mRightPostion.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient * 2f);
                    }
                    else
                    {
                        this.transform.position = Vector3.Slerp(this.transform.position, mLeftPostion.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient * 2f);
                    }
                }
                else
                {
                    // In FixedUpdate, deltaTime is the fixed step. Slerp clamps t, so a step of
                    // 0.02 × 20 × coefficient 1 moves 40% of the way, or 24% with the 0.6 factor.
                    // Rotation is copied even when the position is not updated.
                    if (Time.deltaTime < 0.05f)
                    {
                        if (GamePref.sInstance.mIsRotate)
                        {
                            this.transform.position = Vector3.Slerp(this.transform.position, mFollowGameObject.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient);
                        }
                        else
                        {
                            this.transform.position = Vector3.Slerp(this.transform.position, mFollowGameObject.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient * 0.6f );
                        }
                    }
                    this.transform.rotation = mRotateGameObject.transform.rotation;
                }

            }
            else
            {
                // Same first-appearance handling as segment "1": show flag, tag, and for the last
                // segment the door and mIsRotate.
                if (!mIsShowSnake)
                {
                    int a = int.Parse(this.name);
                    if (a == (GamePref.sInstance.mSnakeBodyCount - 1))
                    {//显示蛇身体
                        mSnake.GetController().GetComponent<GameController>().GetShowDoor().SetActive(false);
                        if (GamePref.sInstance.mGameState == GamePref.GameState.StartSuccseeed)
                        {
                            GamePref.sInstance.mIsRotate = false;
                        }
                    }
                    if (GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed)
                    {
                        this.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                    mIsShowSnake = true;
                    if (gameObject.tag == "Untagged")
                    {
                        gameObject.tag = "SnakeBody";
                    }
                }
                if (Time.deltaTime < 0.05f)
                {
                    if (GamePref.sInstance.mIsRotate)
                    {
                        this.transform.position = Vector3.Slerp(this.transform.position, mFollowGameObject.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient);
                    }
                    else
                    {
                        this.transform.position = Vector3.Slerp(this.transform.position, mFollowGameObject.transform.position, Time.deltaTime * mSpeed * GamePref.sInstance.mMoveSpeedCoefficient *0.6f);
                    }
                }
                this.transform.rotation = mRotateGameObject.transform.rotation;
            }




        }

    }


    #region 初始化判断
    private void Init()
    {
        // Works on a copy of the distance list.
        List<float> mDis = mSnake.GetSnakeDis();
        List<float> mDis1 = new List<float>();
        int mLength = mDis.Count;
        List<GameObject> mSnakeObj = mSnake.GetSnakeBody();

        for (int i = 0; i < mDis.Count; i++)
        {
            mDis1.Add(mDis[i]);
        }


        // Segment "0" follows the parent of mSnake's object and uses the first distance as its
        // gap.
        if (this.name == "0")
        { 
            mFollowGameObject = mSnake.gameObject.transform.parent.gameObject;//得到蛇头上的摇杆
            mMaxDis = mDis1[0];
        }
        else
        {

            // Indexes beyond the distance list reuse its last entry: with 5 distances, segment 7
            // uses mDis1[4]. The body list must have an entry at a - 1.
            int a = int.Parse(gameObject.name);
            //拿到蛇身体的长度
            if (a > (mLength - 1))
            {
                mMaxDis = mDis1[mLength - 1];
            }
            else
            {
                mMaxDis = mDis1[a];
            }

            mFollowGameObject = mSnakeObj[a - 1];//拿到上一个对象
        }
    }
    #endregion

    /// <summary>
    /// 切换皮肤类型
    /// </summary>
    public void ShowSnakeType(object data)
    {
        for (int i = 0; i < mSnakeType.Length; i++)
        {
            mSnakeType[i].SetActive(false);
        }
        // mSkinIndex is 1-based: 1 activates mSnakeType[0], after every type has been deactivated.
        mSnakeType[GamePref.sInstance.mSkinIndex - 1].SetActive(true);
        mShowSnakeType = mSnakeType[GamePref.sInstance.mSkinIndex - 1];
    }
    public GameObject GetShowSnakeType()
    {
        return mShowSnakeType;
    }

    /// <summary>
    /// 复原动画
    /// </summary>
    public void BackAnimation() {
        // After 0.1 s, tweens the scale back to 1 over 0.1 s; id 200 lets DOTween find or kill
        // this tween by id.
        this.DelayCall(0.1f, () => {
            this.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetId(200);
        });

    }

    #region  缓动系数的加减

    private void ShowTestText(object data) {
        // A multiple of 20 gives the base speed; 30 gives 1.5 × mtempSpeed. The 1.0f keeps the
        // division in floating point.
        mSpeed = mtempSpeed * (GamePref.sInstance.mTestSnakeSpeedMultiple * 1.0f / 20.0f);
    }

    /// <summary>
    /// Multiplies the current speed, so repeated calls compound; SnakeCutSpeed divides by the same
    /// factor, and a zero factor there gives infinity.
    /// </summary>
    private void SnakeAddSpeed(object data) {
        mSpeed *= GamePref.sInstance.mSnakeRotateTimes;
    }
    private void SnakeCutSpeed(object data) {
        mSpeed = mSpeed * (1.0f) / (GamePref.sInstance.mSnakeRotateTimes *1.0f);
    }
    /// <summary>
    /// 加速道具
    /// </summary>
    private void AccelerateProp(object data) {
        // Doubles the base speed, dropping any other adjustment; NotAccelerateProp restores the
        // base.
        mSpeed = mtempSpeed * 2;
    }
    private void NotAccelerateProp(object data) {
        mSpeed = mtempSpeed;
    }
    private void SnakeFollowSpeed(object data) {
        // Flag 1 scales by mFollowTimer/25, so base 20 with timer 10 gives 8. Flag 0 undoes that
        // only while below base (8 × 25/10 = 20), otherwise it resets. Any other flag resets.
        if (GamePref.sInstance.mIsFollowSnake == 1)
        {//表示跟随
            mSpeed = mSpeed * (GamePref.sInstance.mFollowTimer*1.0f / 25.0f);
        }
        else if (GamePref.sInstance.mIsFollowSnake == 0)
        {//变为原来的
            if (mSpeed < mtempSpeed)
            {
                mSpeed = mSpeed *( 25.0f / GamePref.sInstance.mFollowTimer);
            }
            else
            {
                mSpeed = mtempSpeed;
            }
        }
        else {
            mSpeed = mtempSpeed;
        }
    }
    private void SnakeInitSpeed(object data)
    {
        mSpeed = mtempSpeed;
    }
    #endregion
}
