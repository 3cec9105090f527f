/*
 * Regenerates GamePref's stamina count by one point per five minutes while it is below 80, and
 * counts whole seconds for the max-level score while GamePref asks for it. Start calls Init, which
 * credits time spent away from the timestamp in mPhysicalStrengthTime and then arms the countdown
 * through IsStartTimer. Update runs the countdown in mMinute and mSecond and raises a display
 * event each second, which UI code can read back through GetMinuteValue and GetSecondValue. When
 * the object named "Auto1" is destroyed, paused or quit, the current time is stored so the next
 * Init can work out the offline gain.
 */
using UnityEngine;
using DD;

public class AutoController : MonoBehaviour
{
    //是否开始计时
    private bool mIsStartTimer;
    //定时器
    private float mTimer;
    //剩余的秒时间
    private int mSecond = 60;
    //剩余的分钟时间
    private int mMinute = 4;

    //玩家达到优异成绩的定时器
    private float mIsMaxLevelTimer;

    //单例
    public static AutoController Instance
    {
        // Looks the object up by name on every access instead of caching it, so it returns null
        // whenever no object named "Auto1" exists.
        get
        {
            GameObject aGameObject = GameObject.Find("Auto1");
            if (aGameObject != null)
            {
                return aGameObject.GetComponent<AutoController>();
            }
            return null;
        }
    }

    void Start()
    {
        //初始化
        Init();
    }

    //每帧调用
    void Update()
    {
        //是否开始计时
        if (mIsStartTimer)
        {
            //累加定时器
            mTimer += Time.deltaTime;
            // At most one second is consumed per frame; after a long frame the surplus stays in
            // mTimer and is drained over later frames, one second each.
            if(mTimer > 1f)
            {
                //开始倒计时
                mTimer -= 1f;
                // Trace from mMinute 4 and mSecond 60: after 60 ticks mSecond reaches 0 and
                // mMinute drops to 3; the fifth time mSecond reaches 0, mMinute is already 0, so
                // stamina rises, giving one point per 300 ticks.
                mSecond--;
                //显示计时器
                DDEvent.SendEvent(GameEventType.ShowPhysicalStrengthTime_显示体力的计时, null);
                //是否计时完成
                if(mSecond == 0)
                {
                    //判断分钟是否计时完成
                    if(mMinute == 0)
                    {
                        //增加体力值
                        GamePref.sInstance.mPhysicalStrengthCount += 1;
                        //修改体力值1
                        DDEvent.SendEvent(GameEventType.ShowPhysicalStrengthAnimation_显示体力加1动画, null);
                        //显示体力值
                        DDEvent.SendEvent(GameEventType.ChangePhysicalStrengthCount_修改体力值, null);
                        //判断体力值是否达到回复上限
                        if(GamePref.sInstance.mPhysicalStrengthCount >= 80)
                        {
                            // Stamina rises by exactly one from below 80, so the countdown stops
                            // on reaching 80 and stays stopped until IsStartTimer is called again.
                            mIsStartTimer = false;
                        }
                        //5分钟加一次体力
                        mMinute = 4;
                    }
                    else
                    {
                        mMinute --;
                    }
                    //秒数还原60秒
                    mSecond = 60;
                }
            }
        }
        //玩家成绩
        if (GamePref.sInstance.mIsCalculateMaxLevelUser)
        {
            //累加定时器
            mIsMaxLevelTimer += Time.deltaTime;
            // Runs whether or not the stamina countdown is active, with the same carry-over of
            // surplus time.
            if (mIsMaxLevelTimer > 1)
            {
                //每秒钟加1
                mIsMaxLevelTimer -= 1;
                GamePref.sInstance.mIsMaxLevelUserTimer += 1;
            }
        }
    }

