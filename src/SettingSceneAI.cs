/*
 * Keeps the settings screen in step with GamePref. Start sets the audio and mEarthquakeDongButton
 * sprites from the stored flags, and ChangeSettingSceneState starts or stops the background music
 * to match mIsPlayAudio. Neither method changes the flags, so callers must set them first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingSceneAI : MonoBehaviour {
    [SerializeField]
    private GameObject mEarthquakeDongButton;
    [SerializeField]
    private Sprite[] mEarthquakeDongButtonSprites;
    [SerializeField]
    private GameObject mAudioButton;
    [SerializeField]
    private Sprite[] mAudioButtonSprites;

	// Use this for initialization
	void Start () {
        ChangeSettingSceneSpriteState();
    }

	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// 播放和暂停游戏中的背景音乐
    /// </summary>
    public void ChangeSettingSceneState()
    {
        // This only reads the flag, so whatever toggles mIsPlayAudio has to run before this call
        // or the music will not match.
        if (GamePref.sInstance.mIsPlayAudio)
        {
            GamePool.PlayBackGroundAudio背景音乐();
        }
        else
        {
            GamePool.StopBackGroundAudio背景音乐();
        }
    }

    /// <summary>
    /// 改变设置界面的Sprite
    /// </summary>
    public void ChangeSettingSceneSpriteState()
    {
        // For both buttons, index 0 is shown when the flag is set and index 1 when it is clear, so
        // each sprite array needs two entries.
        if(GamePref.sInstance.mIsPlayAudio)
        {
            mAudioButton.GetComponent<Image>().sprite = mAudioButtonSprites[0];
        }
        else
        {
            mAudioButton.GetComponent<Image>().sprite = mAudioButtonSprites[1];
        }
        if(GamePref.sInstance.mIsEarthquakeDong)
        {
            mEarthquakeDongButton.GetComponent<Image>().sprite = mEarthquakeDongButtonSprites[0];
        }
        else
        {
            mEarthquakeDongButton.GetComponent<Image>().sprite = mEarthquakeDongButtonSprites[1];
        }
    }
}
