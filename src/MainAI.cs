/*
 * Runs the main menu scene: it resets per-visit flags in the shared GamePref.sInstance store,
 * picks between the story scene and the normal menu, and fills the coin, stamina, level-progress
 * and snake-skin displays. Awake registers DDEvent listeners so other components can refresh the
 * coin, stamina and skin widgets by raising events instead of calling this class directly. Start
 * runs the guide-finger tutorials, the chance roll for a max-level helper, and the deferred Init
 * that sets the background, the level badges and the tip animation. The remaining public methods
 * are called from the upgrade buttons and guide code to switch upgrade panels, show timed tip
 * popups and play effects.
 */
using DD;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.UI.Button;

public class MainAI : MonoBehaviour
{
    /// <summary>
    /// Receives one randomly chosen sprite from mBackGroundSprites in Init; the chosen index is
    /// also written to GamePref.sInstance.mBackGroundIndex.
    /// </summary>
    [SerializeField] private Image mBackGround;//背景的图片
    [SerializeField] private Sprite[] mBackGroundSprites;//背景的小图

    /// <summary>
    /// Index 1 is slid into place when Chinese text is on and index 0 otherwise, so the array needs
    /// at least two entries.
    /// </summary>
    [SerializeField] private GameObject[] mLogo;//Logo
    /// <summary>
    /// Only element 0 is used, and only its Animator, which Init switches on two seconds after Init
    /// runs.
    /// </summary>
    [SerializeField] private GameObject[] mButtonGameObjects;//按钮

    [SerializeField] private Text mCoinnumber;//金币的个数

    [SerializeField] private GameObject mSnake;//蛇蛇的选中框
    /// <summary>
    /// One object per skin, addressed by the 1-based GamePref.sInstance.mSkinIndex, so skin 1 lives
    /// in element 0.
    /// </summary>
    [SerializeField] private GameObject[] mSnakeType;//当前蛇的类型

    [SerializeField] private GameObject mTipeImage;//提示信息
    /// <summary>
    /// Shown and pulsed whenever AutoFunction.Instance.IsCanBuySkin() returns anything other than
    /// 1, and hidden when it returns 1.
    /// </summary>
    [SerializeField] private GameObject mCanBuySkinTipe;//可以购买皮肤的提示

    /// <summary>
    /// Element 0 is the fill bar, 1 the count text, 2 the recovery timer text (hidden at full
    /// stamina), and 3 the floating +1 text used by ShowPhysicalStrengthAnimation.
    /// </summary>
    [SerializeField] private GameObject[] mPhysicalStrength;//体力值的信息
    /// <summary>
    /// Follows element 2 of mPhysicalStrength: hidden when stamina is at the cap of 80, shown below
    /// it.
    /// </summary>
    [SerializeField] private GameObject mAdsButton;
    /// <summary>
    /// Element 0 shows the previous level, 1 the highest opened level, 2 the next level; each text
    /// sits two transforms below the badge Image whose alpha Init sets.
    /// </summary>
    [SerializeField] private GameObject[] mMainSceneLeveNumber;//主界面上关卡的等级

    private float mDailyIncomeCoinTimer = 0f;//每日收益每增加一个金币需要的时间
    private float mRotateSpeed = 1f;

    [SerializeField] private GameObject mLevelUpEffectParent;//升级特效父物体

    private bool mIsMaxLevelUser = false;//是否为满级的用户
    private float mIsMaxLevelUserTimer = 0;//满级用户计时器
    private float mIsMaxLevelUserTime = 0f;//生成满级用户需要的时间

    /// <summary>
    /// Element 0 and 1 are hidden on the first run before the story scene and shown afterwards;
    /// element 2 also serves as the parent for the coin effects in PlayCoinEffect.
    /// </summary>
    [SerializeField] private GameObject[] mHide;//障碍物
    [SerializeField] private GameObject mGuide_mask;//引导
    [SerializeField] private GameObject[] mPlotTipe;//剧情提示信息
    /// <summary>
    /// Element 0 receives the Chinese story text and element 1 the English text in
    /// ShowPlotAnmation.
    /// </summary>
    [SerializeField] private GameObject[] mPlotTipeText;
    [SerializeField] private GameObject mFinger;//引导手指

    /// <summary>
    /// Element 0 is used once sub weapon 1 is owned or more than five levels are open; element 1 is
    /// used before that.
    /// </summary>
    [SerializeField] private Sprite[] mSubWeaponUpgradeButtonSprites;//副武器升级手指的图片
    [SerializeField] private GameObject mSnakeParent;//蛇的父物体
    [SerializeField] private GameObject mCoinEffect;//金币特效
    [SerializeField] private GameObject mLevel;//关卡进度

    //升级
    [SerializeField] private GameObject mDailyIncomeButtonIcon;//日常收益按钮的图标
    /// <summary>
    /// Element 0 goes with the Chinese UI and element 1 with the English UI, chosen in
    /// ChangeChinese.
    /// </summary>
    [SerializeField] private Sprite[] mDailyIncomeButtonIconSprites;//日常收益按钮的小图
    [SerializeField] private GameObject mDailyIncomeUpgradeButton;//日常收益升级按钮
    [SerializeField] private GameObject mCoinUpgradeImage;//日常收益升级的界面
    [SerializeField] private GameObject mSubWeaponUpgradeButton;//副武器升级按钮
    [SerializeField] private GameObject mSubWeaponUpgradeImage;//副武器升级按钮
    [SerializeField] private GameObject mWeaponUpgradeButton;//武器伤害升级按钮
    [SerializeField] private GameObject mWeaponUpgradeImage;//武器伤害升级按钮
    [SerializeField] private GameObject mDailyIncomeButton;//日常收益的按钮


