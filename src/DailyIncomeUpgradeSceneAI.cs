/*
 * Drives a daily-income upgrade popup. On start it chooses Chinese or default sprites, positions
 * the coin amount and icon for that layout, and fades and pops its animated elements in. It then
 * shows the daily income value as formatted by UpgradeSystem.BigValueShowRule. PlayCoinEffect is a
 * separate public entry point that places a pooled dash effect and a newly created coin effect at
 * a given object's position.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DailyIncomeUpgradeSceneAI : MonoBehaviour
{
    [SerializeField]
    private Text mDailyIncomeUpgradeSceneCoinNumber;
    [SerializeField]
    private GameObject mDailyIncomeUpgradeSceneBackGround;
    [SerializeField]
    private Sprite[] mDailyIncomeUpgradeSceneBackGroundSprites;
    [SerializeField]
    private GameObject mDailyIncomeUpgradeSceneCoinIcon;
    [SerializeField]
    private GameObject mDailyIncomeUpgradeSceneNormalButton;
    [SerializeField]
    private Sprite[] mDailyIncomeUpgradeSceneNormalButtonSprite;
    [SerializeField]
    private GameObject mDailyIncomeUpgradeSceneThreelButton;
    [SerializeField]
    private Sprite[] mDailyIncomeUpgradeSceneThreelButtonSprites;
    [SerializeField]
    private GameObject[] mAnimationGameObjects;
    [SerializeField]
    private GameObject mCoinEffectParent;
    [SerializeField]
    private GameObject mCoinEffect;

    void Start()
    {
        InitScene();
        mDailyIncomeUpgradeSceneCoinNumber.text = UpgradeSystem.BigValueShowRule(GamePref.sInstance.mDailyIncomeGetCoinValue);
    }

    void Update()
    {
    }

    /// <summary>
    /// Here Chinese art is at index 0 and the default at index 1, the reverse of the order the ad
    /// scene uses, so each sprite array needs two entries.
    /// </summary>
    void InitScene()
    {
        if (GamePref.sInstance.mIsShowChinese)
        {
            mDailyIncomeUpgradeSceneBackGround.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneBackGroundSprites[0];
            // The number and icon share y 44.5. The Chinese layout places them at x 47.9 and 139,
            // which is 91.1 apart; the default places them at 144.4 and 212.7, which is 68.3
            // apart.
            mDailyIncomeUpgradeSceneCoinNumber.GetComponent<RectTransform>().anchoredPosition = new Vector2(47.9f, 44.5f);
            mDailyIncomeUpgradeSceneCoinIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(139f, 44.5f);
            mDailyIncomeUpgradeSceneNormalButton.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneNormalButtonSprite[0];
            mDailyIncomeUpgradeSceneThreelButton.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneThreelButtonSprites[0];
        }
        else
        {
            mDailyIncomeUpgradeSceneBackGround.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneBackGroundSprites[1];
            mDailyIncomeUpgradeSceneCoinNumber.GetComponent<RectTransform>().anchoredPosition = new Vector2(144.4f, 44.5f);
            mDailyIncomeUpgradeSceneCoinIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(212.7f, 44.5f);
            mDailyIncomeUpgradeSceneNormalButton.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneNormalButtonSprite[1];
            mDailyIncomeUpgradeSceneThreelButton.GetComponent<Image>().sprite = mDailyIncomeUpgradeSceneThreelButtonSprites[1];
        }
        PlayAnimationGameObject();
    }

    /// <summary>
    /// The array needs at least five entries: indices 0 and 2 to 4 must have Image components, and
    /// index 1 must have a Text.
    /// </summary>
    void PlayAnimationGameObject()
    {
        // Every element starts fully transparent and element 0 starts at zero scale, so the tweens
        // below animate in from invisible.
        mAnimationGameObjects[0].transform.localScale = new Vector3(0f, 0f, 0f);
        mAnimationGameObjects[0].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        mAnimationGameObjects[1].GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
        mAnimationGameObjects[2].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        mAnimationGameObjects[4].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);

        // Element 0 overshoots to 1.2 in 0.3 s and then settles to 1 in 0.2 s, finishing at the
        // same time as its 0.5 s fade-in.
        mAnimationGameObjects[0].transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 0.3f).OnComplete(() =>
        {
            mAnimationGameObjects[0].transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f);
        });
        mAnimationGameObjects[0].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
        mAnimationGameObjects[1].GetComponent<Text>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
        for (int i = 2; i < 5; i++)
        {
            mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f);
        }
    }

    public void PlayCoinEffect(GameObject aGo)
    {
        GameObject dashEffect = GamePool.Spawn获得金币的特效_DashYellow(this).gameObject;
        dashEffect.transform.parent = aGo.transform.parent;
        // Scale and rotation are set after reparenting, so they are relative to aGo's parent. The
        // position below is in world space, 10 units toward negative z from aGo.
        dashEffect.transform.localScale = new Vector3(200f, 200f, 200f);
        dashEffect.transform.localEulerAngles = new Vector3(-90f, 0f, 0f);
        dashEffect.transform.position = aGo.transform.position - new Vector3(0f, 0f, 10f);
        DD.__DDLayerMaskGObExtension.ddexSetLayer把父Layer赋给本对象及其子孙(dashEffect);

        // The coin effect is instantiated rather than pooled. It goes under mCoinEffectParent, not
        // aGo's parent, and is placed at aGo's world position.
        GameObject coinEffect = Instantiate<GameObject>(mCoinEffect);
        coinEffect.transform.parent = mCoinEffectParent.transform;
        coinEffect.transform.position = aGo.transform.position;
        DD.__DDLayerMaskGObExtension.ddexSetLayer把父Layer赋给本对象及其子孙(coinEffect);
    }
}
