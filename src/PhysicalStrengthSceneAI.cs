/*
 * Drives the stamina popup. On Start it picks the language background and text offset, shows the
 * count out of 5 or 80 depending on mIsEnterGame, limits the light to this object's layer, and
 * plays an intro fade and pop. AddPhysicalStrengthCount is the write path: it adds to GamePref,
 * calls IsStartTimer, caps the total at 80 and broadcasts ChangePhysicalStrengthCount so listeners
 * can refresh.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using DD;

public class PhysicalStrengthSceneAI : MonoBehaviour
{
    [SerializeField]
    GameObject mPhysicalStrengthSceneBg;

    [SerializeField]
    Sprite[] mPhysicalStrengthSceneBgSprite;

    [SerializeField]
    GameObject mPhysicalStrengthSceneText;

    [SerializeField]
    GameObject mLight;

    [SerializeField]
    GameObject mPhysicalStrengthSceneAdsButton;

    [SerializeField]
    GameObject[] mAnimationGameObjects;

    void Start()
    {
        Init();
    }
    
    void Update()
    {
     
    }

    void Init()
    {
        if (GamePref.sInstance.mIsShowChinese)
        {
            mPhysicalStrengthSceneBg.GetComponent<Image>().sprite = mPhysicalStrengthSceneBgSprite[0];
            mPhysicalStrengthSceneText.GetComponent<RectTransform>().anchoredPosition = new Vector2(100f, 49f);
        }
        else
        {
            mPhysicalStrengthSceneBg.GetComponent<Image>().sprite = mPhysicalStrengthSceneBgSprite[1];
            mPhysicalStrengthSceneText.GetComponent<RectTransform>().anchoredPosition = new Vector2(180f, 49f);
        }

        if (GamePref.sInstance.mIsEnterGame)
        {
            mPhysicalStrengthSceneText.GetComponent<Text>().text = "(" + GamePref.sInstance.mPhysicalStrengthCount + "/5)";
        }
        else
        {
            mPhysicalStrengthSceneText.GetComponent<Text>().text = "(" + GamePref.sInstance.mPhysicalStrengthCount + "/80)";
        }

        // Selects only this object's layer; for example, layer 5 gives a mask of 32.
        mLight.GetComponent<Light>().cullingMask = 1 << this.gameObject.layer;
        PlayAnimationGameObject();
    }

    public void AddPhysicalStrengthCount(int aPhysicalStrengthCount)
    {
        GamePref.sInstance.mPhysicalStrengthCount += aPhysicalStrengthCount;
        // The timer call runs before the cap is applied, so it sees the raw sum.
        AutoController.Instance.IsStartTimer();
        // Clamps after adding, so 75 + 10 ends at 80.
        if(GamePref.sInstance.mPhysicalStrengthCount > 80)
        {
            GamePref.sInstance.mPhysicalStrengthCount = 80;
        }
        DDEvent.SendEvent(GameEventType.ChangePhysicalStrengthCount_修改体力值, null);
    }

    public void StopPhysicalStrengthSceneAdsButtonAnimation()
    {
        // Pauses every tween registered with id 250, then snaps the ads button back to its rest
        // spot at y = -31.
        DOTween.Pause(250);
        mPhysicalStrengthSceneAdsButton.transform.localPosition = new Vector3(0f, -31f, 0f);
    }

    void PlayAnimationGameObject()
    {
        // Image 0 starts at zero scale, and images 0 to 2 plus text 3 start fully transparent, so
        // the tweens below animate in from invisible.
        mAnimationGameObjects[0].transform.localScale = new Vector3(0f, 0f, 0f);

        for (int i = 0; i < 3; i++)
        {
            mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        }

        mAnimationGameObjects[3].GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);

        // Overshoots to 1.2 in 0.3 s and then settles to 1 in 0.2 s, ending at the same 0.5 s as
        // the fades.
        mAnimationGameObjects[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            mAnimationGameObjects[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });

        for (int i = 0; i < 3; i++)
        {
            mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
        }

        mAnimationGameObjects[3].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
    }
}
