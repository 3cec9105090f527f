/*
 * Runs a daily income cycle that accrues coin in 15-second ticks, capped at 5760 ticks (24 h × 60
 * min × 4), with all state kept in GamePref.sInstance. That state is the cycle start time, the
 * elapsed tick count, the ticks already credited and the accumulated coin. Start opens a new
 * cycle, or credits ticks that passed while the scene was closed through
 * ShowDailyIncomeState(true). Update then adds one tick per interval and refreshes the bars and
 * countdown. InitButtonState restarts the cycle view at the current time.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

/// <summary>
/// 每日收入按钮
/// </summary>
public class DailyIncomeButton : MonoBehaviour
{
    /// <summary>
    /// 每日收入的计时器
    /// </summary>
    private float mTimer;

    /// <summary>
    /// 时间间隔
    /// </summary>
    private float mIntervalTime = 15f;

    /// <summary>
    /// 每日收入的金币量
    /// </summary>
    private float mDailyIncomeCoin;

    /// <summary>
    /// 每日收入组件数组 // 0:底框/1:增长条/2:剩余时间
    /// </summary>
    [SerializeField] private GameObject[] mDailyIncomeImage;

    /// <summary>
    /// 每日收入的货币文本
    /// </summary>
    [SerializeField] private Text mDailyIncomeCoinText;

    /// <summary>
    /// 每日收入的时间文本
    /// </summary>
    [SerializeField] private Text mDailyIncomeTimeText;

    #region ui事件

    /// <summary>
    /// 初始化场景
    /// </summary>
    private void Start()
    {
        if (GamePref.sInstance.mDailyIncomeCoinValue == 0)
        {
            UpgradeSystem.SetDailyIncomeCoinValue();
        }

        // Per-tick amount is a tenth of the stored daily value, truncated to an integer; a stored
        // 1234 gives 123 per tick.
        mDailyIncomeCoin = (int)(GamePref.sInstance.mDailyIncomeCoinValue / 10);

        // The all-zero date string marks that no cycle has started. A cycle is opened now with a
        // full 24:00 countdown and zero ticks, so the fill below is 0.
        if (GamePref.sInstance.mDailyIncomeTime == "0000-00-00 00:00:00")
        {
            GamePref.sInstance.mDailyIncomeTime = DDDateTool.NowDateTimeString;

            mDailyIncomeTimeText.text = "24:00";

            GamePref.sInstance.mDailyIncomeCoinAddSubTimes = 0;

            mDailyIncomeImage[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mDailyIncomeCoinAddSubTimes * 1f / 5760f;

            // This shows the tick count, which is 0 here, and not a formatted coin value.
            mDailyIncomeCoinText.text = GamePref.sInstance.mDailyIncomeCoinAddSubTimes.ToString();
        }
        else
        {
            // A cycle is already running, so elapsed ticks are recomputed from the wall clock and
            // any not yet credited are paid out.
            ShowDailyIncomeState(true);
        }
        
    }

    /// <summary>
    /// 正常更新
    /// </summary>
    private void Update()
    {
        mTimer += Time.deltaTime;

        // One tick fires each time 15 seconds of frame time pile up. Between ticks, bar [1] shows
        // progress toward the next one.
        if (mTimer > mIntervalTime)
        {
            mTimer = 0f;

            mDailyIncomeImage[1].GetComponent<Image>().fillAmount = 0;

            // With false this only refreshes the countdown, or closes the cycle at 5760 once a day
            // has passed; it does not recompute ticks.
            ShowDailyIncomeState(false);

            // Both counters advance together, so their gap is unchanged and a later catch-up in
            // Start will not credit these ticks a second time.
            if (GamePref.sInstance.mDailyIncomeCoinAddSubTimes < 5760)
            {
                //一天5760次
                GamePref.sInstance.mDailyIncomeCoinAddSubTimes++;

                //加计算值
                GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes++;

                GamePref.sInstance.mDailyIncomeGetCoinValue += mDailyIncomeCoin;
            }

            mDailyIncomeCoinText.text = UpgradeSystem.BigValueShowRule (GamePref.sInstance.mDailyIncomeGetCoinValue);

            mDailyIncomeImage[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mDailyIncomeCoinAddSubTimes * 1f / 5760f;
        }
        else
        {
            // For example, mTimer 6 over an interval of 15 gives a fill of 0.4.
            mDailyIncomeImage[1].GetComponent<Image>().fillAmount = mTimer / (mIntervalTime * 1f);
        }
    }

    #endregion ui事件

    #region 外部数据引用方法

    /// <summary>
    /// 设置每日收入的金币量数据
    /// </summary>
    public void SetDailyIncomeCoin(float aDailyIncomeCoin)
    {
        // Only later ticks use the new amount; coin already accumulated is left as is.
        mDailyIncomeCoin = aDailyIncomeCoin;
    }

    #endregion 外部数据引用方法

    #region 内部逻辑方法

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScene()
    {
        // Adds (elapsed ticks − credited ticks) × per-tick coin to the total, but does not move
        // the credited count forward.
        GamePref.sInstance.mDailyIncomeGetCoinValue =
            (GamePref.sInstance.mDailyIncomeCoinAddSubTimes - GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes) * mDailyIncomeCoin 
            + GamePref.sInstance.mDailyIncomeGetCoinValue;

        mDailyIncomeCoinText.text = UpgradeSystem.BigValueShowRule (GamePref.sInstance.mDailyIncomeGetCoinValue);
    }
    
    /// <summary>
    /// 状态按钮初始化
    /// </summary>
    public void InitButtonState()
    {
        //timer 零
        mTimer = 0f;

        //计时器增长条 零
        mDailyIncomeImage[1].GetComponent<Image>().fillAmount = 0f;

        // Only the timer, both bars, the texts and the start time are reset here; the tick
        // counters and accumulated coin in GamePref are not touched.
        GamePref.sInstance.mDailyIncomeTime = DDDateTool.NowDateTimeString;

        mDailyIncomeTimeText.text = "24:00";

        mDailyIncomeImage[0].GetComponent<Image>().fillAmount = 0f;

        mDailyIncomeCoinText.text = 0.ToString();
    }

    /// <summary>
    /// 显示每日收入按钮状态
    /// </summary>
    void ShowDailyIncomeState(bool aIsStart)
    {
        // Less than a whole day since the cycle start means it is still running; otherwise the
        // else branch closes it.
        if ((DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mDailyIncomeTime)).Days < 1)
        {
            if (GamePref.sInstance.mDailyIncomeCoinAddSubTimes < 5760)
            {
                // Each elapsed minute is 4 ticks of 15 s, so 2 h 30 m gives 2·240 + 30·4 = 600
                // ticks.
                int _hour = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mDailyIncomeTime)).Hours;
                int _minute = (DDDateTool.Now - DDDateTool.ParseDateTime(GamePref.sInstance.mDailyIncomeTime)).Minutes;

                if (aIsStart)
                {
                    GamePref.sInstance.mDailyIncomeCoinAddSubTimes = _hour * 60 * 4 + _minute * 4;

                    mDailyIncomeImage[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mDailyIncomeCoinAddSubTimes * 1f / 5760f;

                    // Only the positive gap is paid, and the credited count is then raised to
                    // match, so the same ticks are never paid twice.
                    if (GamePref.sInstance.mDailyIncomeCoinAddSubTimes - GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes > 0)
                    {
                        GamePref.sInstance.mDailyIncomeGetCoinValue =
                            (GamePref.sInstance.mDailyIncomeCoinAddSubTimes - GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes) * mDailyIncomeCoin
                            + GamePref.sInstance.mDailyIncomeGetCoinValue;

                        GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes = GamePref.sInstance.mDailyIncomeCoinAddSubTimes;
                    }

                    mDailyIncomeCoinText.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mDailyIncomeGetCoinValue);
                }

                //倒计时是还剩的时间
                _hour = 23 - _hour;
                // Remaining time is taken as 23 − hours and 60 − minutes; 2:30 elapsed shows
                // 21:30, and 2:00 elapsed gives 21:60, which is handled below.
                _minute = 60 - _minute;

                // Hours and minutes below 10 get a leading zero to keep the HH:MM shape.
                if (_hour < 10)
                {
                    if (_minute > 9)
                    {
                        mDailyIncomeTimeText.text = "0" + _hour + ":" + _minute;
                    }
                    else
                    {
                        mDailyIncomeTimeText.text = "0" + _hour + ":0" + _minute;
                    }

                }
                else
                {
                    if (_minute > 9)
                    {
                        mDailyIncomeTimeText.text = _hour + ":" + _minute;
                    }
                    else
                    {
                        mDailyIncomeTimeText.text = _hour + ":0" + _minute;
                    }
                }

                if (_hour == 0 && _minute == 0)
                {
                    mDailyIncomeTimeText.text = "00:00";
                }

                // A minute count of 60 is a whole hour, so it rolls into the next hour; 21:60 is
                // shown as 22:00.
                if (_minute == 60)
                {
                    mDailyIncomeTimeText.text = (_hour + 1) + ":00";
                }
            }
        }
        else
        {
            // A day or more has passed, so the cycle is complete. Ticks are capped at 5760, the
            // remainder is credited, and the credited count is pinned at 5760 so later calls add
            // nothing.
            mDailyIncomeTimeText.text = "00:00";

            GamePref.sInstance.mDailyIncomeCoinAddSubTimes = 5760;

            mDailyIncomeImage[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mDailyIncomeCoinAddSubTimes * 1f / 5760f;

            if (GamePref.sInstance.mDailyIncomeCoinAddSubTimes - GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes > 0)
            {
                GamePref.sInstance.mDailyIncomeGetCoinValue =
                    (GamePref.sInstance.mDailyIncomeCoinAddSubTimes - GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes) * mDailyIncomeCoin
                    + GamePref.sInstance.mDailyIncomeGetCoinValue;
            }

            mDailyIncomeCoinText.text = UpgradeSystem.BigValueShowRule (GamePref.sInstance.mDailyIncomeGetCoinValue);

            GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes = 5760;
        }
    }

    #endregion 内部逻辑方法
}
