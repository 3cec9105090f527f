/*
 * Runs a series of story cut-scenes, one for each value of the shared
 * GamePref.sInstance.mPoltIndex. It switches on the matching panel, picks Chinese or English art
 * from mIsShowChinese, and chains DOTween animations that pop speech bubbles in and type out
 * dialogue. Start calls ShowPanel, ChangeSolt and InitScene in that order, and ShowPanel first
 * turns an index of -1 into 0 so that the other two read a valid index. The public
 * OnStartButtonClick uses mOnClickIndex to step indices 1 and 3 through a second exchange, then
 * calls DD.DDLoadLevel.PopScene(1) and hands work to objects in the main or game scene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using DD;

public class PlotSceneAI : MonoBehaviour {
    [SerializeField]
    GameObject[] mPanels;
    [SerializeField]
    GameObject[] mPanelOneLogo;
    [SerializeField]
    GameObject[] mPanelOneText;
    [SerializeField]
    Sprite[] mPanelOneTextSprites;
    [SerializeField]
    GameObject[] mPlotButton;
    [SerializeField]
    GameObject mPlotBackGround;

    [SerializeField]
    GameObject[] mPanelTwoObjects;
    [SerializeField]
    GameObject[] mPanelTwoSnakePopup;
    [SerializeField]
    GameObject[] mPanelTwoSnakePopupText;
    [SerializeField]
    GameObject mPanelContinue;
    [SerializeField]
    Sprite[] mPanelContinueSprites;

    [SerializeField]
    GameObject[] mPanelThreeObjects;
    [SerializeField]
    GameObject[] mPanelThreeSnakePopup;
    [SerializeField]
    GameObject[] mPanelThreeSnakePopupText;


    [SerializeField]
    GameObject[] mPanelFourObjects;
    [SerializeField]
    GameObject[] mPanelFourSnakePopup;
    [SerializeField]
    GameObject[] mPanelFourSnakePopupText;

    [SerializeField]
    GameObject[] mPanelFiveObjects;
    [SerializeField]
    GameObject[] mPanelFiveSnakePopup;
    [SerializeField]
    GameObject[] mPanelFiveSnakePopupText;

    [SerializeField]
    GameObject mPanelSixObjects;
    [SerializeField]
    GameObject mPanelSixSnakePopup;
    [SerializeField]
    GameObject[] mPanelSixSnakePopupText;


    [SerializeField]
    GameObject[] mPanelSevenObjects;
    [SerializeField]
    GameObject[] mPanelSevenSnakePopup;
    [SerializeField]
    GameObject[] mPanelSevenSnakePopupText;

    [SerializeField]
    GameObject[] mPanelEightObjects;
    [SerializeField]
    GameObject[] mPanelEightSnakePopup;
    [SerializeField]
    GameObject[] mPanelEightSnakePopupText;


    /// <summary>
    /// Counts presses of the start button for indices 1 and 3. In InitScene, 0 selects the first
    /// exchange and any other value selects the second. Nothing in this class resets it, so it is 0
    /// only when the component is first created.
    /// </summary>
    int mOnClickIndex = 0;
	// Use this for initialization
	void Start () {
        ShowPanel();
        // Sprites are swapped before InitScene starts the tweens, so the fades and typing play on
        // the art for the chosen language.
        ChangeSolt();
        InitScene();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Picks language-specific art from mIsShowChinese: the two intro text images for index 0, or
    /// the continue prompt for indices 1 to 7. Any other index leaves the images untouched.
    /// </summary>
    void ChangeSolt()
    {
        switch (GamePref.sInstance.mPoltIndex)
        {
            case 0:
                if (GamePref.sInstance.mIsShowChinese)
                {
                    mPanelOneText[0].GetComponent<Image>().sprite = mPanelOneTextSprites[0];
                    // SetNativeSize resizes the Image to the new sprite's pixel size, which is why
                    // each language's sprite gets its own local position right after.
                    mPanelOneText[0].GetComponent<Image>().SetNativeSize();
                    mPanelOneText[0].transform.localPosition = new Vector3(9.6f, -118f, 0);

                    mPanelOneText[1].GetComponent<Image>().sprite = mPanelOneTextSprites[1];
                    mPanelOneText[1].GetComponent<Image>().SetNativeSize();
                    mPanelOneText[1].transform.localPosition = new Vector3(0, -144.0f, 0);
                }
                else
                {
                    mPanelOneText[0].GetComponent<Image>().sprite = mPanelOneTextSprites[2];
                    mPanelOneText[0].GetComponent<Image>().SetNativeSize();
                    mPanelOneText[0].transform.localPosition = new Vector3(9.6f, -107.9f, 0);

                    mPanelOneText[1].GetComponent<Image>().sprite = mPanelOneTextSprites[3];
                    mPanelOneText[1].GetComponent<Image>().SetNativeSize();
                    mPanelOneText[1].transform.localPosition = new Vector3(-7.7f, -137.2f, 0);
                }
                break;
            // Indices 1 to 7 only need the continue prompt's sprite, because their dialogue is
            // typed as Text at run time.
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
                if (GamePref.sInstance.mIsShowChinese)
                {
                    mPanelContinue.GetComponent<Image>().sprite = mPanelContinueSprites[0];
                    mPanelContinue.GetComponent<Image>().SetNativeSize();
                }
                else
                {
                    mPanelContinue.GetComponent<Image>().sprite = mPanelContinueSprites[1];
                    mPanelContinue.GetComponent<Image>().SetNativeSize();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Starts the animation chain for the current index. Each later step is queued in an OnComplete
    /// callback, so bubbles, text and the continue prompt appear strictly one after another. For
    /// indices 1 and 3 it runs twice, from Start with mOnClickIndex 0 and from OnStartButtonClick
    /// with 1, and plays a different exchange each time.
    /// </summary>
    void InitScene()
    {
        switch (GamePref.sInstance.mPoltIndex)
        {
            case 0:
                // Two iterations: logo 0 starts sliding at 0 s and logo 1 at 0.5 s, since the
                // delay is 0.5f * i.
                for (int i = 0; i < 2; i++)
                {
                    // The loop value goes in as the last argument and is read back as myi, not
                    // captured. A lambda that captured the for variable i directly would see its
                    // final value of 2.
                    this.DelayCall(0.5f * i, (myi) =>
                    {
                        if(myi == 1)
                        {
                            // Only logo 1 drives the rest of the intro: a 1 s slide, a 1 s fade of
                            // text 0, a 1 s slide of logo 2 and a 1 s fade of text 1. The button
                            // therefore appears about 0.5 + 4 = 4.5 s after the chain starts.
                            mPanelOneLogo[myi].transform.DOLocalMoveX(0, 1f).OnComplete(() =>
                            {
                                // Tweening the colour to opaque white fades the image in, as long
                                // as its alpha starts lower in the scene.
                                mPanelOneText[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 1f).OnComplete(() =>
                                {
                                    mPanelOneLogo[2].transform.DOLocalMoveX(0, 1f).OnComplete(() =>
                                    {
                                        mPanelOneText[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 1f).OnComplete(() =>
                                        {
                                            mPlotButton[0].SetActive(true);

                                        });// on complete


                                    });// on complete
                                });// on complete

                            });// on complete
                        }
                        else
                        {
                            // Logo 0 only slides; nothing waits on its tween.
                            mPanelOneLogo[myi].transform.DOLocalMoveX(0, 1f);
                        }

                    }, i);

                }
                break;
            case 1:
                // First pass, from Start: the question bubble pops in, its line is typed, then the
                // reply bubble pops in with the answer.
                if (mOnClickIndex == 0)
                {

                    mPanelTwoSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                    {
                        if (GamePref.sInstance.mIsShowChinese)
                        {
                            mPanelTwoSnakePopupText[0].SetActive(true);
                            // DOText types the string into the Text over 0.3 s. Only after that
                            // does the continue prompt start pulsing and the reply bubble appear.
                            mPanelTwoSnakePopupText[0].GetComponent<Text>().DOText("队长！发现一颗星球！\n上面有未知的生物存在，是否攻击？", 0.3f).OnComplete(() =>
                            {
                                // SetLoops(-1, LoopType.Yoyo) repeats the 0.5 s colour tween
                                // forever, going back and forth between the start colour and
                                // white, so the prompt keeps blinking.
                                mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                                mPanelTwoSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                {
                                    mPanelTwoSnakePopupText[2].SetActive(true);
                                    mPanelTwoSnakePopupText[2].GetComponent<Text>().DOText("攻击！占领！", 0.3f);
                                });
                            });

                        }
                        else
                        {
                            mPanelTwoSnakePopupText[1].SetActive(true);
                            mPanelTwoSnakePopupText[1].GetComponent<Text>().DOText("Captain! Found a planet!\nThere are unknown creatures on it, Please instruct!", 0.3f).OnComplete(() =>
                            {
                                mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                                mPanelTwoSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                {
                                    mPanelTwoSnakePopupText[3].SetActive(true);
                                    mPanelTwoSnakePopupText[3].GetComponent<Text>().DOText("Got it! Fire!", 0.3f);
                                });
                            });

                        }

                    });

                }
                else
                {
                    // Second pass, after the first press: bubble 0 shrinks to 0, bubble 2 pops in
                    // with its line, then reply bubble 1 shrinks and bubble 3 pops in with the
                    // answer. The continue prompt's loop from the first pass is still running and
                    // is not started again.
                    mPanelTwoSnakePopup[0].transform.DOScale(new Vector3(0, 0, 0), 0.2f).OnComplete(() =>
                    {
                        mPanelTwoSnakePopup[2].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                        {
                            if (GamePref.sInstance.mIsShowChinese)
                            {
                                mPanelTwoSnakePopupText[4].SetActive(true);
                                mPanelTwoSnakePopupText[4].GetComponent<Text>().DOText("这样会不会不太好...直接开打？", 0.3f).OnComplete(() =>
                                {
                                    mPanelTwoSnakePopup[1].transform.DOScale(new Vector3(0, 0, 0), 0.2f).OnComplete(() =>
                                    {
                                        mPanelTwoSnakePopup[3].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                        {
                                            mPanelTwoSnakePopupText[6].SetActive(true);
                                            mPanelTwoSnakePopupText[6].GetComponent<Text>().DOText("打！", 0.3f);
                                        });
                                    });
                                });
                            }
                            else
                            {
                                mPanelTwoSnakePopupText[5].SetActive(true);
                                mPanelTwoSnakePopupText[5].GetComponent<Text>().DOText("Is this Ok? \nIf we should talk over friendly?", 0.3f).OnComplete(() =>
                                {
                                    mPanelTwoSnakePopup[1].transform.DOScale(new Vector3(0, 0, 0), 0.2f).OnComplete(() =>
                                    {
                                        mPanelTwoSnakePopup[3].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                        {
                                            mPanelTwoSnakePopupText[7].SetActive(true);
                                            mPanelTwoSnakePopupText[7].GetComponent<Text>().DOText("Fire!", 0.3f);
                                        });
                                    });
                                });
                            }

                        });
                    });
                }

                break;
            case 2:
                // Index 2 has one exchange only. OnStartButtonClick does nothing for it, so this
                // chain plays once per Start.
                mPanelThreeSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                 {
                     if (GamePref.sInstance.mIsShowChinese)
                     {
                         mPanelThreeSnakePopupText[0].SetActive(true);
                         mPanelThreeSnakePopupText[0].GetComponent<Text>().DOText("报告队长！\n发现吃了能生长的糖果！", 0.3f).OnComplete(() =>
                         {
                             mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                             mPanelThreeSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                             {
                                 mPanelThreeSnakePopupText[2].SetActive(true);
                                 mPanelThreeSnakePopupText[2].GetComponent<Text>().DOText("很好！继续攻占！", 0.3f);
                             });
                         });

                     }
                     else
                     {
                         mPanelThreeSnakePopupText[1].SetActive(true);
                         mPanelThreeSnakePopupText[1].GetComponent<Text>().DOText("Captain, Found one sugar!\n It can let me grow.", 0.3f).OnComplete(() =>
                         {
                             mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                             mPanelThreeSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                             {
                                 mPanelThreeSnakePopupText[3].SetActive(true);
                                 mPanelThreeSnakePopupText[3].GetComponent<Text>().DOText("Good, keep on fighting!", 0.3f);
                             });
                         });
                     }

                 });
                break;
            case 3:
                // Same two-pass structure as index 1, chosen by mOnClickIndex.
                if (mOnClickIndex == 0)
                {

                    mPanelFourSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                    {
                        if (GamePref.sInstance.mIsShowChinese)
                        {
                            mPanelFourSnakePopupText[0].SetActive(true);
                            mPanelFourSnakePopupText[0].GetComponent<Text>().DOText("报告队长！未知生物已全部消灭！", 0.3f).OnComplete(() =>
                            {
                                mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                                mPanelFourSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                {
                                    mPanelFourSnakePopupText[2].SetActive(true);
                                    mPanelFourSnakePopupText[2].GetComponent<Text>().DOText("干的漂亮！上报君主，\n让他们护送一些国民来这里。\n我们继续去探寻！", 0.3f);
                                });
                            });

                        }
                        else
                        {
                            mPanelFourSnakePopupText[1].SetActive(true);
                            mPanelFourSnakePopupText[1].GetComponent<Text>().DOText("Captain, all has been destroyed!", 0.3f).OnComplete(() =>
                            {
                                mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                                mPanelFourSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                                {
                                    mPanelFourSnakePopupText[3].SetActive(true);
                                    mPanelFourSnakePopupText[3].GetComponent<Text>().DOText("Well done!\n Report to the king,and convoy some nationals come here, we continue to explore!", 0.3f);
                                });
                            });

                        }

                    });

                }
                else
                {
                    mPanelFourSnakePopup[0].transform.DOScale(new Vector3(0, 0, 0), 0.2f).OnComplete(() =>
                    {
                        mPanelFourSnakePopup[2].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                        {
                            if (GamePref.sInstance.mIsShowChinese)
                            {
                                // Unlike index 1, reply bubble 1 shrinks at the same moment the
                                // new line starts typing, and no further bubble follows.
                                mPanelFourSnakePopup[1].transform.DOScale(new Vector3(0, 0, 0), 0.2f);
                                mPanelFourSnakePopupText[4].SetActive(true);
                                mPanelFourSnakePopupText[4].GetComponent<Text>().DOText("收到！", 0.3f);
                            }
                            else
                            {
                                mPanelFourSnakePopup[1].transform.DOScale(new Vector3(0, 0, 0), 0.2f);
                                mPanelFourSnakePopupText[5].SetActive(true);
                                mPanelFourSnakePopupText[5].GetComponent<Text>().DOText("Received!", 0.3f);
                            }
                        });
                    });
                }

                break;
            case 4:
                // Index 4 follows the single-exchange shape: line, pulsing prompt, then the reply
                // bubble.
                mPanelFiveSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mPanelFiveSnakePopupText[0].SetActive(true);
                        mPanelFiveSnakePopupText[0].GetComponent<Text>().DOText("队长，火力不够！需要立即升级！", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelFiveSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelFiveSnakePopupText[2].SetActive(true);
                                mPanelFiveSnakePopupText[2].GetComponent<Text>().DOText("升级火力！射速！", 0.3f);
                            });
                        });
                    }
                    else
                    {
                        mPanelFiveSnakePopupText[1].SetActive(true);
                        mPanelFiveSnakePopupText[1].GetComponent<Text>().DOText("Captain, Not enough firepower, Need to upgrade now!", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelFiveSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelFiveSnakePopupText[3].SetActive(true);
                                mPanelFiveSnakePopupText[3].GetComponent<Text>().DOText("Upgrade!", 0.3f);
                            });
                        });
                    }


                });
                break;
            case 5:
                // Index 5 has one bubble and no reply, so the chain ends once the continue prompt
                // starts looping.
                mPanelSixSnakePopup.transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mPanelSixSnakePopupText[0].SetActive(true);
                        mPanelSixSnakePopupText[0].GetComponent<Text>().DOText("很好，你已经强大了，\n继续攻占！", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                        });
                    }
                    else
                    {
                        mPanelSixSnakePopupText[1].SetActive(true);
                        mPanelSixSnakePopupText[1].GetComponent<Text>().DOText("Great, more powerful,\n keep on firing!", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                        });
                    }
                });
                break;
            case 6:
                // These locals are filled before the bubble tween starts. The callbacks below
                // capture them and read the chosen message: temp and temp1 hold the Chinese line
                // and reply, temp2 and temp3 the English ones.
                string temp = string.Empty;
                string temp1 = string.Empty;
                string temp2 = string.Empty;
                string temp3 = string.Empty;
                // Random.Range with int arguments excludes the upper bound, so it returns 0, 1 or
                // 2. Each visit to index 6 can therefore show any of the three messages.
                switch (Random.Range(0,3))
                {
                    case 0:
                        temp = "报告队长！收到上级指示，\n上个星球不适合蛇蛇们的居住，我们需要继续探寻下一个星球！";
                        temp1 = "继续探寻！";

                        temp2 = "Report Captain! Receive instructions,\n the last planet is not suitable for the lives of snakes, we need to continue to explore the next planet!";
                        temp3 = "Keep on exploring!";
                        break;
                    case 1:
                        temp = "报告队长！\n收到上级指示，上个星球的资源不足，我们需要继续探寻！";
                        temp1 = "继续探寻！";

                        temp2 = "Captain, The resources of the last planet is not enough, we should continue to search for!";
                        temp3 = "Keep on searching!";
                        break;
                    case 2:
                        temp = "报告队长！\n收到上级紧急指示，上个星球被其它生物占领，需要回去救援！";
                        temp1 = "返回救援！";

                        temp2 = "Captain, Received SOS,\n the last planet was occupied by others, we should rescue.";
                        temp3 = "Back to rescue!";
                        break;
                    default:
                        break;
                }
             

                // Same shape as the fixed-text panels, but the typed strings are the locals picked
                // above.
                mPanelSevenSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mPanelSevenSnakePopupText[0].SetActive(true);
                        mPanelSevenSnakePopupText[0].GetComponent<Text>().DOText(temp, 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelSevenSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelSevenSnakePopupText[2].SetActive(true);
                                mPanelSevenSnakePopupText[2].GetComponent<Text>().DOText(temp1, 0.3f);
                            });
                        });
                    }
                    else
                    {
                        mPanelSevenSnakePopupText[1].SetActive(true);
                        mPanelSevenSnakePopupText[1].GetComponent<Text>().DOText(temp2, 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelSevenSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelSevenSnakePopupText[3].SetActive(true);
                                mPanelSevenSnakePopupText[3].GetComponent<Text>().DOText(temp3, 0.3f);
                            });
                        });
                    }


                });
                break;
            case 7:
                // Index 7 repeats the single-exchange shape: line, pulsing prompt, then reply
                // bubble 1 with its answer.
                mPanelEightSnakePopup[0].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mPanelEightSnakePopupText[0].SetActive(true);
                        mPanelEightSnakePopupText[0].GetComponent<Text>().DOText("收到指示，\n蛇蛇们现都已安居乐业，我们可以返航了！", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelEightSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelEightSnakePopupText[2].SetActive(true);
                                mPanelEightSnakePopupText[2].GetComponent<Text>().DOText("返航！", 0.3f);
                            });
                        });
                    }
                    else
                    {
                        mPanelEightSnakePopupText[1].SetActive(true);
                        mPanelEightSnakePopupText[1].GetComponent<Text>().DOText("Received instructions that \n the snakes are now living and working,\n we can return home!", 0.3f).OnComplete(() =>
                        {
                            mPanelContinue.GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
                            mPanelEightSnakePopup[1].transform.DOScale(new Vector3(1, 1, 1), 0.2f).OnComplete(() =>
                            {
                                mPanelEightSnakePopupText[3].SetActive(true);
                                mPanelEightSnakePopupText[3].GetComponent<Text>().DOText("Return!", 0.3f);
                            });
                        });
                    }


                });
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Activates the panel for the current index. An index of -1 is written back to the shared
    /// GamePref as 0, so later readers also see the intro index. Only index 0 also turns on the
    /// plot background, and indices outside 0 to 7 activate nothing.
    /// </summary>
    void ShowPanel()
    {
        if (GamePref.sInstance.mPoltIndex == -1)
        {
            GamePref.sInstance.mPoltIndex = 0;
        }
        switch (GamePref.sInstance.mPoltIndex)
        {
            case 0:
                mPlotBackGround.SetActive(true);
                mPanels[0].SetActive(true);

                break;
            case 1:
                mPanels[1].SetActive(true);
                break;
            case 2:
                mPanels[2].SetActive(true);
                break;
            case 3:
                mPanels[3].SetActive(true);
                break;
            case 4:
                mPanels[4].SetActive(true);
                break;
            case 5:
                mPanels[5].SetActive(true);
                break;
            case 6:
                mPanels[6].SetActive(true);
                break;
            case 7:
                mPanels[7].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Acts only for indices 1 and 3; the other indices return without doing anything. For those
    /// two, the first press reruns InitScene with mOnClickIndex 1 to play the second exchange, and
    /// any later press leaves the plot scene.
    /// </summary>
    public void OnStartButtonClick()
    {
        switch (GamePref.sInstance.mPoltIndex)
        {
            case 0:
                break;
            case 1:
                ++mOnClickIndex;
                if (mOnClickIndex == 1)
                {
                    InitScene();
                }
                else
                {
                    // PopScene(1) runs before the main scene's object is looked up by its absolute
                    // path. GameObject.Find returns only active objects, so MainAI must be active
                    // under MainSceneCanvas at this point.
                    DD.DDLoadLevel.PopScene(1);

                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowFinger();
                }

                break;
            case 2:
                break;
            case 3:
                ++mOnClickIndex;
                if (mOnClickIndex == 1)
                {
                    InitScene();
                }
                else
                {
                    DD.DDLoadLevel.PopScene(1);

                    // Plays the victory sound through GamePool, passing this component.
                    GamePool.SpawnPlayAudio_胜利的声音(this);
                    // The 2 s delay is scheduled on the transform found at
                    // /GameSceneCanvas/GameAI, not on this component.
                    GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<Transform>().DelayCall(2f, () =>
                    {
                        // The state is checked only when the delay fires, so SuccessScene is
                        // pushed only if the game is still in SuccseeedAnimation. The previous
                        // state is saved in mHistoryGameState before the switch to GameSuccseeed.
                        if (GamePref.sInstance.mGameState == GamePref.GameState.SuccseeedAnimation)
                        {
                            GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                            GamePref.sInstance.mGameState = GamePref.GameState.GameSuccseeed;
                            DD.DDLoadLevel.PushScene("SuccessScene");
                        }
                    });
                }
                break;
            default:
                break;
        }
    }
}
