/*
 * Drives an upgrade panel for three upgrades: daily income, reward coin and exchange coin. It
 * reads levels, values and costs from GamePref.sInstance and formatting from UpgradeSystem. A
 * stored value of 0 counts as not yet computed, so the matching UpgradeSystem setter runs before
 * it is read. InitUpgradeSystem fills the texts and dims each cost button the player cannot
 * afford, and InitUpgradeButtonState starts a bobbing prompt when any upgrade is affordable.
 * Clicks toggle the panel open and closed with 0.5 s tweens grouped under id 450, and
 * SetIsShowUpgradeImage resets the toggle from outside.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

/// <summary>
/// 每日收入升级按钮
/// </summary>
public class DailyIncomeUpgradeButton : MonoBehaviour
{
    /// <summary>
    /// 每日收入升级的提示gameObject对象
    /// </summary>
    [SerializeField] private GameObject mUpgradePrompte;

    #region 组件

    /// <summary>
    /// 每日收入的等级
    /// </summary>
    [SerializeField] private Text mDailyIncomeLevel;

    /// <summary>
    /// 每日收入的详细值
    /// </summary>
    [SerializeField] private Text mDailyIncomeValue;

    /// <summary>
    /// 每日收入所需的升级金币数量
    /// </summary>
    [SerializeField] private Text mDailyIncomeNeedCoinNumber;

    /// <summary>
    /// 奖励币的等级
    /// </summary>
    [SerializeField] private Text mRewardCoinLevel;

    /// <summary>
    /// 奖励币详细值
    /// </summary>
    [SerializeField] private Text mRewardCoinValue;

    /// <summary>
    /// 奖励币升级所需的金币数量
    /// </summary>
    [SerializeField] private Text mRewardCoinNeedCoinNumber;

    /// <summary>
    /// 兑换币的等级
    /// </summary>
    [SerializeField] private Text mExchangeCoinLevel;

    /// <summary>
    /// 兑换币详细值
    /// </summary>
    [SerializeField] private Text mExchangeCoinValue;

    /// <summary>
    /// 兑换币升级所需的金币数量
    /// </summary>
    [SerializeField] private Text mExchangeCoinNeedCoinNumber;
    #endregion 组件

    #region 动画

    /// <summary>
    /// 币升级图片
    /// </summary>
    [SerializeField] private GameObject mCoinUpgradeImage;

    /// <summary>
    /// 币升级图片值
    /// </summary>
    [SerializeField] private Sprite[] mCoinUpgradeImageSprites;

    /// <summary>
    /// Indices 0–6 hold Images and 7–15 hold Texts. Index 0 is the one that slides, and 1, 3 and 5
    /// are the cost images whose alpha shows whether that upgrade is affordable. The Texts take one
    /// of three colours in the groups 7/10/13, 9/12/15 and the rest.
    /// </summary>
    [SerializeField] private GameObject[] mAnimationGameObjects;

    /// <summary>
    /// 是否显示升级图片
    /// </summary>
    private bool mIsShowUpgradeImage;

    #endregion 动画

    #region ui事件

    /// <summary>
    /// 起始化场景
    /// </summary>
    private void Start()
    {
        // Texts and button alphas are filled once at startup; the same method has to be called
        // again for them to reflect coin changes.
        InitUpgradeSystem();
    }

    /// <summary>
    /// 正常更新
    /// </summary>
    private void Update()
    {

    }

    #endregion ui事件

    #region 升级系统逻辑

    /// <summary>
    /// 初始化升级按钮状态
    /// </summary>
    public void InitUpgradeButtonState()
    {
        // Costs are filled first, because an uncomputed cost of 0 would make any coin balance pass
        // the check below.
        if (GamePref.sInstance.mDailyIncomeNeedCoin == 0)
        {
            UpgradeSystem.SetGCDIUSNeedCoin();
        }

        if (GamePref.sInstance.mObstacleNeedCoin == 0)
        {
            UpgradeSystem.SetRGCUSNeedCoin();
        }

        if (GamePref.sInstance.mSnakeBodyNeedCoin == 0)
        {
            UpgradeSystem.SetGCUSNeedCoin();
        }

        // Any single affordable upgrade is enough to show the prompt.
        if (GamePref.sInstance.mCoin >= GamePref.sInstance.mDailyIncomeNeedCoin ||
            GamePref.sInstance.mCoin >= GamePref.sInstance.mObstacleNeedCoin ||
            GamePref.sInstance.mCoin >= GamePref.sInstance.mSnakeBodyNeedCoin)
        {
            mUpgradePrompte.SetActive(true);
            // The bob loops forever as a yoyo; it is tagged with id 3000 so HideUpgradePrompte can
            // kill it by id.
            mUpgradePrompte.transform.DOLocalMoveY(56f, 0.5f).SetLoops(-1, LoopType.Yoyo).SetId(3000);
        }
    }

    /// <summary>
    /// 隐藏升级提示gameObject对象
    /// </summary>
    public void HideUpgradePrompte()
    {
        // The tween is killed before the reset position is set, so the bob cannot move the prompt
        // away from it again.
        DOTween.Kill(3000);

        mUpgradePrompte.SetActive(false);
        mUpgradePrompte.transform.localPosition = new Vector3(82.5f, 37f, 0f);
    }

    /// <summary>
    /// 初始化升级系统
    /// </summary>
    public void InitUpgradeSystem()
    {
        // The language flag picks the title sprite, index 0 or 1, and shifts the three level
        // labels to x −90 or x −63; their y offsets are the same in both cases.
        if (GamePref.sInstance.mIsShowChinese == true)
        {
            mCoinUpgradeImage.GetComponent<Image>().sprite = mCoinUpgradeImageSprites[0];

            // Resizes the image to the chosen sprite's own pixel size, since the two sprites can
            // differ.
            mCoinUpgradeImage.GetComponent<Image>().SetNativeSize();

            mDailyIncomeLevel.transform.localPosition = new Vector3(-90f, -11.88f, 0f);
            mRewardCoinLevel.transform.localPosition = new Vector3(-90f, -0.93f, 0f);
            mExchangeCoinLevel.transform.localPosition = new Vector3(-90f, -4.71f, 0f);
        }
        else
        {
            mCoinUpgradeImage.GetComponent<Image>().sprite = mCoinUpgradeImageSprites[1];

            mCoinUpgradeImage.GetComponent<Image>().SetNativeSize();

            mDailyIncomeLevel.transform.localPosition = new Vector3(-63f, -11.88f, 0f);
            mRewardCoinLevel.transform.localPosition = new Vector3(-63f, -0.93f, 0f);
            mExchangeCoinLevel.transform.localPosition = new Vector3(-63f, -4.71f, 0f);
        }

        //每日收入的等级
        mDailyIncomeLevel.text = "(Lv" + GamePref.sInstance.mGCDIUSLevel + ")";

        if (GamePref.sInstance.mDailyIncomeCoinValue == 0)
        {
            UpgradeSystem.SetDailyIncomeCoinValue();
        }

        //每日收入的详细值
        mDailyIncomeValue.text = UpgradeSystem.GetDailyIncomeCoinValue();

        //每日收入所需的金币数量
        if (GamePref.sInstance.mDailyIncomeNeedCoin == 0)
        {
            UpgradeSystem.SetGCDIUSNeedCoin();
        }

        // Below max level the cost is shown and the button is at full alpha if affordable, or 0.5
        // if not. At max level "MAX" is shown at full alpha.
        if (GamePref.sInstance.mGCDIUSLevel < UpgradeSystem.GetGCDIUSMaxLevel())
        {
            mDailyIncomeNeedCoinNumber.text = UpgradeSystem.GetGCDIUSNeedCoinValue();

            if (GamePref.sInstance.mCoin >= GamePref.sInstance.mDailyIncomeNeedCoin)
            {
                mAnimationGameObjects[1].GetComponent<Image>().color = new Color (1f, 1f, 1f, 1f);
            }
            else
            {
                mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            }
        }
        else
        {
            mDailyIncomeNeedCoinNumber.text = "MAX";

            mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }

        //奖励币的等级
        mRewardCoinLevel.text = "(Lv" + GamePref.sInstance.mRGCUSLevel + ")";

        // Same lazy fill-then-display pattern as the daily income block, here for the reward coin
        // value and cost.
        if (GamePref.sInstance.mObstacleCoinValue == 0)
        {
            UpgradeSystem.SetRGCUSRewardCoin();
        }

        //奖励币的详细值
        mRewardCoinValue.text = UpgradeSystem.GetRGCUSRewardCoinValue();

        //奖励币升级所需的金币数量
        if (GamePref.sInstance.mObstacleNeedCoin == 0)
        {
            UpgradeSystem.SetRGCUSNeedCoin();
        }

        // Same affordability rule as the daily income button, applied to image [3] against the
        // reward cost.
        if (GamePref.sInstance.mRGCUSLevel < UpgradeSystem.GetRGCUSMaxLevel())
        {
            mRewardCoinNeedCoinNumber.text = UpgradeSystem.GetRGCUSNeedCoinValue();

            if (GamePref.sInstance.mCoin >= GamePref.sInstance.mObstacleNeedCoin)
            {
                mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            }
        }
        else
        {
            mRewardCoinNeedCoinNumber.text = "MAX";

            mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }

        //兑换币的等级
        mExchangeCoinLevel.text = "(Lv" + GamePref.sInstance.mGCUSLevel + ")";

        // Same pattern for the exchange coin value and cost.
        if (GamePref.sInstance.mSnakeBodyCoinValue == 0)
        {
            UpgradeSystem.SetGCUSSnakeCoinValue();
        }

        //兑换币的详细值
        mExchangeCoinValue.text = UpgradeSystem.GetGCUSSnakeCoinValue();

        //兑换币升级所需的金币数量
        if (GamePref.sInstance.mSnakeBodyNeedCoin == 0)
        {
            UpgradeSystem.SetGCUSNeedCoin();
        }

        // Same affordability rule, applied to image [5] against the exchange cost.
        if (GamePref.sInstance.mGCUSLevel < UpgradeSystem.GetGCUSMaxLevel())
        {
            mExchangeCoinNeedCoinNumber.text = UpgradeSystem.GetGCUSNeedCoinValue();

            if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSnakeBodyNeedCoin)
            {
                mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            }
        }
        else
        {
            mExchangeCoinNeedCoinNumber.text = "MAX";

            mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// 播放动画物体
    /// </summary>
    void PlayAnimationGameObject()
    {
        // Opening first kills any id-450 tween still running, which includes an unfinished close.
        // Every element is then snapped to its hidden state: index 0 at y 214 and every alpha at
        // 0.
        DOTween.Kill (450);

        mAnimationGameObjects[0].transform.localPosition = new Vector3(-249f, 214f, 0f);

        for (int i = 0; i < 7; i++)
        {
            mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        }

        for (int i = 7; i < 16; i++)
        {
            if (i == 7 || i == 10 || i == 13)
            {
                // The start colour for 7/10/13 has different RGB from the end colour set later, so
                // these labels shift hue while they fade in.
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1, 0.2745098f, 0.3529412f, 0f);
            }
            else if (i == 9 || i == 12 || i == 15)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1, 1f, 0.78431374f, 0f);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1, 0.9137255f, 0.44313726f, 0f);
            }
        }

        // Slides index 0 up by 20 units, from 214 to 234, over the same 0.5 s as the fades.
        mAnimationGameObjects[0].transform.DOLocalMoveY(234f, 0.5f).SetId (450);

        for (int i = 0; i < 7; i++)
        {
            // Cost images fade to full or half alpha under the same affordability rule as
            // InitUpgradeSystem; all other images fade to full.
            if (i == 1)
            {
                if (GamePref.sInstance.mGCDIUSLevel < UpgradeSystem.GetGCDIUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mDailyIncomeNeedCoin)
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                    }
                    else
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
                    }
                }
                else
                {
                    mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                }
            }
            else if (i == 3)
            {
                if (GamePref.sInstance.mRGCUSLevel < UpgradeSystem.GetRGCUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mObstacleNeedCoin)
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                    }
                    else
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
                    }
                }
                else
                {
                    mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                }
            }
            else if (i == 5)
            {
                if (GamePref.sInstance.mGCUSLevel < UpgradeSystem.GetGCUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSnakeBodyNeedCoin)
                    {
                        mAnimationGameObjects[5].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                    }
                    else
                    {
                        mAnimationGameObjects[5].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
                    }
                }
                else
                {
                    mAnimationGameObjects[5].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
                }
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
            }
        }

        for (int i = 7; i < 16; i++)
        {
            if (i == 7 || i == 10 || i == 13)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(0.90588236f, 0.14117648f, 0.3647059f, 1), 0.5f).SetId(450);
            }
            else if (i == 9 || i == 12 || i == 15)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 0.78431374f, 1), 0.5f).SetId(450);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1, 0.9137255f, 0.44313726f, 1), 0.5f).SetId(450);
            }
        }
    }

    /// <summary>
    /// 结束物体动画
    /// </summary>
    void StopAnimationGameObject()
    {
        // Closing first snaps everything to the fully open state (y 234 and final colours), so a
        // close during an unfinished open starts from a consistent place. It then tweens back to y
        // 214 and alpha 0.
        DOTween.Kill(450);

        mAnimationGameObjects[0].transform.localPosition = new Vector3(-249f, 234f, 0f);

        for (int i = 0; i < 7; i++)
        {
            if (i == 1)
            {
                if (GamePref.sInstance.mGCDIUSLevel < UpgradeSystem.GetGCDIUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mDailyIncomeNeedCoin)
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                else
                {
                    mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                }
            }
            else if (i == 3)
            {
                if (GamePref.sInstance.mRGCUSLevel < UpgradeSystem.GetRGCUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mObstacleNeedCoin)
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                else
                {
                    mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                }
            }
            else if (i == 5)
            {
                if (GamePref.sInstance.mGCUSLevel < UpgradeSystem.GetGCUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSnakeBodyNeedCoin)
                    {
                        mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    }
                    else
                    {
                        mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                    }
                }
                else
                {
                    mAnimationGameObjects[5].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                }
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
        }

        for (int i = 7; i < 16; i++)
        {
            if (i == 7 || i == 10 || i == 13)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color (0.90588236f, 0.14117648f, 0.3647059f, 1f);
            }
            else if (i == 9 || i == 12 || i == 15)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 1f, 0.78431374f, 1f);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 0.9137255f, 0.44313726f, 1f);
            }
        }

        mAnimationGameObjects[0].transform.DOLocalMoveY(214f, 0.5f).SetId(450);

        for (int i = 0; i < 7; i++)
        {
            mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).SetId(450);
        }

        for (int i = 7; i < 16; i++)
        {
            if (i == 15)
            {
                // When this fade ends, OnComplete deactivates the title image. If
                // PlayAnimationGameObject runs first, its Kill(450) removes this tween before it
                // completes, so a quick reopen keeps the image shown.
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1, 0.9137255f, 0.44313726f, 0f), 0.5f).SetId(450).OnComplete(
                    delegate ()
                    {
                        mCoinUpgradeImage.SetActive(false);
                    }
                );
            }
            else if (i == 7 || i == 10 || i == 13)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(0.90588236f, 0.14117648f, 0.3647059f, 0f), 0.5f).SetId(450);
            }
            else if (i == 9 || i == 12 || i == 15)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 0.78431374f, 0f), 0.5f).SetId(450);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1, 0.9137255f, 0.44313726f, 0f), 0.5f).SetId(450);
            }
        }
    }

    /// <summary>
    /// 每日收入升级按钮点击
    /// </summary>
    public void OnDailyIncomeUpgradeButtonClick()
    {
        // The flag alternates each click between open (play) and close (stop).
        if (mIsShowUpgradeImage == false)
        {
            mIsShowUpgradeImage = true;

            // The image is activated before the open tween so the fade-in is visible; it is only
            // deactivated at the end of the close tween.
            mCoinUpgradeImage.SetActive(true);

            PlayAnimationGameObject();
        }
        else
        {
            mIsShowUpgradeImage = false;

            StopAnimationGameObject();
        }    
    }

    #endregion 升级系统逻辑

    /// <summary>
    /// 重置是否显示升级图片
    /// </summary>
    public void SetIsShowUpgradeImage()
    {
        // Clears the toggle without animating, so the next click always plays the open animation.
        mIsShowUpgradeImage = false;
    }
}
