/*
 * Runs the victory screen, all driven from GamePref.sInstance. On Start it raises the lucky value,
 * fills the coin, level and stamina texts, and picks a random tip plus sprites for the current
 * language. It then plays a staggered DOTween entrance through DelayCall, and the last pop in that
 * entrance starts PlaySceneAnimation, which flies five stamina icons into the counter. Either
 * reward button plays a coin effect and disables both buttons. Two seconds later it credits the
 * level's coins (once or three times), advances the level, resets the seven type fields, raises
 * the difficulty and loads "main". ChangeCoin is registered in Awake, so every coin event
 * refreshes the balance text.
 */
using DD;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 胜利时的画面
/// </summary>
public class SuccessSceneAI : MonoBehaviour
{
    /// <summary>  
    /// 获得的金币  
    /// </summary>  
    [SerializeField]
    private Text mCoinNumber;
    /// <summary>  
    /// 关卡减一  
    /// </summary>  
    [SerializeField]
    private Text mSuccessSceneLevelFrontNumer;
    /// <summary>  
    /// 当前关卡  
    /// </summary>  
    [SerializeField]
    private Text mSuccessSceneLevelCurrentNumber;
    /// <summary>  
    /// 关卡加一  
    /// </summary>  
    [SerializeField]
    private Text mSuccessSceneLevelNextNumber;
    /// <summary>  
    /// 灯光  
    /// </summary>  
    [SerializeField]
    private GameObject mLight;
    /// <summary>  
    /// 贴士背景图  
    /// </summary>  
    [SerializeField]
    private GameObject mSuccessSceneTipe;
    /// <summary>  
    /// 贴士背景图换成图片  
    /// </summary>  
    [SerializeField]
    private Sprite[] mSuccessSceneTipeSprites;
    /// <summary>  
    /// 两个普通按钮  
    /// </summary>  
    [SerializeField]
    private GameObject[] mSuccessSceneNormalButton;
    /// <summary>  
    /// 两个普通按钮换成图片  
    /// </summary>  
    [SerializeField]
    private Sprite[] mSuccessSceneNormalButtonSprites;
    /// <summary>  
    /// "幸运值"图标  
    /// </summary>  
    [SerializeField]
    private GameObject mSuccessSceneLuckyTipe;
    /// <summary>  
    /// "幸运值"换成图片  
    /// </summary>  
    [SerializeField]
    private Sprite[] mSuccessSceneLuckyTipeSprites;
    /// <summary>  
    /// 三个三倍金币按钮  
    /// </summary>  
    [SerializeField]
    private GameObject[] mSuccessSceneThreeTimesButton;
    /// <summary>  
    /// 三个三倍金币按钮换成图片  
    /// </summary>  
    [SerializeField]
    private Sprite[] mSuccessSceneThreeTimesButtonSprites;
    /// <summary>  
    /// 幸运值的进度条  
    /// </summary>  
    [SerializeField]
    private GameObject mSuccessSceneLucky;
    /// <summary>  
    /// 金币特效的父物体，方便排序  
    /// </summary>  
    [SerializeField]
    private GameObject mShowCoinEffectParent;
    /// <summary>  
    /// “完成进度” 图标  
    /// </summary>  
    [SerializeField]
    private GameObject mSuccessSceneCompleteTipe;
    /// <summary>  
    /// “完成进度”图标换成图片  
    /// </summary>  
    [SerializeField]
    private Sprite[] mSuccessSceneCompleteTipeSprites;
    /// <summary>  
    /// 齿轮按钮  
    /// </summary>  
    [SerializeField]
    private GameObject mSettingButton;
    /// <summary>  
    /// 按钮高光  
    /// </summary>  
    [SerializeField]
    private GameObject mHighlight;
    /// <summary>  
    /// “第一关，1.5关”这些关卡在这个父物体下
    /// </summary>  
    [SerializeField]
    private GameObject mLevelParent;
    /// <summary>  
    /// 体力值图标  
    /// </summary>  
    [SerializeField]
    private GameObject[] mSuccessScenePhysicalStrengthIcon;
    /// <summary>  
    /// 体力值增加时的数量  
    /// </summary>  
    [SerializeField]
    private Text mSuccessScenePhysicalStrengthIconNumber;
    /// <summary>  
    /// 体力值增加时从哪飞到哪的动画  
    /// </summary>  
    [SerializeField]
    private GameObject[] mStrengthIconAnimation;
    /// <summary>  
    ///  获得金币的父物体  
    /// </summary>  
    [SerializeField]
    private GameObject mCoinEffectParent;
    /// <summary>  
    /// 获得金币的动画  
    /// </summary>  
    [SerializeField]
    private GameObject mCoinEffect;
    /// <summary>  
    /// 贴士背景上的文字  
    /// </summary>  
    [SerializeField]
    private GameObject mTipeImage;