    /// <summary>
    /// OnDestroy, OnApplicationPause and OnApplicationQuit store the same state, and only the
    /// component on the object named "Auto1" writes it.
    /// </summary>
    void OnDestroy()
    {
        if (gameObject.name == "Auto1")
        {
            //保存游戏难度
            GamePref.sInstance.mGameDifficultyTime = DDDateTool.NowDateTimeString;
            //判断体力值大于等于80
            if (GamePref.sInstance.mPhysicalStrengthCount >= 80)
            {
                // Init treats the all-zero string as having no pending offline time, so a full
                // stamina bar grants nothing on return.
                GamePref.sInstance.mPhysicalStrengthTime = "0000-00-00 00:00:00";
            }
            else
            {
                //保存体力时间
                GamePref.sInstance.mPhysicalStrengthTime = DDDateTool.NowDateTimeString;
            }
        }
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            if (gameObject.name == "Auto1")
            {
                //保存游戏难度
                GamePref.sInstance.mGameDifficultyTime = DDDateTool.NowDateTimeString;
                //判断体力值大于等于80
                if (GamePref.sInstance.mPhysicalStrengthCount >= 80)
                {
                    GamePref.sInstance.mPhysicalStrengthTime = "0000-00-00 00:00:00";
                }
                else
                {
                    //保存体力时间
                    GamePref.sInstance.mPhysicalStrengthTime = DDDateTool.NowDateTimeString;
                }
            }
        }
    }

    void OnApplicationQuit()
    {
        if (gameObject.name == "Auto1")
        {
            //保存游戏难度
            GamePref.sInstance.mGameDifficultyTime = DDDateTool.NowDateTimeString;
            //判断体力值大于等于80
            if (GamePref.sInstance.mPhysicalStrengthCount >= 80)
            {
                GamePref.sInstance.mPhysicalStrengthTime = "0000-00-00 00:00:00";
            }
            else
            {
                //保存体力时间
                GamePref.sInstance.mPhysicalStrengthTime = DDDateTool.NowDateTimeString;
            }
        }
    }

    /// <summary>
    /// 启动定时器
    /// </summary>
    public void IsStartTimer()
    {
        //判断体力值大于等于80
        if (GamePref.sInstance.mPhysicalStrengthCount >= 80)
        {
            // At or above 80 the countdown stops and is reset to a full five-minute period.
            mIsStartTimer = false;
            mTimer = 0;
            //5分钟加一次体力
            mMinute = 4;
            mSecond = 60;
        }
        else
        {
            // Below 80 the current mMinute and mSecond are kept, so a period already under way,
            // including one shortened by Init, continues where it stands.
            DDEvent.SendEvent(GameEventType.ShowPhysicalStrengthTime_显示体力的计时, null);
            mIsStartTimer = true;
        }
    }
    /// <summary>
    /// 得到分钟的值
    /// </summary>
    public string GetMinuteValue()
    {
        // A single leading zero is enough because mMinute stays between 0 and 4; for example, 3
        // gives "03".
        return "0" + mMinute;
    }
    /// <summary>
    /// 得到秒钟的值
    /// </summary>
    public string GetSecondValue()
    {
        // A fresh period holds mSecond at 60, which is shown as "00"; 7 gives "07" and 42 gives
        // "42".
        if (mSecond == 60)
        {
            return "00";
        }
        else
        {
            if (mSecond < 10)
            {
                return "0" + mSecond;
            }
            else
            {
                return mSecond.ToString();
            }
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    private void Init()
    {
        // When a timestamp is pending, the elapsed time is split into TimeSpan parts. A day or
        // more, or seven hours or more, refills stamina to 80; otherwise each full five minutes
        // adds a point and the remainder shortens the current period. Example: 1 h 23 min 40 s
        // away gives mSecond 60 − 40 = 20, mMinute 4 − 23 % 5 = 1 and (60 + 23) / 5 = 16 points.
        if (GamePref.sInstance.mPhysicalStrengthTime != "0000-00-00 00:00:00")
        {
            //回到游戏的时间=当前时间-保存的时间
            var aDay = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mPhysicalStrengthTime)).Days;
            //是否过了1天
            if (aDay > 0)
            {
                GamePref.sInstance.mPhysicalStrengthCount = 80;
            }
            else
            {
                //回到游戏的时间=当前时间-保存的时间
                var aHour = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mPhysicalStrengthTime)).Hours;
                //判断是否过6小时
                if (aHour > 6)
                {
                    GamePref.sInstance.mPhysicalStrengthCount = 80;
                }
                else
                {
                    //回到游戏的时间=当前时间-保存的时间
                    int aMinute = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mPhysicalStrengthTime)).Minutes;
                    //回到游戏的时间=当前时间-保存的时间
                    var aSecond = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mPhysicalStrengthTime)).Seconds;
                    //重新计算本次计时的秒数
                    mSecond -= aSecond % 60;
                    //重新计算本次计时的时
                    mMinute -= aMinute % 5;
                    //回到游戏相当于多计算了多少体力
                    int aPhysicalStrength = (aHour * 60 + aMinute) / 5;
                    //回到游戏体力增加了
                    GamePref.sInstance.mPhysicalStrengthCount += aPhysicalStrength;
                    //判断是否体力满了
                    if(GamePref.sInstance.mPhysicalStrengthCount >= 80)
                    {
                        // Caps the credit: 6 h 59 min away gives (360 + 59) / 5 = 83 points, which
                        // would otherwise pass the limit.
                        GamePref.sInstance.mPhysicalStrengthCount = 80;
                    }
                }
            }
            //清除计时时间
            GamePref.sInstance.mPhysicalStrengthTime = "0000-00-00 00:00:00";
        }
        //计时
        IsStartTimer();
    }
}
