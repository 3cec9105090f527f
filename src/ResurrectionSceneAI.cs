/*
 * Runs the resurrection popup. Start plays a sound and picks the background and timer layout, and
 * after DelayCall(1, ...) it starts the countdown. Update then lowers a three-step counter once
 * per elapsed second and drains a progress image over three seconds. When the counter reaches
 * zero, it loads the plot scene or the failed scene, depending on GamePref state. HideScene
 * resumes the game controller, pops this popup and sets the play state.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;
using DG.Tweening;
using System;

public class ResurrectionSceneAI : MonoBehaviour {
    [SerializeField]
    private GameObject mResurrectionSceneBg;
    [SerializeField]
    private Sprite[] mResurrectionSceneBgSprites;
    [SerializeField]
    private GameObject mResurrectionSceneTimer;
    [SerializeField]
    private GameObject mResurrectionSceneProgress;
    /// <summary>
    /// mTimer times a single counter step and is reset after each step, while mProgressTimer keeps
    /// adding up from the start of the countdown and drives the fill.
    /// </summary>
    private float mTimer;
    private float mProgressTimer;
    /// <summary>
    /// Both this start value and the fill formula in Update use 3, so changing one means changing
    /// the other.
    /// </summary>
    private float mResurrectionSceneTime = 3F;
    private bool mIsTimer = false;

	// Use this for initialization
	void Start () {
        GamePool.SpawnPlayAudio_复活的声音(this);
        InitScene();
        // Until this flag is set, Update does nothing, so the counter and the fill stay at their
        // starting values during the delay.
        this.DelayCall(1, () => { mIsTimer = true; });
    }

	// Update is called once per frame
	void Update () {
        if(mIsTimer)
        {
            mTimer += Time.deltaTime;
            mProgressTimer += Time.deltaTime;
            // Setting mTimer back to 0 instead of subtracting 1 drops any overshoot, so each step
            // can run slightly longer than one second.
            if(mTimer > 1F)
            {
                mResurrectionSceneTime--;
                mResurrectionSceneTimer.GetComponent<Text>().text = mResurrectionSceneTime.ToString();
                if (mResurrectionSceneTime == 0)
                {
                    // With 10 or more levels opened, the plot scene shows on the first expiry.
                    // After that, Random.Range(0, 100) returns 0 to 99, so values 0 to 29 give a
                    // 30 in 100 chance of the plot scene, and the rest load the failed scene.
                    if(GamePref.sInstance.MaxOpenedLevel >= 10)
                    {
                        if(!GamePref.sInstance.mIsShowPlotScene5)
                        {
                            GamePref.sInstance.mIsShowPlotScene5 = true;
                            GamePref.sInstance.mPoltIndex = 4;
                            DDLoadLevel.LoadByPop("PlotScene", 1);
                        }
                        else
                        {
                            int mIndex = UnityEngine.Random.Range(0, 100);
                            if (mIndex < 30)
                            {
                                GamePref.sInstance.mPoltIndex = 4;
                                DDLoadLevel.LoadByPop("PlotScene", 1);
                            }
                            else
                            {
                                DDLoadLevel.LoadByPop("FailedScene", 1);
                            }
                        }
                    }
                    else
                    {
                        // Below that level, the plot scene appears only on the first expiry, and
                        // every later expiry loads the failed scene.
                        if (!GamePref.sInstance.mIsShowPlotScene5)
                        {
                            GamePref.sInstance.mIsShowPlotScene5 = true;
                            GamePref.sInstance.mPoltIndex = 4;
                            DDLoadLevel.LoadByPop("PlotScene", 1);
                        }
                        else
                        {
                            DDLoadLevel.LoadByPop("FailedScene", 1);
                        }
                    }
                }
                mTimer = 0;
            }
            // The fill runs from 1 down to 0. For example, at mProgressTimer 1.5 it is (3 - 1.5) /
            // 3 = 0.5, and after three seconds it is held at 0.
            if(3F - mProgressTimer > 0)
            {
                mResurrectionSceneProgress.GetComponent<Image>().fillAmount = (3F - mProgressTimer) / 3F;
            }
            else
            {
                mResurrectionSceneProgress.GetComponent<Image>().fillAmount = 0F;
            }
            
        }
	}
    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScene()
    {
        // Index 0 is used when mIsShowChinese is set and index 1 otherwise, so the array needs two
        // sprites. The timer text is moved to fit each background.
        if (GamePref.sInstance.mIsShowChinese)
        {
            mResurrectionSceneBg.GetComponent<Image>().sprite = mResurrectionSceneBgSprites[0];
            mResurrectionSceneTimer.transform.localPosition = new Vector2(94.2F, -48);
        }
        else
        {
            mResurrectionSceneBg.GetComponent<Image>().sprite = mResurrectionSceneBgSprites[1];
            mResurrectionSceneTimer.transform.localPosition = new Vector2(0F, -91.1F);
        }
    }

    public void HideScene()
    {
        // If this hierarchy path is not found, the game controller is not resumed, but the popup
        // still closes and the state still changes.
        GameObject gameObject = GameObject.Find("GameSceneCanvas/GameSceneParent");
        if (gameObject != null)
        {
            gameObject.GetComponentInChildren<GameController>().GameResurrection();
        }
        DDLoadLevel.PopScene(1);
        // The current state is kept as history before it is switched to PlayGame.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
        GamePref.sInstance.mIsRotate = true;
    }
}
