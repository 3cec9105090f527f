/*
 * Sets up the pause panel in a fixed order: language sprites first, then the coin, level and candy
 * readouts from GamePref, then the button entry tweens, then the audio icon. A pulsing tip is
 * shown whenever IsCanBuySkin returns anything other than 1. Button 2, the parents of buttons 3
 * and 4, and the Animator on button 0 are switched on only when the scale tweens on buttons 3 and
 * 4 finish. ShowAudioState is the public variant that, unlike ShowAudioImageState, also starts or
 * stops the background music.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;
using DG.Tweening;

public class PauseAI : MonoBehaviour
{
    [SerializeField]
    GameObject[] mButtonGameObjects;

    [SerializeField]
    Text mCoinNumber;

    [SerializeField]
    Text mLevelNumber;

    [SerializeField]
    Text mCandyCount;

    [SerializeField]
    Text mCandySubCount;

    [SerializeField]
    Sprite[] mAudioImages;

    [SerializeField]
    GameObject[] mSliderGameObjects;

    [SerializeField]
    GameObject mLight;

    [SerializeField]
    GameObject mPauseSceneLevel;

    [SerializeField]
    Sprite[] mChangeSprites;

    //购买头盔的提示
    [SerializeField]
    GameObject mCanBuySkinTipe;
    
    void Start()
    {
        GamePref.sInstance.mIsOnSettingButtonClick = false;
        ChangeChinese();  //第一次初始化的时候根据玩家的中英文显示按钮
        Init();
        ShowAudioImageState(); //UI界面中图片的显示
    }

    void Update()
    {

    }

    /// <summary>
    /// Only reads mIsPlayAudio and applies it to both the music and button 1's icon: sprite 0 when
    /// playing, sprite 1 when muted.
    /// </summary>
    public void ShowAudioState()
    {
        if (GamePref.sInstance.mIsPlayAudio)
        {
            GamePool.PlayBackGroundAudio背景音乐();
            mButtonGameObjects[1].GetComponent<Image>().sprite = mAudioImages[0];
        }
        else
        {
            GamePool.StopBackGroundAudio背景音乐();
            mButtonGameObjects[1].GetComponent<Image>().sprite = mAudioImages[1];
        }
    }

    /// <summary>
    /// Makes the same sprite choice as ShowAudioState but leaves playback as it is, which is why
    /// Start calls this one.
    /// </summary>
    void ShowAudioImageState()
    {
        if (GamePref.sInstance.mIsPlayAudio)
        {
            mButtonGameObjects[1].GetComponent<Image>().sprite = mAudioImages[0];
        }
        else
        {
            mButtonGameObjects[1].GetComponent<Image>().sprite = mAudioImages[1];
        }
    }

    void Init()
    {
        if (AutoFunction.Instance.IsCanBuySkin() != 1)
        {
            mCanBuySkinTipe.SetActive(true);
            // Loops forever (-1) in Yoyo mode, so the tip pulses between its current scale and 0.8
            // with one second per direction.
            mCanBuySkinTipe.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 1f).SetLoops(-1, LoopType.Yoyo);
        }
        else
        {
            mCanBuySkinTipe.SetActive(false);
        }

        mCoinNumber.text = GamePref.sInstance.mCoin.ToString();

        mLevelNumber.text = GamePref.sInstance.MaxOpenedLevel.ToString();

        mCandyCount.text = GamePref.sInstance.mCandyNumber + "";

        mCandySubCount.text = "/" + GamePref.sInstance.mSubCandyNumber;

        // The 1f factor forces float division; 3 candies out of 10 gives 0.3. A zero
        // mSubCandyNumber gives Infinity, or NaN when the count is also zero.
        mSliderGameObjects[0].GetComponent<Slider>().value = GamePref.sInstance.mCandyNumber / (GamePref.sInstance.mSubCandyNumber * 1f);

        // The marker moves along a 280-unit track that starts at x = -140; at 0.3 filled it sits
        // at -140 + 84 = -56.
        mSliderGameObjects[1].GetComponent<RectTransform>().localPosition = new Vector3(-140f, 0f, 0f) + new Vector3(280f * (GamePref.sInstance.mCandyNumber / (GamePref.sInstance.mSubCandyNumber * 1f)), 0f, 0f);

        // Buttons 0 and 1 start 347 units below their rest height and are tweened up to y = 0
        // below.
        mButtonGameObjects[0].transform.localPosition = new Vector3(-130f, -347f, 0f);

        mButtonGameObjects[1].transform.localPosition = new Vector3(130f, -347f, 0f);

        for (int i = 0; i < 2; i++)
        {
            // Passing i as an argument gives each callback its own index instead of a shared loop
            // variable. The delays are 0 and 0.25 s, so button 1 rises after button 0.
            _DDDelayExtention.DelayCall<int>(this, 0.25f * i, (myi) =>
            {
                mButtonGameObjects[myi].transform.DOLocalMoveY(0f, 0.5f).SetEase(Ease.OutBack);
            }, i);
        }

        mButtonGameObjects[3].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(delegate () {
            mButtonGameObjects[2].GetComponent<Button>().enabled = true;
            mButtonGameObjects[3].transform.parent.GetComponent<Button>().enabled = true;
            mButtonGameObjects[0].GetComponent<Animator>().enabled = true;
            
        });
        mButtonGameObjects[4].transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).OnComplete(delegate () {
            mButtonGameObjects[4].transform.parent.GetComponent<Button>().enabled = true;
        });
        // The mask is derived from the light's own layer number; for example, layer 8 gives 8 << 4
        // = 128, which selects layer 7 only.
        mLight.GetComponent<Light>().cullingMask = mLight.layer << (mLight.layer - 4);
    }

    /// <summary>
    /// Chinese uses the odd sprites 1, 3 and 5, and otherwise the even sprites 0, 2 and 4, for the
    /// title and buttons 3 and 4. SetNativeSize after each swap resizes the Image to its new
    /// sprite.
    /// </summary>
    void ChangeChinese()
    {
        if (GamePref.sInstance.mIsShowChinese)
        {
            mPauseSceneLevel.GetComponent<Image>().sprite = mChangeSprites[1];
            mPauseSceneLevel.GetComponent<Image>().SetNativeSize();
            mButtonGameObjects[3].GetComponent<Image>().sprite = mChangeSprites[3];
            mButtonGameObjects[3].GetComponent<Image>().SetNativeSize();
            mButtonGameObjects[4].GetComponent<Image>().sprite = mChangeSprites[5];
            mButtonGameObjects[4].GetComponent<Image>().SetNativeSize();
        }
        else
        {
            mPauseSceneLevel.GetComponent<Image>().sprite = mChangeSprites[0];
            mPauseSceneLevel.GetComponent<Image>().SetNativeSize();
            mButtonGameObjects[3].GetComponent<Image>().sprite = mChangeSprites[2];
            mButtonGameObjects[3].GetComponent<Image>().SetNativeSize();
            mButtonGameObjects[4].GetComponent<Image>().sprite = mChangeSprites[4];
            mButtonGameObjects[4].GetComponent<Image>().SetNativeSize();
        }
    }
}