    /// <summary>  
    /// 唤醒时调用  
    /// </summary>  
    void Awake()
	{
		// ChangeCoin is hooked to the coin event here, before Start runs InitScene. Both click
		// handlers send this event after crediting coins, and it refreshes the balance text.
		DDEvent.AddListener(this, GameEventType.ChangeCoin_修改金币的个数, ChangeCoin, null);
	}
    /// <summary>  
    /// 开始时调用  
    /// </summary>  
    void Start()
	{
		// All one-time setup of the screen happens in InitScene. Update does no work.
		InitScene();
	}
    /// <summary>  
    /// 每帧调用  
    /// </summary>  
    void Update()
	{
	
	}
    /// <summary>  
    /// 初始化场景 
    /// </summary>  
    private void InitScene()
	{
		// Each win adds 20 lucky points, capped at 100. For example, 90 becomes 110 and is clamped
		// to 100. Because the cap is 100, the later "> 99" tests are true exactly when luck is
		// full.
		GamePref.sInstance.mLuckyValue += 20;
		if (GamePref.sInstance.mLuckyValue > 100)
		{
			GamePref.sInstance.mLuckyValue = 100;
		}
		// Calling the handler directly with null fills the coin text at once, without waiting for
		// an event.
		ChangeCoin(null);
		InitLevel();
		// The GameAI object is only touched if that path resolves in the loaded hierarchy.
		// Otherwise the step is skipped.
		if (GameObject.Find("/GameSceneCanvas/GameAI") != null)
		{
			GameAI AI = GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>();
			AI.GetGameHide().SetActive(false);
		}
		mSuccessScenePhysicalStrengthIconNumber.text = GamePref.sInstance.mPhysicalStrengthCount + "";
		// Element [1] of the normal-button array is a Text showing this level's earned coins at
		// 1x, formatted by BigValueShowRule.
		mSuccessSceneNormalButton[1].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)GamePref.sInstance.mCurrentCoinNumber);
		// Luck 0–100 maps to a fill of 0–1, so 60 gives 0.6. The 1.0f factor forces float
		// division.
		mSuccessSceneLucky.GetComponent<Image>().fillAmount = GamePref.sInstance.mLuckyValue * 1.0f / 100;
		// These three images start fully transparent. They fade in only after the level strip's
		// entrance tween completes, in the OnComplete below.
		mSuccessSceneCompleteTipe.GetComponent<Image>().color = new Color(1, 1, 1, 0);
		mSuccessScenePhysicalStrengthIcon[0].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		mSuccessScenePhysicalStrengthIcon[1].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		// The Chinese branch uses index 0 of each sprite array, and the other branch uses index 1.
		// Both switches call Random.Range(0, 14), whose integer upper bound is exclusive, so every
		// result 0–13 has a case.
		if (GamePref.sInstance.mIsShowChinese)
		{
			switch (Random.Range(0, 14))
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
					mTipeImage.GetComponent<Text>().text = "新的蛇蛇军在蛇蛇军营等你召唤";
					break;
				default:
					break;
			}
			mSuccessSceneTipe.GetComponent<Image>().sprite = mSuccessSceneTipeSprites[0];
			mSuccessSceneTipe.GetComponent<Image>().SetNativeSize();
			mSuccessSceneNormalButton[0].GetComponent<Image>().sprite = mSuccessSceneNormalButtonSprites[0];
			mSuccessSceneNormalButton[0].GetComponent<Image>().SetNativeSize();
			mSuccessSceneLuckyTipe.GetComponent<Image>().sprite = mSuccessSceneLuckyTipeSprites[0];
			mSuccessSceneLuckyTipe.GetComponent<Image>().SetNativeSize();
			mSuccessSceneCompleteTipe.GetComponent<Image>().sprite = mSuccessSceneCompleteTipeSprites[0];
			mSuccessSceneCompleteTipe.GetComponent<Image>().SetNativeSize();
			// At full luck, the triple button shows sprite [1] and its children [1] and [2] are
			// hidden. Otherwise it uses sprite [0] and [2] shows triple the earned coins, so 150
			// earned shows the formatted 450.
			if (GamePref.sInstance.mLuckyValue > 99)
			{
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().sprite = mSuccessSceneThreeTimesButtonSprites[1];
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
				mSuccessSceneThreeTimesButton[1].SetActive(false);
				mSuccessSceneThreeTimesButton[2].SetActive(false);
			}
			else
			{
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().sprite = mSuccessSceneThreeTimesButtonSprites[0];
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
				mSuccessSceneThreeTimesButton[2].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)(3 * GamePref.sInstance.mCurrentCoinNumber));
			}
		}
		else
		{
			switch (Random.Range(0, 14))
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
			// This branch reads index 1 of the tip, normal, lucky and complete sprite arrays. The
			// full-luck triple sprite is index 2 here, so that array needs three entries.
			mSuccessSceneTipe.GetComponent<Image>().sprite = mSuccessSceneTipeSprites[1];
			mSuccessSceneTipe.GetComponent<Image>().SetNativeSize();
			mSuccessSceneNormalButton[0].GetComponent<Image>().sprite = mSuccessSceneNormalButtonSprites[1];
			mSuccessSceneNormalButton[0].GetComponent<Image>().SetNativeSize();
			mSuccessSceneLuckyTipe.GetComponent<Image>().sprite = mSuccessSceneLuckyTipeSprites[1];
			mSuccessSceneLuckyTipe.GetComponent<Image>().SetNativeSize();
			mSuccessSceneCompleteTipe.GetComponent<Image>().sprite = mSuccessSceneCompleteTipeSprites[1];
			mSuccessSceneCompleteTipe.GetComponent<Image>().SetNativeSize();
			if (GamePref.sInstance.mLuckyValue > 99)
			{
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().sprite = mSuccessSceneThreeTimesButtonSprites[2];
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
				mSuccessSceneThreeTimesButton[1].SetActive(false);
				mSuccessSceneThreeTimesButton[2].SetActive(false);
			}
			else
			{
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().sprite = mSuccessSceneThreeTimesButtonSprites[0];
				mSuccessSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
				mSuccessSceneThreeTimesButton[2].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)(3 * GamePref.sInstance.mCurrentCoinNumber));
			}
		}
		// The level strip starts 175 units up at half scale. Over 0.4 s it drops to y 0 while
		// growing to 1.2. Its completion fades in the complete tip, fades in the stamina icons
		// after a 0.2 s delay, and settles the scale to 1 in 0.2 s.
		mLevelParent.transform.localPosition = new Vector3(0, 175, 0);
		mLevelParent.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
		mLevelParent.transform.DOLocalMoveY(0, 0.4f);
		mLevelParent.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.4f).OnComplete(() =>
		{
			mSuccessSceneCompleteTipe.GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.2f);
			mSuccessScenePhysicalStrengthIcon[0].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.2f).SetDelay(0.2f);
			mSuccessScenePhysicalStrengthIcon[1].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.2f).SetDelay(0.2f);
			mLevelParent.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
		});
		// With no coins earned, the triple button, lucky tip and lucky bar group are hidden. Only
		// two elements pop: the setting button at 0 s and the normal button at 0.2 s. The second
		// pop's completion starts PlaySceneAnimation.
		if (GamePref.sInstance.mCurrentCoinNumber == 0)
		{
			mSuccessSceneThreeTimesButton[0].SetActive(false);
			mSuccessSceneLuckyTipe.SetActive(false);
			mSuccessSceneLucky.transform.parent.gameObject.SetActive(false);
			for (int bt = 0; bt < 2; bt++)
			{
				// bt is handed to DelayCall as an argument, so each callback gets its own index in
				// myi. A lambda reading the for variable directly would see the value left after
				// the loop.
				this.DelayCall(0.2f * bt, (int myi) =>
				{
					if (myi == 0)
					{
						mSettingButton.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSettingButton.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
						});
					}
					else
					{
						mSuccessSceneNormalButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSuccessSceneNormalButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
							{
								PlaySceneAnimation();
							});
						});
					}
				}, bt);
			}
		}
		else
		{
			// With coins earned there are four pops, 0.2 s apart: setting button, normal button,
			// triple button, then the lucky bar's parent. Each grows to 1.2 and back in 0.4 s.
			// Only the fourth pop's completion starts PlaySceneAnimation, about 1 s after the
			// loop.
			for (int bt = 0; bt < 4; bt++)
			{
				this.DelayCall(0.2f * bt, (int myi) =>
				{
					if (myi == 0)
					{
						mSettingButton.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSettingButton.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
						});
					}
					else if (myi == 1)
					{
						mSuccessSceneNormalButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSuccessSceneNormalButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
						});
					}
					else if (myi == 2)
					{
						mSuccessSceneThreeTimesButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSuccessSceneThreeTimesButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
							{
								// This check runs after the triple button's pop. At full luck the
								// button then pulses between 1 and 1.1 forever (-1 loops, Yoyo)
								// and the highlight is shown.
								if (GamePref.sInstance.mLuckyValue > 99)
								{
									mSuccessSceneThreeTimesButton[0].transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 1.0f).
									SetLoops(-1, LoopType.Yoyo);
									mHighlight.SetActive(true);
								}
							});
						});
					}
					else
					{
						mSuccessSceneLucky.transform.parent.gameObject.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() =>
						{
							mSuccessSceneLucky.transform.parent.gameObject.transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
							{
								PlaySceneAnimation();
							});
						});
					}
				}, bt);
			}
		}
		// The light's culling mask is set to this object's layer only. For example, layer 5 gives
		// mask 1 << 5 = 32.
		mLight.GetComponent<Light>().cullingMask = 1 << gameObject.layer;
		// The tip text tweens to opaque white over 1 s and back, repeating without end.
		mTipeImage.GetComponent<Text>().DOColor(new Color(1, 1, 1, 1), 1.0f).SetLoops(-1, LoopType.Yoyo);
	}
    /// <summary>  
    /// 改变金币的个数  
    /// </summary>  
    public void ChangeCoin(object data)
	{
		// Shows the total balance mCoin, not the level's earned coins. The data argument is
		// ignored, which lets this serve as both the event callback and a direct call.
		mCoinNumber.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mCoin);
	}
    /// <summary>  
    /// 初始化“第一关，1.5关”这些关卡  
    /// </summary>  
    private void InitLevel()
	{
		// The previous-level badge is deactivated when MaxOpenedLevel - 1 is below 1, so level 1
		// shows no previous badge. When shown, its grandparent Image is opaque only for 2 or
		// multiples of 5, and transparent but still active otherwise.
		if (GamePref.sInstance.MaxOpenedLevel - 1 > 0)
		{
			mSuccessSceneLevelFrontNumer.text = (GamePref.sInstance.MaxOpenedLevel - 1).ToString();
			if ((GamePref.sInstance.MaxOpenedLevel - 1) == 2 || (GamePref.sInstance.MaxOpenedLevel - 1) % 5 == 0)
			{
				//显示第三，五，十关这些符合关卡
				mSuccessSceneLevelFrontNumer.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			}
			else
			{ 
				//隐藏第三，五，十关这些不符合关卡
				mSuccessSceneLevelFrontNumer.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
			}
		}
		else
		{
			mSuccessSceneLevelFrontNumer.transform.parent.parent.gameObject.SetActive(false);
		}
		// The next-level badge is deactivated when MaxOpenedLevel + 1 would pass MaxLevel. With
		// MaxLevel 50, being on level 50 hides it. Otherwise the same 2-or-multiple-of-5 rule sets
		// its opacity.
		if (GamePref.sInstance.MaxOpenedLevel + 1 > GamePref.sInstance.MaxLevel)
		{
			mSuccessSceneLevelNextNumber.transform.parent.parent.gameObject.SetActive(false);
		}
		else
		{
			mSuccessSceneLevelNextNumber.text = (GamePref.sInstance.MaxOpenedLevel + 1).ToString();
			if ((GamePref.sInstance.MaxOpenedLevel + 1) == 2 || (GamePref.sInstance.MaxOpenedLevel + 1) % 5 == 0)
			{
				//显示第三，五，十关这些符合关卡
				mSuccessSceneLevelNextNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 1);
			}
			else
			{
				//隐藏第三，五，十关这些不符合关卡
				mSuccessSceneLevelNextNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
			}
		}
		mSuccessSceneLevelCurrentNumber.text = GamePref.sInstance.MaxOpenedLevel.ToString();
		// The current badge is always active. Only its opacity follows the rule: 10 gives opaque,
		// 7 gives transparent.
		if (GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel % 5 == 0)
		{
			//显示第三，五，十关这些符合关卡
			mSuccessSceneLevelCurrentNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 1);
		}
		else
		{
			//隐藏第三，五，十关这些不符合关卡
			mSuccessSceneLevelCurrentNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
		}
	}
    /// <summary>  
    /// 普通按钮的点击事件  
    /// </summary>  
    public void NormalButtonClickAnimation()
	{
		// Both buttons are disabled before the 2 s wait, so a second click cannot credit coins
		// twice or schedule a second scene load.
		PlayCoinEffect(mSuccessSceneNormalButton[0]);
		SetButtonEnabled(false);
		this.DelayCall(2, () =>
		{
			// Credits the earned coins once, then zeroes the earned count. The sent event makes
			// ChangeCoin show the new balance.
			GamePref.sInstance.mCoin += (float)GamePref.sInstance.mCurrentCoinNumber;
			GamePref.sInstance.mCurrentCoinNumber = 0;
			DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
			// The timer call is skipped when no AutoController instance exists.
			if (AutoController.Instance != null)
			{
				AutoController.Instance.IsStartTimer();
			}
			// The level is incremented first and clamped to MaxLevel after, so the last level
			// repeats instead of running past the end.
			GamePref.sInstance.MaxOpenedLevel++;
			// All seven type fields are reset to -1 on every win, whichever button was pressed.
			GamePref.sInstance.mDivisionType = -1;
			GamePref.sInstance.mFollowingType = -1;
			GamePref.sInstance.mAddBloodType = -1;
			GamePref.sInstance.mMoveType = -1;
			GamePref.sInstance.mSelfDetonateType = -1;
			GamePref.sInstance.mMagnifiedType = -1;
			GamePref.sInstance.mSelfRotationType = -1;
			// Difficulty grows by 1.5x per win and is capped at 30. For example, 16 becomes 24,
			// then 36, which is clamped to 30.
			GamePref.sInstance.mDegreeOfDifficulty *= 1.5f;
			if (GamePref.sInstance.mDegreeOfDifficulty > 30)
			{
				GamePref.sInstance.mDegreeOfDifficulty = 30;
			}
			if (GamePref.sInstance.MaxOpenedLevel > GamePref.sInstance.MaxLevel)
			{
				GamePref.sInstance.MaxOpenedLevel = GamePref.sInstance.MaxLevel;
			}
			// All GamePref changes are made before this load, which leaves the victory screen.
			DDLoadLevel.LoadRoot("main");
		});
	}
    /// <summary>  
    /// 三倍金币按钮  
    /// </summary>  
    public void ThreeTimesButtonClickAnimation()
	{
		// Same sequence as the normal button, but the credit is three times the earned coins: 150
		// earned adds 450 to mCoin. The progression steps are repeated in both handlers, so a
		// change to one must be made in the other.
		PlayCoinEffect(mSuccessSceneThreeTimesButton[0]);
		SetButtonEnabled(false);
		this.DelayCall(2, () =>
		{
			GamePref.sInstance.mCoin += (float)(GamePref.sInstance.mCurrentCoinNumber * 3);
			GamePref.sInstance.mCurrentCoinNumber = 0;
			DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
			if (AutoController.Instance != null)
			{
				AutoController.Instance.IsStartTimer();
			}
			GamePref.sInstance.MaxOpenedLevel++;
			GamePref.sInstance.mDivisionType = -1;
			GamePref.sInstance.mFollowingType = -1;
			GamePref.sInstance.mAddBloodType = -1;
			GamePref.sInstance.mMoveType = -1;
			GamePref.sInstance.mSelfDetonateType = -1;
			GamePref.sInstance.mMagnifiedType = -1;
			GamePref.sInstance.mSelfRotationType = -1;
			GamePref.sInstance.mDegreeOfDifficulty *= 1.5f;
			if (GamePref.sInstance.mDegreeOfDifficulty > 30)
			{
				GamePref.sInstance.mDegreeOfDifficulty = 30;
			}
			if (GamePref.sInstance.MaxOpenedLevel > GamePref.sInstance.MaxLevel)
			{
				GamePref.sInstance.MaxOpenedLevel = GamePref.sInstance.MaxLevel;
			}
			DDLoadLevel.LoadRoot("main");
		});
	}
    /// <summary>  
    /// 播放场景动画  
    /// </summary>  
    public void PlaySceneAnimation()
	{
		// Five icons are each placed on the first stamina icon at scale 1.2. They launch 0.2 s
		// apart and each flies for 0.4 s to the stamina number's parent. The loop needs at least
		// five entries in mStrengthIconAnimation.
		for (int i = 0; i < 5; i++)
		{
			mStrengthIconAnimation[i].SetActive(true);
			mStrengthIconAnimation[i].transform.position = mSuccessScenePhysicalStrengthIcon[0].transform.position;
			mStrengthIconAnimation[i].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			this.DelayCall(0.2f * i, (int myi) =>
			{
				mStrengthIconAnimation[myi].transform.DOMove(mSuccessScenePhysicalStrengthIconNumber.transform.parent.gameObject.transform.position, 0.4f).OnComplete(() =>
				{
					// Each arrival adds one stamina, capped at 80, so a win adds at most 5.
					// Starting from 78 ends at 80, and the text is updated on every arrival.
					GamePref.sInstance.mPhysicalStrengthCount++;
					if (GamePref.sInstance.mPhysicalStrengthCount > 80)
					{
						GamePref.sInstance.mPhysicalStrengthCount = 80;
					}
					mSuccessScenePhysicalStrengthIconNumber.text = GamePref.sInstance.mPhysicalStrengthCount + "";
					// Each arriving icon shrinks back to scale 1 in 0.2 s. Icon 4 launches last
					// and arrives at 1.2 s, so its completion hides all five together.
					if (myi == 0)
					{
						mStrengthIconAnimation[0].transform.DOScale(1, 0.2f);
					}
					else if (myi == 1)
					{
						mStrengthIconAnimation[1].transform.DOScale(1, 0.2f);
					}
					else if (myi == 2)
					{
						mStrengthIconAnimation[2].transform.DOScale(1, 0.2f);
					}
					else if (myi == 3)
					{
						mStrengthIconAnimation[3].transform.DOScale(1, 0.2f);
					}
					else if (myi == 4)
					{
						mStrengthIconAnimation[4].transform.DOScale(1, 0.2f).OnComplete(() =>
						{
							for (int j = 0; j < 5; j++)
							{
								mStrengthIconAnimation[j].SetActive(false);
							}
						});
					}
				});
			}, i);
		}
	}
    /// <summary>  
    /// 显示获得金币特效  
    /// </summary>  
    private void PlayCoinEffect(GameObject aGo)
	{
		// Two effects are created. A pooled effect is placed under the button's parent, scaled by
		// 200, tilted -90 on X, and moved 10 units toward negative z from the button. A fresh copy
		// of mCoinEffect is placed under mCoinEffectParent at the button's position.
		GameObject lCoinEffectCopy = GamePool.Spawn获得金币的特效_DashYellow(this).gameObject;
		lCoinEffectCopy.transform.parent = aGo.transform.parent.transform;
		lCoinEffectCopy.transform.localScale = new Vector3(200, 200, 200);
		lCoinEffectCopy.transform.localEulerAngles = new Vector3(-90, 0, 0);
		lCoinEffectCopy.transform.position = aGo.transform.position - new Vector3(0, 0, 10);
		lCoinEffectCopy.ddexSetLayer把父Layer赋给本对象及其子孙();
		// The Instantiate copy is created on every click, unlike the pooled effect above.
		GameObject lGo = GameObject.Instantiate(mCoinEffect);
		lGo.transform.parent = mCoinEffectParent.transform;
		lGo.transform.position = aGo.transform.position;
		lGo.ddexSetLayer把父Layer赋给本对象及其子孙();
	}
    /// <summary> 
    /// 设置按钮的交互性
    /// </summary>  
    public void SetButtonEnabled(bool aEnabled)
	{
		// Only the Button components are toggled, so both buttons stay visible. Both click
		// handlers pass false, and nothing in this class passes true.
		mSuccessSceneNormalButton[0].GetComponent<Button>().enabled = aEnabled;
		mSuccessSceneThreeTimesButton[0].GetComponent<Button>().enabled = aEnabled;
	}
}