    /// <summary>
    /// Element 0 is the tip image every ShowTipe case uses; element 1 is a Text used only by case 2
    /// to print a level number over the image.
    /// </summary>
    [SerializeField] private GameObject[] mTipe;//信息提示
    /// <summary>
    /// Stored in Chinese/English pairs per ShowTipe case: 0/1 for case 0, 2/3 for case 1, 4/5 for
    /// case 2, 6/7 for case 3, 8/9 for case 4 and 10/11 for case 5.
    /// </summary>
    [SerializeField] private Sprite[] mTipeSprites;//信息提示的精灵

    /// <summary>
    /// Awake runs before Start, so global game data is initialised and the event listeners are in
    /// place before Start reads GamePref.sInstance or calls the same handlers directly.
    /// </summary>
    private void Awake()
    {
        GameGlobalInit.Init();//第一个场景启动时初始化游戏
        // Each listener is registered with this component as owner, and each handler takes an
        // object argument that it ignores, which is why the direct calls below pass null.
        DDEvent.AddListener(this, GameEventType.ShowSnakeType_修改蛇的皮肤类型, ShowSnakeType);//监听事件修改
        DDEvent.AddListener(this, GameEventType.ChangeCoin_修改金币的个数, ChangeCoin);//监听事件修改
        DDEvent.AddListener(this, GameEventType.ChangePhysicalStrengthCount_修改体力值, ChangePhysicalStrengthCount);//监听事件修改
        DDEvent.AddListener(this, GameEventType.ShowPhysicalStrengthAnimation_显示体力加1动画, ShowPhysicalStrengthAnimation);//监听事件修改
        DDEvent.AddListener(this, GameEventType.ShowPhysicalStrengthTime_显示体力的计时, ShowPhysicalStrengthTime);//监听事件修改

    }
    /// <summary>
    /// Start's order matters: the per-visit flags are reset before MaxLevelUser may set them again,
    /// and MaxLevelUser runs before the new-weapon tip check so that a spawned max-level helper
    /// suppresses that tip.
    /// </summary>
    void Start()
    {
        PlayAudio();
        // These max-level-helper flags and indices are cleared on every return to the menu;
        // MaxLevelUser below may set them again within this same Start.
        GamePref.sInstance.mIsMaxLevelUser = false;//使其为非满级用户
        GamePref.sInstance.mIsMaxLevelUserShowAds = false;
        GamePref.sInstance.mIsShowMaxLevel = false;
        GamePref.sInstance.mIsMaxLevelSubWeapon = false;
        GamePref.sInstance.mBulletSpawnIndex = -1;
        GamePref.sInstance.mIsMaxLevelUserIndex = -1;
        // The AutoController holder is created only when no object named Auto1 exists; because it
        // survives scene loads, returning to this scene finds it and does not create a second one.
        if (GameObject.Find("Auto1") == null)
        {
            var obj = new GameObject();
            obj.name = "Auto1";
            obj.AddComponent<AutoController>();
            DontDestroyOnLoad(obj);
        }
        GamePref.sInstance.mIsObstacleMove = false;//使其障碍物不自动移动

        // The previous game state is saved before the state is set to None, so code that reads
        // mHistoryGameState can tell which state the player left.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mIsOnSettingButtonClick = false;
        GamePref.sInstance.mGameState = GamePref.GameState.None;
        // First visit only: the flag is saved as true before the story scene is pushed, so later
        // visits take the else branch and show the upgrade options.
        if (GamePref.sInstance.mIsShowPlotScene1 == false)
        {
            GamePref.sInstance.mPoltIndex = 0;//显示第一个剧情
            GamePref.sInstance.mIsShowPlotScene1 = true;//本地记录已经显示
            mHide[0].SetActive(false);//使其隐藏升级选项
            mHide[1].SetActive(false);//使其隐藏升级选项
            DDLoadLevel.PushScene("PlotScene");
        }
        else
        {
            mHide[0].SetActive(true);//使其显示升级选项
            mHide[1].SetActive(true);//使其显示升级选项
            mHide[2].SetActive(true);//使其显示升级选项
            // mIsUpgraded is set true before the guide is shown, so the weapon-upgrade finger
            // tutorial appears at most once while mIsShowUpgrade is set.
            if (GamePref.sInstance.mIsShowUpgrade == true && GamePref.sInstance.mIsUpgraded == false)
            {
                GamePref.sInstance.mIsUpgraded = true;
                ShowFingerAnimation(2, mWeaponUpgradeButton.gameObject.transform.position);
                mGuide_mask.SetActive(true);
            }
            else if (GamePref.sInstance.MaxOpenedLevel == 6 && GamePref.sInstance.mIsShowPlotScene7 == false)
            {
                this.DelayCall(0, () =>
                {
                    ShowFingerAnimation(2, mSubWeaponUpgradeButton.transform.position);
                    mGuide_mask.GetComponent<Guide>().Settarget(mSubWeaponUpgradeButton.GetComponent<Image>());
                    mGuide_mask.SetActive(true);
                });
            }
        }
        // Picks the tip text, the logo and the daily income icon for the current language before
        // Init starts the tip fade.
        ChangeChinese();
        // Init is handed to DelayCall with zero delay instead of being called directly; the calls
        // after it do not read anything Init sets.
        this.DelayCall(0, () =>
        {
            Init();//初始化
        });
        // Passing null is enough because ShowSnakeType reads only GamePref.sInstance.mSkinIndex.
        ShowSnakeType(null);//显示当前蛇的类型
        InitUpgradeSystemShow();//初始化升级系统

        MaxLevelUser();//检查是否有满级用户
        // The new-weapon tip and the max-level tip from MaxLevelUser both use mTipe[0], so this
        // one is skipped when a helper was just spawned.
        if (GamePref.sInstance.mIsShowNewWeaponTipe == true && GamePref.sInstance.mIsMaxLevelUser == false)
        {
            ShowTipe(0, 0, 2f);
        }
        //复位连续死亡的个数
        GamePref.sInstance.mDeathCount = 0;
        //显示副武器升级是的图片
        if (GamePref.sInstance.mIsHaveSubWeaponIndex1 == true || GamePref.sInstance.MaxOpenedLevel > 5)
        {
            // Swaps the sub-weapon button sprite: element 0 once sub weapon 1 is owned or more
            // than five levels are open, element 1 otherwise.
            mSubWeaponUpgradeButton.GetComponent<Image>().sprite = mSubWeaponUpgradeButtonSprites[0];
        }
        else
        {
            mSubWeaponUpgradeButton.GetComponent<Image>().sprite = mSubWeaponUpgradeButtonSprites[1];
        }
        // Recomputes the stored combined damage as current weapon damage times the speed factor
        // for the current BSUS level, for example 10 damage with a factor of 1.5 stores 15.
        GamePref.sInstance.mWeaponDamageSunValue = GamePref.sInstance.mWeaponCurrentDamageValue * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel);
    }
    void Update()
    {

    }

    /// <summary>
    /// 主界面的初始化
    /// </summary>
    private void Init()
    {
        //主界面的背景
        GamePref.sInstance.mBackGroundIndex = Random.Range(0, mBackGroundSprites.Length);
        // Random.Range with integer bounds excludes the upper bound, so any valid sprite index can
        // come out and the array length is never returned.
        mBackGround.sprite = mBackGroundSprites[GamePref.sInstance.mBackGroundIndex];

        //主界面顶部信息的初始化
        ChangePhysicalStrengthCount(null);//改变体力值的个数
        //关卡进度的等级
        mMainSceneLeveNumber[1].GetComponent<Text>().text = GamePref.sInstance.MaxOpenedLevel.ToString();
        // A level badge is fully opaque when its level is 2 or a multiple of 5, and transparent
        // otherwise; with 10 levels opened, the centre badge for 10 is opaque while 9 and 11 are
        // transparent.
        if (GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel % 5 == 0)
        {
            mMainSceneLeveNumber[1].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }
        else
        {
            mMainSceneLeveNumber[1].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        }

        // The previous-level badge is hidden when only level 1 is open, since there is no level 0
        // to show.
        if (GamePref.sInstance.MaxOpenedLevel - 1 > 0)
        {
            mMainSceneLeveNumber[0].GetComponent<Text>().text = (GamePref.sInstance.MaxOpenedLevel - 1).ToString();
            if (GamePref.sInstance.MaxOpenedLevel - 1 == 2 || (GamePref.sInstance.MaxOpenedLevel - 1) % 5 == 0)
            {
                mMainSceneLeveNumber[0].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                mMainSceneLeveNumber[0].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            }
        }
        else
        {
            mMainSceneLeveNumber[0].transform.parent.parent.gameObject.SetActive(false);
        }
        // The next-level badge is hidden once the highest opened level equals
        // GamePref.sInstance.MaxLevel, since there is no level after it.
        if (GamePref.sInstance.MaxOpenedLevel + 1 > GamePref.sInstance.MaxLevel)
        {
            mMainSceneLeveNumber[2].transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            mMainSceneLeveNumber[2].GetComponent<Text>().text = (GamePref.sInstance.MaxOpenedLevel + 1).ToString();
            if (GamePref.sInstance.MaxOpenedLevel + 1 == 2 || (GamePref.sInstance.MaxOpenedLevel + 1) % 5 == 0)
            {
                mMainSceneLeveNumber[2].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                mMainSceneLeveNumber[2].transform.parent.parent.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
            }
        }

        //提示信息
        ChangeCoin(null);
        // Two seconds after Init the tip text fades in, out and in again at 0.5 seconds per step,
        // then waits 3 seconds and fades out; the menu button Animator starts at the same moment.
        this.DelayCall(2f, () =>
        {
            mTipeImage.SetActive(true);
            mTipeImage.GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
            mTipeImage.GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).OnComplete(() =>
            {
                mTipeImage.GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).OnComplete(() =>
                {
                    mTipeImage.GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipeImage.GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).SetDelay(3f);
                    });
                });
            });
            //采用动画系统来进行平移
            mButtonGameObjects[0].GetComponent<Animator>().enabled = true;
        });

    }

    /// <summary>
    /// Turns every skin object off and then turns on only the one for the 1-based mSkinIndex; an
    /// index of 0 or above the array length throws.
    /// </summary>
    public void ShowSnakeType(object data)
    {
        for (int i = 0; i < mSnakeType.Length; i++)
        {
            mSnakeType[i].SetActive(false);
        }
        mSnakeType[GamePref.sInstance.mSkinIndex - 1].SetActive(true);
    }


    /// <summary>
    /// 修改中文
    /// </summary>
    private void ChangeChinese()
    {
        // The random index is 0 to 13 inclusive, so every case is reachable and the default branch
        // never runs; the same range is used for the English list.
        if (GamePref.sInstance.mIsShowChinese == true)
        {
            int temp = Random.Range(0, 14);
            switch (temp)
            {
                case 0:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：糖果可以增加蛇蛇的长度";
                    break;
                case 1:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：被绿光包裹的食物可以帮助通关";
                    break;
                case 2:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：被红光包裹的食物会增加通关难度";
                    break;
                case 3:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：蛇蛇的尾巴最后会转为金币";
                    break;
                case 4:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：不要让蛇头碰到未知生物";
                    break;
                case 5:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：升级蛇蛇可以快速提升战斗力";
                    break;
                case 6:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：道具不够？把糖果都吃掉试试";
                    break;
                case 7:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：环境污染是全球变暖的主要因素";
                    break;
                case 8:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：夏季室内空调26℃，既节能又环保";
                    break;
                case 9:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：生命在于运动、饮食、休息";
                    break;
                case 10:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：及时躲避爆炸生物";
                    break;
                case 11:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：金币不够？升级呀";
                    break;
                case 12:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：垃圾分类有助于环保";
                    break;
                case 13:
                    mTipeImage.GetComponent<Text>().text = "温馨提示：新的蛇蛇军在蛇蛇军营等你召唤";
                    break;
                default:
                    break;
            }
            // The Chinese logo slides to local y 0 with an overshooting ease; SetNativeSize then
            // resizes the daily income icon to fit the new sprite.
            mLogo[1].transform.DOLocalMoveY(0, 0.5f, false).SetEase(Ease.OutBack);
            mDailyIncomeButtonIcon.GetComponent<Image>().sprite = mDailyIncomeButtonIconSprites[0];
            mDailyIncomeButtonIcon.GetComponent<Image>().SetNativeSize();
        }
        else
        {
            int temp = Random.Range(0, 14);
            switch (temp)
            {
                case 0:
                    mTipeImage.GetComponent<Text>().text = "Tips:Candy can make the snake growing bigger.";
                    break;
                case 1:
                    mTipeImage.GetComponent<Text>().text = "Tips:The food covered by green light can help you pass levels.";
                    break;
                case 2:
                    mTipeImage.GetComponent<Text>().text = "Tips:The food covered by red light can increase the levels’ difficulty.";
                    break;
                case 3:
                    mTipeImage.GetComponent<Text>().text = "Tips:The tail of the snake can change into coins.";
                    break;
                case 4:
                    mTipeImage.GetComponent<Text>().text = "Tips:Do not let the head of the snake touch anything.";
                    break;
                case 5:
                    mTipeImage.GetComponent<Text>().text = "Tips:Upgrading can make your powerful.";
                    break;
                case 6:
                    mTipeImage.GetComponent<Text>().text = "Tips:Not enough props? Try to eat more candies.";
                    break;
                case 7:
                    mTipeImage.GetComponent<Text>().text = "Tips:Environmental pollution is a major factor in global warming.";
                    break;
                case 8:
                    mTipeImage.GetComponent<Text>().text = "Tips:In summer, keep 26℃, save energy and protect environment.";
                    break;
                case 9:
                    mTipeImage.GetComponent<Text>().text = "Tips:Life lies in exercise, diet, rest.";
                    break;
                case 10:
                    mTipeImage.GetComponent<Text>().text = "Tips:Avoiding explosive creatures in time.";
                    break;
                case 11:
                    mTipeImage.GetComponent<Text>().text = "Tips:Not enough money? Upgrade income!";
                    break;
                case 12:
                    mTipeImage.GetComponent<Text>().text = "Tips:Garbage classification helps environmental protection.";
                    break;
                case 13:
                    mTipeImage.GetComponent<Text>().text = "Tips:The new Snake is waiting for you in the Snake Camp.";
                    break;
                default:
                    break;
            }
            // English counterpart of the Chinese branch: logo element 0 and icon sprite element 1.
            mLogo[0].transform.DOLocalMoveY(0, 0.5f, false).SetEase(Ease.OutBack);
            mDailyIncomeButtonIcon.GetComponent<Image>().sprite = mDailyIncomeButtonIconSprites[1];
            mDailyIncomeButtonIcon.GetComponent<Image>().SetNativeSize();
        }

    }

    /// <summary>
    /// 改变金币的个数
    /// </summary>
    /// <param name="data"></param>
    public void ChangeCoin(object data)
    {
        // The can-buy-skin badge is refreshed on each coin change, so it follows the coin count;
        // the badge pulses between full size and 0.8 scale once a second.
        if (AutoFunction.Instance.IsCanBuySkin() != 1)
        {
            mCanBuySkinTipe.SetActive(true);
            mCanBuySkinTipe.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetLoops(-1, LoopType.Yoyo);

        }
        else
        {
            mCanBuySkinTipe.SetActive(false);
        }
        // The coin count is formatted by UpgradeSystem.BigValueShowRule rather than printed raw.
        mCoinnumber.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mCoin);
    }

    //初始化升级系统的显示
    public void InitUpgradeSystemShow()
    {
        // Each upgrade button sets its own prompt state; this runs once from Start and again from
        // ShowUpgradeSystem for the daily income button only.
        mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeButtonState();
        mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().InitUpgradeButtonState();
        mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().InitUpgradeButtonState();
    }

    /// <summary>
    /// 显示日常收益的升级系统
    /// </summary>
    public void ShowDailyIcomeUpgradeSystem()
    {
        // Opening one upgrade panel closes the other two, so at most one of the three is visible
        // after this call.
        mCoinUpgradeImage.SetActive(true);
        mSubWeaponUpgradeImage.SetActive(false);
        mWeaponUpgradeImage.SetActive(false);
    }
    /// <summary>
    /// 显示副武器升级系统
    /// </summary>
    public void ShowSubWeaponUpgradeSystem()
    {
        mCoinUpgradeImage.SetActive(false);
        // The sub-weapon panel opens once six levels are open or any of the eight sub weapons is
        // owned; otherwise the panel stays closed and ShowTipe case 2 shows a tip with the number
        // 5.
        if (GamePref.sInstance.MaxOpenedLevel >= 6)
        {
            mSubWeaponUpgradeImage.SetActive(true);
        }
        else if ((GamePref.sInstance.mIsHaveSubWeaponIndex1 == true) || (GamePref.sInstance.mIsHaveSubWeaponIndex2 == true)
            || (GamePref.sInstance.mIsHaveSubWeaponIndex3 == true) || (GamePref.sInstance.mIsHaveSubWeaponIndex4 == true)
            || (GamePref.sInstance.mIsHaveSubWeaponIndex5 == true) || (GamePref.sInstance.mIsHaveSubWeaponIndex6 == true)
            || (GamePref.sInstance.mIsHaveSubWeaponIndex7 == true) || (GamePref.sInstance.mIsHaveSubWeaponIndex8 == true))
        {
            mSubWeaponUpgradeImage.SetActive(true);
        }
        else
        {
            ShowTipe(2, 5, 2f);
        }
        mWeaponUpgradeImage.SetActive(false);
    }
    /// <summary>
    /// 显示武器升级系统
    /// </summary>
    public void ShowWeaponUpgradeSystem()
    {
        mCoinUpgradeImage.SetActive(false);
        mSubWeaponUpgradeImage.SetActive(false);
        mWeaponUpgradeImage.SetActive(true);
    }
    /// <summary>
    /// 隐藏升级系统
    /// </summary>
    public void HideUpgradeSystem()
    {
        // Each button's prompt is hidden before its panel is closed; the buttons themselves stay
        // where they are.
        mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
        mCoinUpgradeImage.SetActive(false);
        mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
        mSubWeaponUpgradeImage.SetActive(false);
        mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
        mWeaponUpgradeImage.SetActive(false);
    }
    /// <summary>
    /// 显示升级系统
    /// </summary>
    public void ShowUpgradeSystem()
    {
        // All three upgrade buttons slide to local y 0 over 0.5 seconds; only the daily income
        // button re-runs its prompt setup, and only after its slide ends, and the daily income
        // button moves to x 282.5.
        mDailyIncomeUpgradeButton.transform.DOLocalMoveY(0, 0.5f).OnComplete(() =>
        {
            mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeButtonState();//显示升级的提示
        });
        mSubWeaponUpgradeButton.transform.DOLocalMoveY(0, 0.5f);
        mWeaponUpgradeButton.transform.DOLocalMoveY(0, 0.5f);
        mDailyIncomeButton.transform.DOLocalMoveX(282.5f, 0.5f);
    }

    //检查升级的按钮状态,隐藏其它两个界面
    public void CheackUpgradeButtonState(int index)
    {
        // The index names the button that was used: 0 refreshes the sub-weapon and weapon prompts,
        // 1 the daily income and weapon prompts, 2 the daily income and sub-weapon prompts; each
        // is hidden first and then set up again.
        switch (index)
        {
            case 0:
                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().InitUpgradeButtonState();//显示升级的提示

                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().InitUpgradeButtonState();//显示升级的提示
                break;
            case 1:
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeButtonState();//显示升级的提示

                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().InitUpgradeButtonState();//显示升级的提示
                break;
            case 2:
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeButtonState();//显示升级的提示

                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().HideUpgradePrompte();//隐藏升级的提示
                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().InitUpgradeButtonState();//显示升级的提示
                break;
        }
    }

    /// <summary>
    /// 增加体力的个数
    /// </summary>
    public void AddPhysicalStrengthCount(int aPhysicalStrength)
    {
        // Adds a fixed 20 stamina and starts the recovery timer, then clamps at 80; for example 70
        // becomes 90 and is cut back to 80, which also hides the timer text and the ad button.
        GamePref.sInstance.mPhysicalStrengthCount += 20;
        //开始进行计时
        AutoController.Instance.IsStartTimer();
        if (GamePref.sInstance.mPhysicalStrengthCount > 79)
        {
            GamePref.sInstance.mPhysicalStrengthCount = 80;
            mPhysicalStrength[2].SetActive(false);
            mAdsButton.SetActive(false);
        }
        else
        {
            mPhysicalStrength[2].SetActive(true);
            mAdsButton.SetActive(true);
        }
        mPhysicalStrength[1].GetComponent<Text>().text = GamePref.sInstance.mPhysicalStrengthCount.ToString();
        // The bar fill is stamina divided by the 80 cap, so 40 stamina fills half the bar.
        mPhysicalStrength[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mPhysicalStrengthCount * 1.0f / 80;
    }

    /// <summary>
    /// 改变体力的个数
    /// </summary>
    /// <param name="data"></param>
    public void ChangePhysicalStrengthCount(object data)
    {
        // Same clamp and display as AddPhysicalStrengthCount without adding anything; values above
        // 80 are written back to GamePref.sInstance as 80.
        if (GamePref.sInstance.mPhysicalStrengthCount >= 80)
        {
            GamePref.sInstance.mPhysicalStrengthCount = 80;
            mPhysicalStrength[2].SetActive(false);
            mAdsButton.SetActive(false);
        }
        else
        {
            mPhysicalStrength[2].SetActive(true);
            mAdsButton.SetActive(true);
        }
        mPhysicalStrength[1].GetComponent<Text>().text = GamePref.sInstance.mPhysicalStrengthCount.ToString();
        mPhysicalStrength[0].GetComponent<Image>().fillAmount = GamePref.sInstance.mPhysicalStrengthCount * 1.0f / 80;
    }

    /// <summary>
    /// 显示体力值计时
    /// </summary>
    /// <param name="data"></param>
    public void ShowPhysicalStrengthTime(object data)
    {
        // The minute and second values from AutoController are joined with a colon as given, with
        // no padding added here.
        mPhysicalStrength[2].GetComponent<Text>().text = AutoController.Instance.GetMinuteValue() + ":" + AutoController.Instance.GetSecondValue();
    }

    /// <summary>
    /// 体力值加1动画
    /// </summary>
    /// <param name="data"></param>
    public void ShowPhysicalStrengthAnimation(object data)
    {
        // Each call resets the +1 text to full opacity at a fixed start position, then over 0.5
        // seconds moves it up to y 0 while fading to 0.3 alpha and hides it at the end.
        mPhysicalStrength[3].GetComponent<Text>().color = new Color(1f, 1f, 1f, 1f);
        mPhysicalStrength[3].transform.localPosition = new Vector3(39.6f, -38f, 0f);
        mPhysicalStrength[3].SetActive(true);
        mPhysicalStrength[3].transform.DOLocalMoveY(0f, 0.5f, false);
        mPhysicalStrength[3].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 0.3f), 0.5f).OnComplete(() =>
        {
            mPhysicalStrength[3].SetActive(false);
        });
    }

    /// <summary>
    /// 显示提示框为了解锁新武器
    /// </summary>
    public void ShowTipe(int aIndex, int alevel, float aTimer)
    {
        // Every case reuses mTipe[0]; cases 2, 3 and 5 first kill tweens with id 20000 so a
        // running tip cannot finish and hide the new one, while cases 0, 1 and 4 do not kill
        // first.
        switch (aIndex)
        {
            case 0:
                // Cases 0 and 1 grow the tip from scale 0 while it fades in over 0.5 seconds, then
                // after aTimer seconds fade it for one second and repeat that fade back and forth
                // without end; these tweens carry no id, so Hide's kill does not stop them.
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[0];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                     {
                         mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetLoops(-1, LoopType.Yoyo);
                     });
                    //解锁弩车
                }
                else
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[1];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetLoops(-1, LoopType.Yoyo);
                    });
                    //解锁弩车
                }
                break;
            case 1:
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[2];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetLoops(-1, LoopType.Yoyo);
                    });
                    //提示信息

                }
                else
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[3];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetLoops(-1, LoopType.Yoyo);
                    });
                    //提示信息
                }
                break;
            case 2:
                // Case 2 is the only case that uses alevel: the number is printed in mTipe[1] over
                // the image, centred for the Chinese sprite and shifted 52 units left for the
                // English one, and both fade out after aTimer seconds before mTipe[0] is hidden.
                DOTween.Kill(20000);
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(true);
                    mTipe[0].SetActive(true);
                    mTipe[1].GetComponent<Text>().text = alevel.ToString();
                    mTipe[1].transform.localPosition = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[4];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[1].GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[1].transform.localScale = new Vector3(0f, 0f, 0f);
                    //动画效果
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[1].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[1].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[1].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetId(20000);
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        }).SetId(20000);
                    }).SetId(20000);
                }
                else
                {
                    mTipe[1].SetActive(true);
                    mTipe[0].SetActive(true);
                    mTipe[1].GetComponent<Text>().text = alevel.ToString();
                    mTipe[1].transform.localPosition = new Vector3(-52f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[5];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[1].GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[1].transform.localScale = new Vector3(0f, 0f, 0f);
                    //动画效果
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[1].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[1].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[1].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetId(20000);
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        }).SetId(20000);
                    }).SetId(20000);
                }
                break;
            case 3:
                // Case 3 shows the tip once: scale-in and fade-in over 0.5 seconds, a wait of
                // aTimer seconds, then a one-second fade after which mTipe[0] is hidden.
                DOTween.Kill(20000);
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[6];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                        {
                            mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).SetId(20000).OnComplete(() =>
                            {
                                mTipe[0].SetActive(false);
                            });
                        }).SetId(20000);
                }
                else
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[7];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        }).SetId(20000);
                    }).SetId(20000);
                }
                break;
            case 4:
                // Case 4 starts its one-second fade as soon as the scale-in ends and hides
                // mTipe[0] when the fade completes.
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[8];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);

                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetId(20000).OnComplete(() =>
                         {
                             mTipe[0].SetActive(false);
                         });
                    }).SetId(20000);
                }
                else
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[9];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);

                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetId(20000).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        });
                    }).SetId(20000);
                }
                break;
            case 5:
                DOTween.Kill(20000);
                // Case 5 plays the max-level sound from the pool before showing its tip, then
                // behaves like case 3.
                GamePool.SpawnPlayAudio_满级的声音(this);
                //满级的提示
                if (GamePref.sInstance.mIsShowChinese == true)
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[10];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    //动画效果
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        }).SetId(20000);
                    }).SetId(20000);
                }
                else
                {
                    mTipe[1].SetActive(false);
                    mTipe[0].SetActive(true);
                    mTipe[0].GetComponent<Image>().sprite = mTipeSprites[11];
                    mTipe[0].GetComponent<Image>().SetNativeSize();
                    mTipe[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
                    mTipe[0].transform.localScale = new Vector3(0f, 0f, 0f);
                    //动画效果
                    mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(20000);
                    mTipe[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(() =>
                    {
                        mTipe[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 1).SetDelay(aTimer).OnComplete(() =>
                        {
                            mTipe[0].SetActive(false);
                        }).SetId(20000);
                    }).SetId(20000);
                }
                break;
            default:
                break;
        }
    }

    //立刻隐藏并且取消动画
    public void Hide()
    {
        // Kills every tween tagged 20000, so a pending hide callback cannot run later, and hides
        // the tip image at once; mTipe[1] is left as it is.
        DOTween.Kill(20000);
        mTipe[0].SetActive(false);
    }


    /// <summary>
    /// 显示解锁或者升级时的特效
    /// </summary>
    public void ShowLevelUpEffect(int aIndex)
    {
        // A pooled level-up effect is placed under mLevelUpEffectParent at unit scale and rotated
        // -90 degrees on x; each index picks a fixed local position, and any other index keeps the
        // position the pool gave it.
        var mEffect = GamePool.Spawn升级特殊_LevelUp(this).gameObject;
        mEffect.transform.parent = mLevelUpEffectParent.transform;
        mEffect.transform.localScale = new Vector3(1f, 1f, 1f);
        mEffect.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
        switch (aIndex)
        {
            case 0:
                mEffect.transform.localPosition = new Vector3(2.86f, 1.38f, -2.71f);
                break;
            case 1:
                mEffect.transform.localPosition = new Vector3(0.6f, -0.61f, -3.09f);
                break;
            case 2:
                mEffect.transform.localPosition = new Vector3(-0.66f, -0.61f, -3.09f);
                break;
            case 4:
                mEffect.transform.localPosition = new Vector3(1.69f, -3.41f, -2.71f);
                break;
            case 5:
                mEffect.transform.localPosition = new Vector3(1.69f, -2.66f, -2.71f);
                break;
            case 6:
                mEffect.transform.localPosition = new Vector3(0, 0, 0);
                break;
            case 7:
                mEffect.transform.localPosition = new Vector3(0f, 0, 0);
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// 产生或者随机满级的用户
    /// </summary>
    private void MaxLevelUser()
    {
        //在关卡大于6关之后才有可能有大佬出现
        if (GamePref.sInstance.MaxOpenedLevel > 5)
        {
            // Only after more than five levels are open: marks that the helper timer is in use
            // and, when no target time is stored, picks one from 60 to 180 inclusive.
            GamePref.sInstance.mIsCalculateMaxLevelUser = true;

            if (GamePref.sInstance.mIsMaxLevelUserTime == 0)
            {
                GamePref.sInstance.mIsMaxLevelUserTime = Random.Range(60, 181);
            }
            // Once the stored timer passes the target, a coin flip decides: 0 spawns the helper,
            // shows tip case 1 and picks which sub weapon it uses; 1 clears the helper flags and
            // resets the timer to 0.
            if (GamePref.sInstance.mIsMaxLevelUserTimer > GamePref.sInstance.mIsMaxLevelUserTime)
            {
                // Random.Range(0, 2) returns 0 or 1, so each outcome has an even chance.
                int aa = Random.Range(0, 2);
                //生成满级用户
                if (aa == 0)
                {
                    GamePref.sInstance.mIsMaxLevelUser = true;
                    GamePref.sInstance.mIsMaxLevelUserShowAds = true;
                    ShowTipe(1, 0, 2f);
                    SetIsMaxLevelUserIndex();
                }
                else
                {
                    //随机重新计算下一轮
                    GamePref.sInstance.mIsMaxLevelUser = false;
                    // Only this branch resets mIsMaxLevelUserTimer; both branches then draw a new
                    // target time below.
                    GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                    GamePref.sInstance.mIsShowMaxLevel = false;
                    GamePref.sInstance.mIsMaxLevelUserTimer = 0;
                }
                // A new target is drawn after each roll, so the next check compares against a
                // fresh value from 60 to 180.
                GamePref.sInstance.mIsMaxLevelUserTime = Random.Range(60, 181);
            }
        }

    }

    /// <summary>
    /// 计算可以升级的副武器
    /// </summary>
    private void SetIsMaxLevelUserIndex()
    {
        // Collects the zero-based index of each owned sub weapon, for example owning weapons 2 and
        // 5 gives the list 1 and 4, then stores one of them picked at random.
        List<int> temp = new List<int>();
        if (GamePref.sInstance.mIsHaveSubWeaponIndex1)
        {
            temp.Add(0);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex2)
        {
            temp.Add(1);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex3)
        {
            temp.Add(2);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex4)
        {
            temp.Add(3);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex5)
        {
            temp.Add(4);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex6)
        {
            temp.Add(5);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex7)
        {
            temp.Add(6);
        }
        if (GamePref.sInstance.mIsHaveSubWeaponIndex8)
        {
            temp.Add(7);
        }
        // With no sub weapon owned the list stays empty and mIsMaxLevelUserIndex keeps the -1
        // written in Start.
        if (temp.Count > 0)
        {
            int aaa = UnityEngine.Random.Range(0, temp.Count);
            GamePref.sInstance.mIsMaxLevelUserIndex = temp[aaa];
        }

    }



    /// <summary>
    /// 显示升级界面红点
    /// </summary>
    public void SetIsShowUpgradeImage(int temp)
    {
        // The argument names the button left out: 1 flags daily income and sub weapon, 2 flags
        // daily income and weapon, 3 flags sub weapon and weapon; any other value does nothing.
        switch (temp)
        {
            case 1:
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                break;
            case 2:
                mDailyIncomeUpgradeButton.GetComponent<DailyIncomeUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                break;
            case 3:
                mSubWeaponUpgradeButton.GetComponent<SubWeaponUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                mWeaponUpgradeButton.GetComponent<WeaponUpgradeButton>().SetIsShowUpgradeImage();//显示升级的提示
                break;
        }

    }

    /// <summary>
    /// 显示障碍物
    /// </summary>
    public void ShowHide()
    {
        // Only element 0 of mHide is shown here; elements 1 and 2 are shown by ShowFinger.
        mHide[0].SetActive(true);
    }

    /// <summary>
    /// Gives guide code access to the mask that Start also configures and shows.
    /// </summary>
    public GameObject GetGuide_mask()
    {
        return mGuide_mask;
    }

    public GameObject GetFinger()
    {
        return mFinger;
    }

    /// <summary>
    /// 剧情1的动态显示
    /// </summary>
    public void ShowPlotAnmation()
    {
        // The panel is shown first; after the scale tween on mPlotTipe[2] ends, the story line for
        // the current language is typed out over 0.3 seconds.
        mPlotTipe[0].SetActive(true);
        mPlotTipe[2].transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f).OnComplete(() =>
        {
            if (GamePref.sInstance.mIsShowChinese == true)
            {
                mPlotTipeText[0].SetActive(true);
                mPlotTipeText[0].GetComponent<Text>().DOText("君主派人送来盟友！\n快带上看有什么特殊的功能！", 0.3f);
            }
            else
            {
                mPlotTipeText[1].SetActive(true);
                mPlotTipeText[1].GetComponent<Text>().DOText("Wow, Surprise, ally！\nNew special function,come on, loading!", 0.3f);
            }

        });
    }

    /// <summary>
    /// 播放背景音乐
    /// </summary>
    private void PlayAudio()
    {
        // Music is started and its volume set back to 1 when audio is on, and stopped when it is
        // off, so each visit to the menu follows the saved setting.
        if (GamePref.sInstance.mIsPlayAudio)
        {
            GamePool.PlayBackGroundAudio背景音乐();
            DD.DDPool.sGlobalMusic.volume = 1f;
        }
        else
        {
            GamePool.StopBackGroundAudio背景音乐();
        }
    }


    /// <summary>
    /// 缩小蛇的父物体
    /// </summary>
    public void NarrowSnakeParent()
    {
        // Scaling to zero and moving up to local y 222 run at the same time over one second.
        mSnakeParent.transform.DOScale(new Vector3(0f, 0f, 0f), 1f);
        mSnakeParent.transform.DOLocalMoveY(222f, 1f, false);
    }

    /// <summary>
    /// 显示销毁障碍物的手指
    /// </summary>
    public void ShowFinger()
    {
        // Shows the remaining hidden options, hides the level progress, blinks the finger at its
        // fixed spot and half a second later plays the coin reward effect.
        mHide[1].SetActive(true);
        mHide[2].SetActive(true);
        mLevel.SetActive(false);
        ShowFingerAnimation(1, Vector3.zero);
        this.DelayCall(0.5f, () =>
        {
            PlayCoinEffect();
        });
    }
    /// <summary>
    /// 显示手指的移动动画
    /// </summary>
    public void ShowFingerAnimation(int FingerIndex, Vector3 tempPosition)
    {
        // Tweens with id 666 are killed first so only one blinking loop runs on the finger; any
        // index other than 1 or 2 activates the finger without moving it or starting a blink.
        DOTween.Kill(666);
        mFinger.SetActive(true);
        if (FingerIndex == 1)
        {
            mFinger.transform.localPosition = new Vector3(3f, -67f, 0f);
            mFinger.transform.GetComponent<Image>().color = new Color(1f, 1f, 1f);
            mFinger.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).SetLoops(-1, LoopType.Yoyo).SetId(666);
        }
        else if (FingerIndex == 2)
        {
            // Subtracting (-0.2, 0.44, 0) moves the finger 0.2 right and 0.44 down in world units
            // from the target, so it sits just below and right of the button.
            mFinger.transform.position = tempPosition - new Vector3(-0.2f, 0.44f, 0f);
            mFinger.transform.GetComponent<Image>().color = new Color(1f, 1f, 1f);
            mFinger.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).SetLoops(-1, LoopType.Yoyo).SetId(666);
        }
    }

    /// <summary>
    /// 播放显示金币的特效
    /// </summary>
    void PlayCoinEffect()
    {
        // The pooled effect is parented beside mHide[2], scaled by 200 and turned -90 degrees on
        // x; the layer call comes after the parent is set.
        var mEffect = GamePool.Spawn获得金币的特效_DashYellow(this).gameObject;
        mEffect.transform.parent = mHide[2].transform.parent;
        mEffect.transform.localScale = new Vector3(200f, 200f, 200f);
        mEffect.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
        mEffect.transform.localPosition = new Vector3(0f, 0f, 0f);
        mEffect.ddexSetLayer把父Layer赋给本对象及其子孙();

        // A fresh copy of mCoinEffect is instantiated under mHide[2] on each call rather than
        // taken from the pool.
        GameObject timerObj = Instantiate(mCoinEffect);
        timerObj.transform.parent = mHide[2].transform;
        timerObj.transform.localPosition = new Vector3(0f, 0f, 0f);

        timerObj.ddexSetLayer把父Layer赋给本对象及其子孙();
        // One second after the effects start, 78 coins are added and ChangeCoin refreshes the
        // count and the can-buy-skin badge.
        this.DelayCall(1f, () =>
        {
            GamePref.sInstance.mCoin += 78;
            ChangeCoin(null);
        });
    }
}
