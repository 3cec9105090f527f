/*
 * Runs a short ad-reward screen. On start it records the current game state, switches to PlayAds,
 * and picks Chinese or default art for the background and two buttons. HideScene shrinks the panel
 * and spawns a floating coin label with a random reward. After three seconds it restores a state
 * derived from the recorded one and pops the scene. One guarded closure, shared by the label's
 * fade chain and the timer, adds the coins once.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AdsSceneAI : MonoBehaviour
{
    [SerializeField]
    private GameObject mBackGround;
    [SerializeField]
    private Sprite[] mBackGroundSprites;
    [SerializeField]
    private GameObject[] mButton;
    [SerializeField]
    private Sprite[] mButtonSprites;
    [SerializeField]
    private GameObject mScenePanent;
    [SerializeField]
    private GameObject mCoinEffect;

    void Start()
    {
        // The previous state must be saved before the next line overwrites it, because HideScene
        // reads it to choose between None and GameOver.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.PlayAds;
        Init();
    }

    void Update()
    {
    }

    void Init()
    {
        // Chinese art is at background index 1 and button indices 2 and 3; the default art is at
        // 0, 0 and 1. The background array therefore needs two sprites and the button array four.
        if (GamePref.sInstance.mIsShowChinese)
        {
            mBackGround.GetComponent<Image>().sprite = mBackGroundSprites[1];
            mBackGround.GetComponent<Image>().SetNativeSize();
            mButton[0].GetComponent<Image>().sprite = mButtonSprites[2];
            mButton[0].GetComponent<Image>().SetNativeSize();
            mButton[1].GetComponent<Image>().sprite = mButtonSprites[3];
            mButton[1].GetComponent<Image>().SetNativeSize();
        }
        else
        {
            mBackGround.GetComponent<Image>().sprite = mBackGroundSprites[0];
            mBackGround.GetComponent<Image>().SetNativeSize();
            mButton[0].GetComponent<Image>().sprite = mButtonSprites[0];
            mButton[0].GetComponent<Image>().SetNativeSize();
            mButton[1].GetComponent<Image>().sprite = mButtonSprites[1];
            mButton[1].GetComponent<Image>().SetNativeSize();
        }
    }

    public void HideScene()
    {
        // The Animator is switched off so it stops driving the panel while the 0.2 second shrink
        // tween runs.
        mScenePanent.GetComponent<Animator>().enabled = false;
        mScenePanent.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f);

        GameObject coinEffect = Instantiate<GameObject>(mCoinEffect);
        // Parenting to the panel's parent rather than the panel keeps the effect from shrinking to
        // zero along with it.
        coinEffect.transform.parent = mScenePanent.transform.parent;
        coinEffect.transform.localPosition = new Vector3(0f, 0f, 0f);
        coinEffect.transform.localScale = new Vector3(1f, 1f, 1f);
        DD.__DDLayerMaskGObExtension.ddexSetLayer把父Layer赋给本对象及其子孙(coinEffect);

        // Integer Range excludes its upper bound, so the reward is 20 to 40 inclusive.
        int tempCoinCount = Random.Range(20, 41);
        Text coinNumber = coinEffect.transform.Find("CoinNumber").GetComponent<Text>();
        coinNumber.text = "+" + tempCoinCount;
        coinNumber.gameObject.transform.DOLocalMoveY(120f, 2f, false);
        bool credited = false;
        System.Action credit = () =>
        {
            if (credited)
            {
                return;
            }
            credited = true;
            GamePref.sInstance.mCoin += tempCoinCount;
            DD.DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
        };
        // The chain is a 1.5 s fade-in, a 0.5 s wait and a 1 s fade-out, so its credit call comes
        // about 3 s after HideScene starts.
        coinNumber.DOColor(new Color(1f, 1f, 1f, 1f), 1.5f).OnComplete(() =>
        {
            DD._DDDelayExtention.DelayCall(this, 0.5f, () =>
            {
                coinNumber.DOColor(new Color(1f, 1f, 1f, 0f), 1f).OnComplete(() =>
                {
                    credit();
                });
            });
        });

        // The scene pops at 3s, the same moment the credit callback fires, so whichever runs first
        // credits the coins; the callbacks run on this component.
        DD._DDDelayExtention.DelayCall(this, 3f, () =>
        {
            if (GamePref.sInstance.mHistoryGameState == GamePref.GameState.None)
            {
                GamePref.sInstance.mGameState = GamePref.GameState.None;
            }
            else
            {
                GamePref.sInstance.mGameState = GamePref.GameState.GameOver;
            }
            credit();
            DD.DDLoadLevel.PopScene(1);
        });
    }
}
