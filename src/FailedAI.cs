/*
 * Builds the result screen shown after a run. It raises the stored luck value and fills in the
 * level strip, obstacle progress, coin counts and a random tip in the chosen language, then plays
 * staggered pop-in animations. All values are read from and written to the shared GamePref
 * instance. The coin label stays current through the ChangeCoin_修改金币的个数 event listener added in
 * Awake. Either reward button plays a coin effect and disables both buttons. Two seconds later it
 * banks the run's coins once or three times, zeroes the run counter, sends that event and loads
 * the main scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

public class FailedAI : MonoBehaviour
{
    [SerializeField]
    private Text mCoinNumber;
    [SerializeField]
    private Text mFailedSceneLevelFrontNumer;
    [SerializeField]
    private Text mFailedSceneLevelCurrentNumber;
    [SerializeField]
    private Text mFailedSceneLevelNextNumber;
    [SerializeField]
    private GameObject mLevelProgressBar;
    [SerializeField]
    private GameObject mLight;
    [SerializeField]
    private GameObject mFailedSceneCurrentCoinNumber;
    [SerializeField]
    private GameObject mFailedSceneComplete;
    /// <summary>
    /// Index 0 is used for the Chinese layout and index 1 for the other language.
    /// </summary>
    [SerializeField]
    private Sprite[] mFailedSceneCompleteSprites;
    [SerializeField]
    private GameObject mFailedSceneCompleteNumber;
    [SerializeField]
    private GameObject mFailedSceneTipe;
    [SerializeField]
    private Sprite[] mFailedSceneTipeSprites;
    /// <summary>
    /// Element 0 is the clickable button with an Image. Element 1 is a Text showing the run's coin
    /// count.
    /// </summary>
    [SerializeField]
    private GameObject[] mFailedSceneNormalButton;
    [SerializeField]
    private Sprite[] mFailedSceneNormalButtonSprites;
    [SerializeField]
    private GameObject mFailedSceneLuckyTipe;
    [SerializeField]
    private Sprite[] mFailedSceneLuckyTipeSprites;
    /// <summary>
    /// Element 0 is the clickable button. Elements 1 and 2 are hidden when luck is full, and
    /// element 2 is a Text showing triple the run's coins.
    /// </summary>
    [SerializeField]
    private GameObject[] mFailedSceneThreeTimesButton;
    /// <summary>
    /// Index 0 is used whenever luck is below the cap. Index 1 is the full-luck sprite for Chinese
    /// and index 2 the full-luck sprite for the other language.
    /// </summary>
    [SerializeField]
    private Sprite[] mFailedSceneThreeTimesButtonSprites;
    /// <summary>
    /// Its Image fill shows luck out of 100, and its parent is the whole luck panel, which is
    /// hidden when the run earned no coins.
    /// </summary>
    [SerializeField]
    private GameObject mFailedSceneLucky;
    [SerializeField]
    private GameObject mShowCoinEffectParent;
    [SerializeField]
    private GameObject mSettingButton;
    /// <summary>
    /// Shown only once luck is full, after the triple button's pop animation finishes.
    /// </summary>
    [SerializeField]
    private GameObject mHighlight;
    [SerializeField]
    private GameObject mLevelParent;
    [SerializeField]
    private GameObject mInfoParent;
    [SerializeField]
    private GameObject mCoinEffectParent;
    [SerializeField]
    private GameObject mCoinEffect;
    [SerializeField]
    private GameObject mTipeImage;

    private void Awake()
    {

        // The listener is registered in Awake so it exists before InitScene in Start triggers any
        // coin updates.
        DDEvent.AddListener(this, GameEventType.ChangeCoin_修改金币的个数, ChangeCoin);
    }

    void Start()
    {
        InitScene();
    }

    void Update()
    {
        
    }


    private void InitScene()
    {
        // Every time the screen opens, luck rises by 10 and is then clamped to 100. For example,
        // 95 becomes 105, which is clamped to 100.
        GamePref.sInstance.mLuckyValue += 10;
        if (GamePref.sInstance.mLuckyValue > 100)
        {
            GamePref.sInstance.mLuckyValue = 100;
        }

        // ChangeCoin ignores its argument, so null only forces the first refresh of the coin
        // label.
        ChangeCoin(null);
        InitLevel();
        // The GameAI object is optional, and its GetGameHide object is deactivated only when it
        // exists.
        if (GameObject.Find("/GameSceneCanvas/GameAI") != null)
        {
            GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().GetGameHide().SetActive(false);
        }
        // The fill is cleared obstacles over total obstacles, and the 1.0f factor forces float
        // division. For example, 3 of 12 gives 0.25. A zero total gives infinity or NaN rather
        // than an exception.
        mLevelProgressBar.GetComponent<Image>().fillAmount = GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1.0f);
        mFailedSceneCurrentCoinNumber.GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)GamePref.sInstance.mCurrentCoinNumber);
        mFailedSceneNormalButton[1].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)GamePref.sInstance.mCurrentCoinNumber);
        // Luck from 0 to 100 maps to a fill from 0 to 1, so a luck of 60 fills 0.6.
        mFailedSceneLucky.GetComponent<Image>().fillAmount = GamePref.sInstance.mLuckyValue*1.0f / 100;
        // Both panels start displaced and shrunk so the tweens below can slide them into place.
        mLevelParent.transform.localPosition = new Vector3(0,175,0);
        mLevelParent.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        mInfoParent.transform.localPosition = new Vector3(0, 276, 0);
        // The level strip moves to y 0 over 0.4 s while growing to 1.2. It then settles back to
        // scale 1 over 0.2 s, giving an overshoot pop.
        mLevelParent.transform.DOLocalMoveY(0,0.4f);
        mLevelParent.transform.DOScale(new Vector3(1.2f,1.2f,1.2f),0.4f).OnComplete(()=> {
            mLevelParent.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        });
        // The info panel runs the same slide and overshoot on a faster 0.2 s plus 0.2 s timing.
        mInfoParent.transform.DOLocalMoveY(0, 0.2f);
        mInfoParent.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
            mInfoParent.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
        });
        if (GamePref.sInstance.mIsShowChinese)
        {
            // The integer Range returns 0 to 13, and each value has its own tip.
            switch (Random.Range(0,14))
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
            // SetNativeSize follows each sprite swap because the sprites for the two languages can
            // differ in size.
            mFailedSceneComplete.GetComponent<Image>().sprite = mFailedSceneCompleteSprites[0];
            mFailedSceneComplete.GetComponent<Image>().SetNativeSize();
            // The percentage is truncated, not rounded. For example, 7 of 9 obstacles gives 77.7,
            // which displays as 77%.
            mFailedSceneCompleteNumber.GetComponent<Text>().text = (int)(GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1.0f) * 100) + "%";
            // The label offset differs per language: 45 here and 69.8 in the other branch.
            mFailedSceneCompleteNumber.GetComponent<RectTransform>().anchoredPosition = new Vector2(45f, 1.4f);
            mFailedSceneTipe.GetComponent<Image>().sprite = mFailedSceneTipeSprites[0];
            mFailedSceneTipe.GetComponent<Image>().SetNativeSize();
            mFailedSceneNormalButton[0].GetComponent<Image>().sprite = mFailedSceneNormalButtonSprites[0];
            mFailedSceneNormalButton[0].GetComponent<Image>().SetNativeSize();
            mFailedSceneLuckyTipe.GetComponent<Image>().sprite = mFailedSceneLuckyTipeSprites[0];
            mFailedSceneLuckyTipe.GetComponent<Image>().SetNativeSize();
            // Luck above 99 means it is at the cap of 100. In that case the triple button gets its
            // full-luck sprite and its two child elements are hidden.
            if (GamePref.sInstance.mLuckyValue > 99)
            {
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().sprite = mFailedSceneThreeTimesButtonSprites[1];
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
                mFailedSceneThreeTimesButton[1].SetActive(false);
                mFailedSceneThreeTimesButton[2].SetActive(false);
            }
            else
            {
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().sprite = mFailedSceneThreeTimesButtonSprites[0];
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
                // The label shows triple the run's coins, so 40 coins display as 120.
                mFailedSceneThreeTimesButton[2].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)(GamePref.sInstance.mCurrentCoinNumber*3));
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
            // The non-Chinese layout uses sprite index 1 for the completion, tip, normal-button
            // and luck-tip images.
            mFailedSceneComplete.GetComponent<Image>().sprite = mFailedSceneCompleteSprites[1];
            mFailedSceneComplete.GetComponent<Image>().SetNativeSize();
            mFailedSceneCompleteNumber.GetComponent<Text>().text = (int)(GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1.0f) * 100) + "%";
            mFailedSceneCompleteNumber.GetComponent<RectTransform>().anchoredPosition = new Vector2(69.8f, 1.4f);
            mFailedSceneTipe.GetComponent<Image>().sprite = mFailedSceneTipeSprites[1];
            mFailedSceneTipe.GetComponent<Image>().SetNativeSize();
            mFailedSceneNormalButton[0].GetComponent<Image>().sprite = mFailedSceneNormalButtonSprites[1];
            mFailedSceneNormalButton[0].GetComponent<Image>().SetNativeSize();
            mFailedSceneLuckyTipe.GetComponent<Image>().sprite = mFailedSceneLuckyTipeSprites[1];
            mFailedSceneLuckyTipe.GetComponent<Image>().SetNativeSize();
            if (GamePref.sInstance.mLuckyValue > 99)
            {
                // Index 2 is the full-luck triple-button sprite for this language.
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().sprite = mFailedSceneThreeTimesButtonSprites[2];
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
                mFailedSceneThreeTimesButton[1].SetActive(false);
                mFailedSceneThreeTimesButton[2].SetActive(false);
            }
            else
            {
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().sprite = mFailedSceneThreeTimesButtonSprites[0];
                mFailedSceneThreeTimesButton[0].GetComponent<Image>().SetNativeSize();
                mFailedSceneThreeTimesButton[2].GetComponent<Text>().text = UpgradeSystem.BigValueShowRule((float)(GamePref.sInstance.mCurrentCoinNumber * 3));
            }
        }
        // The mask has only this object's layer bit set, so the light affects only that layer. For
        // example, layer 5 gives a mask of 32.
        mLight.GetComponent<Light>().cullingMask = 1 << this.gameObject.layer;
        // The tip text fades to opaque white over one second and yoyos forever, so it keeps
        // pulsing.
        mTipeImage.GetComponent<Text>().DOColor(new Color(1,1,1,1),1).SetLoops(-1, LoopType.Yoyo);
        // With no coins earned, the triple reward and the luck panel are hidden, and only the
        // settings and normal buttons are popped.
        if (GamePref.sInstance.mCurrentCoinNumber == 0)
        {
            mFailedSceneThreeTimesButton[0].SetActive(false);
            mFailedSceneLuckyTipe.SetActive(false);
            mFailedSceneLucky.transform.parent.gameObject.SetActive(false);
            for (int i = 0; i < 2;i++)
            {
                // Passing i as the argument gives each delayed callback its own index. A lambda
                // capturing the for variable directly would see the variable's final value.
                this.DelayCall(0.2f * i, delegate (int myi) {
                        if (myi == 0)
                        {
                            mSettingButton.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                                mSettingButton.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                            });
                        }
                        else
                        {
                            mFailedSceneNormalButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                                mFailedSceneNormalButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                            });
                        }
                    },
                   i);
            }
        }
        else
        {
            // The pops are staggered at 0, 0.2, 0.4 and 0.6 seconds for the settings button,
            // normal button, triple button and luck panel, in that order.
            for (int i = 0; i < 4; i++)
            {
                this.DelayCall(0.2f * i, delegate (int myi) {
                    if (myi == 0)
                    {
                        mSettingButton.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                            mSettingButton.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                        });
                    }
                    else if (myi == 1)
                    {
                        mFailedSceneNormalButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                            mFailedSceneNormalButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                        });
                    }
                    else if (myi == 2)
                    {
                        mFailedSceneThreeTimesButton[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                            mFailedSceneThreeTimesButton[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() => {
                                // Once the triple button settles, a full luck value makes it pulse
                                // between scale 1 and 1.1 forever and shows the highlight.
                                if (GamePref.sInstance.mLuckyValue > 99)
                                {
                                    mFailedSceneThreeTimesButton[0].transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 1).SetLoops(-1, LoopType.Yoyo);
                                    mHighlight.SetActive(true);
                                }
                                
                            });
                        });
                    }
                    else
                    {
                        mFailedSceneLucky.transform.parent.gameObject.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.2f).OnComplete(() => {
                            mFailedSceneLucky.transform.parent.gameObject.transform.DOScale(new Vector3(1, 1, 1), 0.2f);
                        });
                    }
                },
                   i);
            }
        }

    }

    /// <summary>
    /// Shows the banked coin total, not the run's coins, formatted by BigValueShowRule.
    /// </summary>
    public void ChangeCoin(object data)
    {
        mCoinNumber.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mCoin);
    }

    /// <summary>
    /// Fills three level slots: previous, current and next around MaxOpenedLevel. A slot's backing
    /// image is opaque for level 2 or any multiple of 5 and transparent otherwise. With
    /// MaxOpenedLevel 4, slots 3 and 4 are transparent and slot 5 is opaque.
    /// </summary>
    private void InitLevel()
    {
        // With MaxOpenedLevel at 1 or lower there is no previous level, so its whole slot is
        // hidden.
        if (GamePref.sInstance.MaxOpenedLevel - 1 > 0)
        {
            mFailedSceneLevelFrontNumer.text = (GamePref.sInstance.MaxOpenedLevel - 1).ToString();
            if (GamePref.sInstance.MaxOpenedLevel-1 == 2 || (GamePref.sInstance.MaxOpenedLevel-1)%5 == 0)
            {
                mFailedSceneLevelFrontNumer.transform.parent.parent.GetComponent<Image>().color = new Color(1,1,1,1);
            }
            else
            {
                mFailedSceneLevelFrontNumer.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            }
        }
        else
        {
            mFailedSceneLevelFrontNumer.transform.parent.parent.gameObject.SetActive(false);
        }
        // The next slot is hidden when MaxOpenedLevel + 1 would exceed MaxLevel.
        if (GamePref.sInstance.MaxOpenedLevel+1 > GamePref.sInstance.MaxLevel)
        {
            mFailedSceneLevelNextNumber.transform.parent.parent.gameObject.SetActive(false);
        }
        else
        {
            mFailedSceneLevelNextNumber.text = (GamePref.sInstance.MaxOpenedLevel + 1).ToString();
            if (GamePref.sInstance.MaxOpenedLevel + 1 == 2 || (GamePref.sInstance.MaxOpenedLevel + 1) % 5 == 0)
            {
                mFailedSceneLevelNextNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
            else
            {
                mFailedSceneLevelNextNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
            }
        }
        
        mFailedSceneLevelCurrentNumber.text = GamePref.sInstance.MaxOpenedLevel.ToString();
        if (GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel % 5 == 0)
        {
            mFailedSceneLevelCurrentNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
        else
        {
            mFailedSceneLevelCurrentNumber.transform.parent.parent.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }
    }

    /// <summary>
    /// Both buttons are disabled at once so a second click can't pay out again during the
    /// two-second effect.
    /// </summary>
    public void NormalButtonClickAnimation()
    {
        PlayCoinEffect(mFailedSceneNormalButton[0]);
        SetButtonEnabled(false);
        this.DelayCall(2f, delegate () {
            // The run's coins are banked once and then zeroed. The event refreshes listeners such
            // as ChangeCoin before the main scene loads.
            GamePref.sInstance.mCoin += (float)GamePref.sInstance.mCurrentCoinNumber;
            GamePref.sInstance.mCurrentCoinNumber = 0;
            DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
            DDLoadLevel.LoadRoot("main");
        });
    }

    public void ThreeTimesButtonClickAnimation()
    {
        PlayCoinEffect(mFailedSceneThreeTimesButton[0]);
        SetButtonEnabled(false);
        this.DelayCall(2f, delegate () {
            // Pays triple the run's coins, so 50 coins bank 150. Otherwise it follows the same
            // order as the normal reward.
            GamePref.sInstance.mCoin += (float)(GamePref.sInstance.mCurrentCoinNumber * 3);
            GamePref.sInstance.mCurrentCoinNumber = 0;
            DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
            DDLoadLevel.LoadRoot("main");
        });
    }

    private void PlayCoinEffect(GameObject aGo)
    {
        // The particle comes from GamePool rather than Instantiate. It is placed beside the
        // clicked button with scale 200, turned -90 degrees on X, and offset 10 units along
        // negative Z.
        GameObject goParticle = GamePool.Spawn获得金币的特效_DashYellow(this).gameObject;
        goParticle.transform.parent = aGo.transform.parent.transform;
        goParticle.transform.localScale = new Vector3(200, 200, 200);
        goParticle.transform.localEulerAngles = new Vector3(-90, 0, 0);
        goParticle.transform.position = aGo.transform.position - new Vector3(0, 0, 10);
        goParticle.ddexSetLayer把父Layer赋给本对象及其子孙();
        // A second coin effect is instantiated under mCoinEffectParent at the button's world
        // position.
        GameObject goCoinEffect = Instantiate(mCoinEffect);
        goCoinEffect.transform.parent = mCoinEffectParent.transform;
        goCoinEffect.transform.position = aGo.transform.position;
        goCoinEffect.ddexSetLayer把父Layer赋给本对象及其子孙();
    }

    /// <summary>
    /// Only the Button components of the two reward buttons are toggled, and the settings button is
    /// left as it is.
    /// </summary>
    public void SetButtonEnabled(bool aEnabled)
    {
        mFailedSceneNormalButton[0].GetComponent<Button>().enabled = aEnabled;
        mFailedSceneThreeTimesButton[0].GetComponent<Button>().enabled = aEnabled;
    }
}
