/*
 * When the scene starts, chooses the language-specific background and button sprites, shows the
 * current coin total and activates the one skin object that AutoFunction reports as buyable.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 皮肤类型展示场景AI//
/// </summary>
public class ShowSkinTipeSceneAI : MonoBehaviour {

    [SerializeField]
    private GameObject mShowSkinTipeSceneBackGround;//获取展示图片场景背景对象

    [SerializeField]
    private Sprite[] mShowSkinTipeSceneBackGroundSprites;//获取展示图片场景背景精灵组

    [SerializeField]
    private GameObject mShowSkinTipeSceneNoButton;//获取不该皮肤按钮对象

    [SerializeField]
    private Sprite[] mShowSkinTipeSceneNoButtonSprites;//获取不该皮肤按钮精灵

    [SerializeField]
    private Text mCoinNumber;//获取显示金币数量文本

    [SerializeField]
    private GameObject[] mSkinGameObjects;//获取皮肤对象组

	// Use this for initialization
	void Start () {
        InitScene();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //初始化场景
    private void InitScene()
    {
        //根据语言类型变换场景中图片与按钮的大小以及其图样
        if (GamePref.sInstance.mIsShowChinese)
        {
            // Index 1 of each sprite array is the Chinese version and index 0 the other language;
            // SetNativeSize then resizes each Image to match its new sprite.
            mShowSkinTipeSceneBackGround.GetComponent<Image>().sprite = mShowSkinTipeSceneBackGroundSprites[1];
            mShowSkinTipeSceneBackGround.GetComponent<Image>().SetNativeSize();
            mShowSkinTipeSceneNoButton.GetComponent<Image>().sprite = mShowSkinTipeSceneNoButtonSprites[1];
            mShowSkinTipeSceneNoButton.GetComponent<Image>().SetNativeSize();
        }
        else
        {
            mShowSkinTipeSceneBackGround.GetComponent<Image>().sprite = mShowSkinTipeSceneBackGroundSprites[0];
            mShowSkinTipeSceneBackGround.GetComponent<Image>().SetNativeSize();
            mShowSkinTipeSceneNoButton.GetComponent<Image>().sprite = mShowSkinTipeSceneNoButtonSprites[0];
            mShowSkinTipeSceneNoButton.GetComponent<Image>().SetNativeSize();
        }
        //根据当前金币总数重新设置显示金币数量
        mCoinNumber.text = AutoFunction.Instance.ShowCoinNumber().ToString();
        //AutoFunction对象中的IsCanBuySkin函数会返回当前可购买的皮肤索引值//根据当前可解锁的皮肤显示相对应的皮肤
        mSkinGameObjects[AutoFunction.Instance.IsCanBuySkin() - 1].SetActive(true);
    }
}
