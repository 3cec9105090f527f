/*
 * Runs a shop screen where the player browses fourteen snake skins, buys them with coins and
 * equips one they own. Start calls initScene, which reads saved state from GamePref (background,
 * language, ownership flags, coins, equipped skin) and lays out the UI. After that, the public
 * click handlers change mSkinIndex, slide mImageGroup to a fixed x through InitImageGroup, and
 * refresh the arrows, the highlight, the buy control and the tips. Every frame, Update reads
 * mImageGroup's x back, maps it to a skin band and, when that band's SkinSnake is not shown,
 * starts its animation and refreshes the buy control again. Skin numbers run from 1 to 14, so
 * per-skin arrays are read at the number minus one and prices at the number minus two.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;


/// <summary>
/// Sits on a GameObject in the shop scene. The per-skin inspector arrays must hold at least 14
/// entries, because the handlers index them up to skin 14 minus one and ShowSnakeGameObject loops
/// over a fixed count of 14.
/// </summary>
public class ShopSceneAI : MonoBehaviour {

    /// <summary>
    /// Background image. initScene sets its sprite once from mBackGroundSprites, using GamePref's
    /// mBackGroundIndex directly as the array index, so the saved index must lie inside that array.
    /// </summary>
    [SerializeField]
    private GameObject mBackGround;

    [SerializeField]
    private Sprite[] mBackGroundSprites;

    /// <summary>
    /// Title image. initScene gives it mShopSceneTitleSprites[0] when GamePref says Chinese is
    /// shown and [1] otherwise, then resizes it to the sprite's native size.
    /// </summary>
    [SerializeField]
    private GameObject mShopSceneTitle;

    [SerializeField]
    private Sprite[] mShopSceneTitleSprites;

    /// <summary>
    /// The three parts of the buy control. [0] holds the Image whose sprite switches between the
    /// owned and not-owned looks. [1] is only switched on and off together with the price. [2]
    /// holds the Text that shows the formatted price. Every refresh in this class leaves [1] and
    /// [2] active only while the selected skin is not owned.
    /// </summary>
    [SerializeField]
    private GameObject[] mShopSceneBuyButton;

    /// <summary>
    /// Four buy-button sprites, chosen by ownership and language: 0 is not owned with Chinese, 1 is
    /// not owned otherwise, 2 is owned with Chinese, and 3 is owned otherwise. Every refresh block
    /// in this class uses this same mapping, so the array order must not change.
    /// </summary>
    [SerializeField]
    private Sprite[] mShopSceneBuyButtonSprites;

    #region ImageGroup

    /// <summary>
    /// Strip of skin images whose RectTransform anchored x both encodes and selects the current
    /// skin. InitImageGroup writes the x from a skin number, and ShowSnakeGameObject reads it back
    /// every frame to find which skin band it falls in.
    /// </summary>
    [SerializeField]
    private GameObject mImageGroup;

    /// <summary>
    /// Per-skin selection buttons, indexed by skin number minus one. The highlight is applied to
    /// each button's parent transform: 1.2 for the selected skin and 1.0 for the rest.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeSkinButton;

    /// <summary>
    /// Per-skin tip markers, indexed by skin number minus one. initTipe shows the tip for an
    /// unowned skin the player can afford. Selecting a skin, or scrolling onto it, hides its tip.
    /// </summary>
    [SerializeField]
    private GameObject[] mSkinTipe;

    /// <summary>
    /// Currently selected skin, 1-based from 1 to 14. It starts as GamePref's equipped skin and is
    /// changed by the arrow handlers, the skin buttons and SetSkinIndex. It is written back to
    /// GamePref only when an owned skin is confirmed in BuyButtonClick.
    /// </summary>
    private int mSkinIndex;

    #endregion

    #region 展示不同皮肤的蛇

    /// <summary>
    /// One SkinSnake model per skin, indexed by skin number minus one. ChangeSkinSnake receives the
    /// camera's layer for owned skins and 21 for unowned ones, and ShowSnakeAnimation is driven
    /// from ShowSnakeGameObject.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeSkinGameObject;

    /// <summary>
    /// Light whose culling mask initScene sets to the camera's own layer only. Layer 21 is left out
    /// of it, even though the camera's mask includes that layer.
    /// </summary>
    [SerializeField]
    private GameObject mLinght;

    #endregion

    /// <summary>
    /// Two arrow buttons shown or hidden by ShowShopSceneInstructionsButton according to the
    /// selected number: [0] is hidden while the number is below 4, and [1] is hidden once it
    /// reaches 12.
    /// </summary>
    [SerializeField]
    private GameObject[] mShopSceneInstructionsButton;
     
    /// <summary>
    /// Camera whose own GameObject layer serves as the value passed for owned skins. initScene sets
    /// its culling mask to that layer plus layer 21.
    /// </summary>
    [SerializeField]
    private Camera mCamera;

    #region MonoBehaviour API

    // Use this for initialization
    void Start () {
        // Builds all UI state once from GamePref before the first Update, so ShowSnakeGameObject
        // finds mImageGroup already placed at the saved skin's x.
        initScene();
    }
	
	// Update is called once per frame
	void Update () {
        // Polled every frame. ShowSnakeGameObject does its work only when the snake for the
        // current x band reports that it is not shown; otherwise the frame passes through.
        ShowSnakeGameObject();
    }

    #endregion

    #region Tools

    /// <summary>
    /// 初始化场景
    /// </summary>
    private void initScene()
    {
        // The saved background index is used directly as the sprite array index.
        mBackGround.GetComponent<Image>().sprite = mBackGroundSprites[GamePref.sInstance.mBackGroundIndex];
        // Language choice: the Chinese flag selects title sprite 0 and buy sprite 2; otherwise
        // title sprite 1 and buy sprite 3 are used. Both buy sprites here are the owned looks,
        // which matches the price parts being hidden just below.
        if (GamePref.sInstance.mIsShowChinese)
        {
            mShopSceneTitle.GetComponent<Image>().sprite = mShopSceneTitleSprites[0];
            mShopSceneTitle.GetComponent<Image>().SetNativeSize();
            mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
            mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
        }
        else 
        {
            mShopSceneTitle.GetComponent<Image>().sprite = mShopSceneTitleSprites[1];
            mShopSceneTitle.GetComponent<Image>().SetNativeSize();
            mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
            mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
        }

        // The price parts start hidden. Any click handler, or an Update that lands on a band whose
        // snake is not shown, rewrites them from the real ownership flag.
        mShopSceneBuyButton[1].SetActive(false);
        mShopSceneBuyButton[2].SetActive(false);
        // Tips are computed from the current coin total before the selection is applied. Only a
        // later click or scroll hides the tip of the selected skin.
        initTipe();//初始化提示

        // The local selection mirrors the equipped skin. The calls that follow read GamePref's
        // mSkinIndex directly rather than this copy, which holds the same number at this point.
        mSkinIndex = GamePref.sInstance.mSkinIndex;
        InitImageGroup(GamePref.sInstance.mSkinIndex);//初始化
        // Sets arrow visibility for the saved number; for example, saved skin 3 hides button [0]
        // and shows [1]. The following line enlarges the saved skin's button parent to 1.2, with
        // no reset loop beforehand, unlike in the click handlers.
        ShowShopSceneInstructionsButton(GamePref.sInstance.mSkinIndex);

        //初始化皮肤
        mSnakeSkinButton[GamePref.sInstance.mSkinIndex - 1].transform.parent.transform.localScale = new Vector3(1.2f,1.2f,1.2f);

        //展示物体
        ShowSnakeSkinModel(mSkinIndex);
        // ShowSnakeSkinModel has just set the selected model; ShowSnakeLight then sets all 14
        // models from their own ownership flags, the selected one again included. Every model
        // therefore starts with the camera's layer value if owned and 21 if not.
        ShowSnakeLight();

        // The camera draws its own layer plus layer 21. With the camera on layer 5, for example,
        // the mask is 32 + 2097152 = 2097184. Layer 21 is the same value that unowned models
        // receive through ChangeSkinSnake.
        mCamera.cullingMask = (1 << mCamera.gameObject.layer) + (1 << 21);
        // The light covers only the camera's layer (32 for layer 5 in the example above), so
        // anything on layer 21 is drawn by the camera but not lit by this light.
        mLinght.GetComponent<Light>().cullingMask = (1 << mCamera.gameObject.layer);
    }

    /// <summary>
    /// 初始化图片
    /// </summary>
    private void InitImageGroup(int aIndex)
    {
        // Maps a skin number to a fixed anchored x for mImageGroup, stepping roughly 150 units per
        // skin from 983.125 for skin 1 down to -984.25 for skin 14, with y reset to 0. Each x lies
        // inside the band that ShowSnakeGameObject assigns to the same skin; for example, 830 for
        // skin 2 is above 809.375 and not above 962.5.
        switch (aIndex)
        {
            case 1:
                //983.125
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(983.125f, 0);
                break;
            case 2:
                //830
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(830.0f, 0);
                break;
            case 3:
                //680.625
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(680.625f, 0);
                break;
            case 4:
                //530.125
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(530.125f, 0);
                break;
            case 5:
                //375
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(375.0f, 0);
                break;
            case 6:
                //227.5
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(227.5f, 0);
                break;
            case 7:
                //73
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(73.0f, 0);
                break;
            case 8:
                //-75.75f
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-75.75f, 0);
                break;
            case 9:
                //-226
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-226f, 0);
                break;
            case 10:
                //-377
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-377.0f, 0);
                break;
            case 11:
                //-526
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-526.0f, 0);
                break;
            case 12:
                //-682
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-682.0f, 0);
                break;
            case 13:
                //-829.625
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-829.625f, 0);
                break;
            case 14:
                //-984.25
                mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-984.25f, 0);
                break;
            // Numbers outside 1 to 14 leave the strip where it is, so the next Update reads
            // whatever band the previous x gave.
            default:
                break;
        }
    }

    /// <summary>
    /// 显示说明书按钮
    /// </summary>
    /// <param name="aIndex"></param>
    private void ShowShopSceneInstructionsButton(int aIndex)
    {
        // Arrow [0] is hidden for numbers 1 to 3 and shown from 4 up. Arrow [1] is shown up to 11
        // and hidden from 12. So skin 2 shows only [1], skin 8 shows both, and skin 13 shows only
        // [0].
        if (aIndex < 4)
        {
            mShopSceneInstructionsButton[0].SetActive(false);
        }
        else {
            mShopSceneInstructionsButton[0].SetActive(true);
        }


        if (aIndex < 12)
        {
            mShopSceneInstructionsButton[1].SetActive(true);
        }
        else {
            mShopSceneInstructionsButton[1].SetActive(false);
        }
    }

    /// <summary>
    /// 蛇皮说明书左按钮的点击事件
    /// </summary>
    public void LeftInstructionsButtonClick()
    {
        // Steps one skin down and clamps at 1. From 2 the result is 1, which passes the check
        // unchanged. From 1 the result is 0, which is raised back to 1. The number therefore stays
        // a valid 1-based skin.
        mSkinIndex -= 1;
        if (mSkinIndex < 2)
        {
            mSkinIndex = 1;
        }
        // The new x from InitImageGroup also changes the band that Update checks. If the matching
        // snake is not already shown, ShowSnakeGameObject starts its animation on the next frame.
        InitImageGroup(mSkinIndex);
        ShowShopSceneInstructionsButton(mSkinIndex);
        // All button parents go back to scale 1 before the selected one is enlarged to 1.2, so
        // exactly one highlight remains.
        for (int i = 0; i < mSnakeSkinButton.Length; i++) {
            mSnakeSkinButton[i].transform.parent.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        mSnakeSkinButton[mSkinIndex - 1].transform.parent.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);

        // Re-reads the current ownership flag for this one model and passes either the camera's
        // layer or 21 to it.
        ShowSnakeSkinModel(mSkinIndex);

        // Buy-control refresh, written out in the same form in every handler. If owned, it shows
        // sprite 2 or 3 and hides the price parts. If not owned, it shows sprite 0 or 1, shows the
        // price parts and writes the price.
        if (IsHaveSnakeSkin(mSkinIndex))
        {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(false);
            mShopSceneBuyButton[2].SetActive(false);
        }
        else {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(true);
            mShopSceneBuyButton[2].SetActive(true);
            // The skin number minus 2 gives the price slot. Skin 5, for example, reads
            // GetSnakeSkinPrice(3), the same slot initTipe uses for skin 5. The raw price goes
            // through UpgradeSystem.BigValueShowRule for display, and the empty-string prefix
            // turns the result into a string.
            mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(mSkinIndex - 2));
        }
        // Viewing a skin clears its tip, even if initTipe showed it. The tip returns only when
        // initTipe runs again, which in this class happens after a purchase.
        mSkinTipe[mSkinIndex - 1].SetActive(false);
    }

    /// <summary>
    /// 蛇皮说明书右按钮的点击事件
    /// </summary>
    public void RightInstructionsButtonClick()
    {
        // Mirror of the left handler, clamped at 14. From 13 the number becomes 14 and passes the
        // check. From 14 it becomes 15 and is lowered back to 14.
        mSkinIndex += 1;
        if (mSkinIndex > 13)
        {
            mSkinIndex = 14;
        }

        InitImageGroup(mSkinIndex);
        ShowShopSceneInstructionsButton(mSkinIndex);
        for (int i = 0; i < mSnakeSkinButton.Length; i++)
        {
            mSnakeSkinButton[i].transform.parent.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        // Uses the same reset-then-enlarge order as the left handler, with the clamped number so
        // the index stays between 0 and 13.
        mSnakeSkinButton[mSkinIndex - 1].transform.parent.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);

        ShowSnakeSkinModel(mSkinIndex);

        if (IsHaveSnakeSkin(mSkinIndex))
        {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(false);
            mShopSceneBuyButton[2].SetActive(false);
        }
        else
        {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(true);
            mShopSceneBuyButton[2].SetActive(true);
            // Uses the same price-slot rule: skin 14 reads slot 12, and skin 2 reads slot 0.
            mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(mSkinIndex - 2));
        }
        // Clears the tip the same way as the left handler, with the same minus-one index.
        mSkinTipe[mSkinIndex - 1].SetActive(false);
    }

    /// <summary>
    /// 购买按钮的点击事件
    /// </summary>
    public void BuyButtonClick()
    {
        // Confirm path. If the selected skin is owned, it becomes the equipped skin in GamePref,
        // the skin-type event is sent, and PopScene(1) leaves the shop. The return keeps the
        // purchase code below from running.
        if (IsHaveSnakeSkin(mSkinIndex)) {
            // The GamePref write comes before both the event and the scene pop.
            GamePref.sInstance.mSkinIndex = mSkinIndex;
            DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型);
            DDLoadLevel.PopScene(1);
            return;
        }

        // Purchase path. Nothing happens when the coin total is below the price. With 500 coins
        // and a price of 300 for skin 3 (slot 1), the check passes and 200 coins remain after the
        // subtraction below.
        if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(mSkinIndex - 2))
        {
            // The sound plays before any state changes. The price is read a second time for the
            // subtraction, so both reads of the same slot must return the same amount for the
            // check above to cover it.
            GamePool.SpawnPlayAudio_购买的声音(this);
            GamePref.sInstance.mCoin -= AutoFunction.Instance.GetSnakeSkinPrice(mSkinIndex - 2);
            // Coin listeners are notified right after the balance changes and before the skin is
            // registered with AutoFunction.
            DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
            // The purchase is recorded under the 1-based skin number, unlike the price lookup,
            // which takes the number minus 2.
            AutoFunction.Instance.BuySnakeSkinIndex(mSkinIndex);

            // Gives the bought model the camera's layer value straight away, the same value
            // ShowSnakeSkinModel passes for an owned skin, so the model changes without waiting
            // for another refresh.
            mSnakeSkinGameObject[mSkinIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);//变换皮肤的颜色

            // The control switches to the owned sprite and the price is hidden, but the skin is
            // not equipped yet. mSkinIndex stays as it is, and a second click takes the confirm
            // branch once IsHaveSnakeSkin reports the skin as owned.
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(false);
            mShopSceneBuyButton[2].SetActive(false);

            // Tips depend on the coin total, so they are recomputed for every skin after coins are
            // spent. A tip for another skin that was affordable before may now be hidden.
            initTipe();//初始化提示
        }
    }

    /// <summary>
    /// 蛇皮按钮的点击事件
    /// </summary>
    /// <param name="aSkinIndex"></param>
    public void SnakeSkinButtonClick(int aSkinIndex)
    {
        // Expects a 1-based skin number from 1 to 14. It is stored without a check and then used
        // as an array index minus one.
        mSkinIndex = aSkinIndex;
        for (int i = 0; i < mSnakeSkinButton.Length; i++)
        {
            mSnakeSkinButton[i].transform.parent.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
        // Unlike the arrow handlers, this one resets and enlarges the button parents before moving
        // the strip; the end state is the same.
        mSnakeSkinButton[mSkinIndex - 1].transform.parent.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);

        // Moving the strip here also lets the next Update start that skin's snake animation if it
        // is not already shown.
        InitImageGroup(mSkinIndex);
        ShowShopSceneInstructionsButton(mSkinIndex);
        ShowSnakeSkinModel(mSkinIndex);

        if (IsHaveSnakeSkin(mSkinIndex))
        {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(false);
            mShopSceneBuyButton[2].SetActive(false);
        }
        else
        {
            if (GamePref.sInstance.mIsShowChinese)
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            else
            {
                mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
            }
            mShopSceneBuyButton[1].SetActive(true);
            mShopSceneBuyButton[2].SetActive(true);
            // Same price-slot rule as the arrow handlers: the skin number minus 2.
            mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(mSkinIndex - 2));
        }
        // Clears the tip of the chosen skin, as the arrow handlers do.
        mSkinTipe[mSkinIndex - 1].SetActive(false);
    }

    /// <summary>
    /// 蛇皮商店提示
    /// </summary>
    private void initTipe()
    {
        //蛇皮1
        mSkinTipe[0].SetActive(false);
        //蛇皮2
        if (GamePref.sInstance.mIsHaveSkinIndex2)
        {
            // Skin 1's tip is cleared unconditionally just above. From skin 2 on, each block hides
            // the tip if the skin is owned, shows it if the coin total covers that skin's price
            // slot (the skin number minus 2), and hides it otherwise.
            mSkinTipe[1].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(0))
        {
            // Worked case: skin 2 is not owned, there are 500 coins, and GetSnakeSkinPrice(0)
            // returns 300, so the tip is shown. With 200 coins the else branch runs and the tip is
            // hidden.
            mSkinTipe[1].SetActive(true);
        }
        else {
            mSkinTipe[1].SetActive(false);
        }
        //蛇皮3
        if (GamePref.sInstance.mIsHaveSkinIndex3)
        {
            mSkinTipe[2].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(1))
        {
            mSkinTipe[2].SetActive(true);
        }
        else {
            mSkinTipe[2].SetActive(false);
        }
        //蛇皮4
        if (GamePref.sInstance.mIsHaveSkinIndex4)
        {
            mSkinTipe[3].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(2))
        {
            // Skin 4 reads price slot 2 and tip index 3; every following block keeps this offset
            // of two for the price and one for the tip.
            mSkinTipe[3].SetActive(true);
        }
        else {
            mSkinTipe[3].SetActive(false);
        }
        //蛇皮5
        if (GamePref.sInstance.mIsHaveSkinIndex5)
        {
            mSkinTipe[4].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(3))
        {
            mSkinTipe[4].SetActive(true);
        }
        else {
            mSkinTipe[4].SetActive(false);
        }
        //蛇皮6
        if (GamePref.sInstance.mIsHaveSkinIndex6)
        {
            mSkinTipe[5].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(4))
        {
            mSkinTipe[5].SetActive(true);
        }
        else {
            mSkinTipe[5].SetActive(false);
        }
        //蛇皮7
        if (GamePref.sInstance.mIsHaveSkinIndex7)
        {
            mSkinTipe[6].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(5))
        {
            mSkinTipe[6].SetActive(true);
        }
        else {
            mSkinTipe[6].SetActive(false);
        }
        //蛇皮8
        if (GamePref.sInstance.mIsHaveSkinIndex8)
        {
            mSkinTipe[7].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(6))
        {
            mSkinTipe[7].SetActive(true);
        }
        else {
            mSkinTipe[7].SetActive(false);
        }
        //蛇皮9
        if (GamePref.sInstance.mIsHaveSkinIndex9)
        {
            mSkinTipe[8].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(7))
        {
            mSkinTipe[8].SetActive(true);
        }
        else {
            mSkinTipe[8].SetActive(false);
        }
        //蛇皮10
        if (GamePref.sInstance.mIsHaveSkinIndex10)
        {
            mSkinTipe[9].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(8))
        {
            mSkinTipe[9].SetActive(true);
        }
        else {
            mSkinTipe[9].SetActive(false);
        }
        //蛇皮11
        if (GamePref.sInstance.mIsHaveSkinIndex11)
        {
            mSkinTipe[10].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(9))
        {
            mSkinTipe[10].SetActive(true);
        }
        else {
            mSkinTipe[10].SetActive(false);
        }
        //蛇皮12
        if (GamePref.sInstance.mIsHaveSkinIndex12)
        {
            mSkinTipe[11].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(10))
        {
            mSkinTipe[11].SetActive(true);
        }
        else {
            mSkinTipe[11].SetActive(false);
        }
        //蛇皮13
        if (GamePref.sInstance.mIsHaveSkinIndex13)
        {
            mSkinTipe[12].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(11))
        {
            mSkinTipe[12].SetActive(true);
        }
        else {
            mSkinTipe[12].SetActive(false);
        }
        //蛇皮14
        if (GamePref.sInstance.mIsHaveSkinIndex14)
        {
            mSkinTipe[13].SetActive(false);
        }
        else if (GamePref.sInstance.mCoin >= AutoFunction.Instance.GetSnakeSkinPrice(12))
        {
            // Last block: skin 14, tip index 13, price slot 12. A new skin would need its own
            // block here and matching cases in IsHaveSnakeSkin, ShowSnakeSkinModel,
            // ShowSnakeLight, InitImageGroup and ShowSnakeGameObject.
            mSkinTipe[13].SetActive(true);
        }
        else {
            mSkinTipe[13].SetActive(false);
        }
    }

    #region 是否拥有该皮肤

    private bool IsHaveSnakeSkin(int aIndex)
    {
        // Starts at false, so any number outside 1 to 14 falls to the default and returns false,
        // and the handlers then treat that skin as not owned.
        bool isHaveSkin = false;
        // Each case maps a 1-based skin number to its own ownership flag in GamePref; the cases
        // differ only in which flag they read.
        switch (aIndex)
        {
            case 1:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex1;
                break;
            case 2:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex2;
                break;
            case 3:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex3;
                break;
            case 4:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex4;
                break;
            case 5:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex5;
                break;
            case 6:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex6;
                break;
            case 7:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex7;
                break;
            case 8:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex8;
                break;
            case 9:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex9;
                break;
            case 10:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex10;
                break;
            case 11:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex11;
                break;
            case 12:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex12;
                break;
            case 13:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex13;
                break;
            case 14:
                isHaveSkin = GamePref.sInstance.mIsHaveSkinIndex14;
                break;
            default:
                break;
        }
        return isHaveSkin;
    }

    #endregion

    #region 显示蛇的皮肤对应的模型

    /// <summary>
    /// //展示蛇的皮肤物体
    /// </summary>
    /// <param name="aIndex"></param>
    private void ShowSnakeSkinModel(int aIndex)
    {
        // Sets the single model for skin aIndex: the camera's layer value if its ownership flag is
        // set, 21 if not. Numbers outside 1 to 14 do nothing.
        switch (aIndex)
        {
            case 1:
                if (GamePref.sInstance.mIsHaveSkinIndex1)
                {
                    // The camera's current layer is read at call time, so the value depends on
                    // where mCamera's GameObject sits when this runs.
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    // 21 is the layer the camera's mask adds in initScene and the light's mask
                    // leaves out.
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 2:
                if (GamePref.sInstance.mIsHaveSkinIndex2)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 3:
                if (GamePref.sInstance.mIsHaveSkinIndex3)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 4:
                if (GamePref.sInstance.mIsHaveSkinIndex4)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 5:
                if (GamePref.sInstance.mIsHaveSkinIndex5)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 6:
                if (GamePref.sInstance.mIsHaveSkinIndex6)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 7:
                if (GamePref.sInstance.mIsHaveSkinIndex7)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 8:
                if (GamePref.sInstance.mIsHaveSkinIndex8)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 9:
                if (GamePref.sInstance.mIsHaveSkinIndex9)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 10:
                if (GamePref.sInstance.mIsHaveSkinIndex10)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 11:
                if (GamePref.sInstance.mIsHaveSkinIndex11)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 12:
                if (GamePref.sInstance.mIsHaveSkinIndex12)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 13:
                if (GamePref.sInstance.mIsHaveSkinIndex13)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;
            case 14:
                if (GamePref.sInstance.mIsHaveSkinIndex14)
                {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                }
                else {
                    mSnakeSkinGameObject[aIndex - 1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                }
                break;

            default:
                break;
        }
    }
    #endregion

    #region 显示不同皮肤的物体

    private void ShowSnakeGameObject()
    {
        // The strip's current x picks the skin. Bands are checked from the highest x down, each
        // threshold sitting 15 to 22.5 units below the x that InitImageGroup sets for that skin,
        // and anything at or below -846.5 goes to skin 14. This method reads only x and never
        // writes mSkinIndex.
        float xPos = mImageGroup.GetComponent<RectTransform>().anchoredPosition.x;
        // Band for skin 1: x above 962.5, which includes InitImageGroup's 983.125.
        if (xPos > 962.5f)
        {
            // Work is done only while this band's snake reports that it is not shown, which keeps
            // most frames from repeating the refresh.
            if (!mSnakeSkinGameObject[0].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                // Reaching the band hides its tip, the same as a click would.
                mSkinTipe[0].SetActive(false);
                // Starts this snake's animation before the buy control is refreshed and before the
                // other snakes are handled.
                mSnakeSkinGameObject[0].GetComponent<SkinSnake>().ShowSnakeAnimation();
                // Ownership is checked here by the literal skin number 1; each later band uses its
                // own literal from 2 to 14.
                if (IsHaveSnakeSkin(1))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(0));
                }
                // Calls ShowSnakeAnimation on each of the other 13 models that reports being
                // shown. The fixed bound of 14 means mSnakeSkinGameObject needs at least 14
                // entries.
                for (int i = 0; i < 14; i ++)
                {
                    // The i != 0 test skips this band's own snake, which was just started above.
                    if (i != 0 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
           
        }
        else if (xPos > 809.375f)
        {
            // Band for skin 2: x in (809.375, 962.5], which holds InitImageGroup's 830. The body
            // matches the skin 1 band, with model and tip index 1, skin number 2 and price slot 0.
            if (!mSnakeSkinGameObject[1].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[1].SetActive(false);
                mSnakeSkinGameObject[1].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(2))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(0));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 1 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > 660)
        {
            // Band for skin 3: x in (660, 809.375], which holds 680.625; model index 2, price slot
            // 1.
            if (!mSnakeSkinGameObject[2].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[2].SetActive(false);
                mSnakeSkinGameObject[2].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(3))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(1));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 2 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > 509.5f)
        {
            // Band for skin 4: x in (509.5, 660], which holds 530.125; model index 3, price slot
            // 2.
            if (!mSnakeSkinGameObject[3].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[3].SetActive(false);
                mSnakeSkinGameObject[3].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(4))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(2));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 3 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > 360)
        {
            // Band for skin 5: x in (360, 509.5], which holds 375; model index 4, price slot 3.
            if (!mSnakeSkinGameObject[4].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[4].SetActive(false);
                mSnakeSkinGameObject[4].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(5))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(3));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 4 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > 205)
        {
            // Band for skin 6: x in (205, 360], which holds 227.5; model index 5, price slot 4.
            if (!mSnakeSkinGameObject[5].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[5].SetActive(false);
                mSnakeSkinGameObject[5].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(6))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(4));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 5 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > 56.125f)
        {
            // Band for skin 7: x in (56.125, 205], which holds 73; model index 6, price slot 5.
            if (!mSnakeSkinGameObject[6].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[6].SetActive(false);
                mSnakeSkinGameObject[6].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(7))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(5));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 6 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > -94.5f)
        {
            // Band for skin 8: x in (-94.5, 56.125], which holds -75.75; model index 7, price slot
            // 6.
            if (!mSnakeSkinGameObject[7].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[7].SetActive(false);
                mSnakeSkinGameObject[7].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(8))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(6));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 7 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > -244.75f)
        {
            // Band for skin 9: x in (-244.75, -94.5], which holds -226; model index 8, price slot
            // 7.
            if (!mSnakeSkinGameObject[8].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[8].SetActive(false);
                mSnakeSkinGameObject[8].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(9))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(7));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 8 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > -393.875f)
        {
            // Band for skin 10: x in (-393.875, -244.75], which holds -377; model index 9, price
            // slot 8.
            if (!mSnakeSkinGameObject[9].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[9].SetActive(false);
                mSnakeSkinGameObject[9].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(10))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(8));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 9 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > -548.5f)
        {
            // Band for skin 11: x in (-548.5, -393.875], which holds -526; model index 10, price
            // slot 9.
            if (!mSnakeSkinGameObject[10].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[10].SetActive(false);
                mSnakeSkinGameObject[10].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(11))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(9));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 10 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
           
        }
        else if (xPos > -698.875f)
        {
            // Band for skin 12: x in (-698.875, -548.5], which holds -682; model index 11, price
            // slot 10.
            if (!mSnakeSkinGameObject[11].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[11].SetActive(false);
                mSnakeSkinGameObject[11].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(12))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(10));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 11 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else if (xPos > -846.5f)
        {
            // Band for skin 13: x in (-846.5, -698.875], which holds -829.625; model index 12,
            // price slot 11.
            if (!mSnakeSkinGameObject[12].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[12].SetActive(false);
                mSnakeSkinGameObject[12].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(13))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(11));
                }
                for (int i = 0; i < 14; i++)
                {
                    if (i != 12 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
        else
        {
            // Band for skin 14: x at or below -846.5, covering InitImageGroup's -984.25 and
            // anything farther left; model index 13, price slot 12.
            if (!mSnakeSkinGameObject[13].GetComponent<SkinSnake>().GetIsShowSnake())
            {
                mSkinTipe[13].SetActive(false);
                mSnakeSkinGameObject[13].GetComponent<SkinSnake>().ShowSnakeAnimation();
                if (IsHaveSnakeSkin(14))
                {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[2];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[3];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(false);
                    mShopSceneBuyButton[2].SetActive(false);
                }
                else {
                    if (GamePref.sInstance.mIsShowChinese)
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[0];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    else
                    {
                        mShopSceneBuyButton[0].GetComponent<Image>().sprite = mShopSceneBuyButtonSprites[1];
                        mShopSceneBuyButton[0].GetComponent<Image>().SetNativeSize();
                    }
                    mShopSceneBuyButton[1].SetActive(true);
                    mShopSceneBuyButton[2].SetActive(true);
                    mShopSceneBuyButton[2].GetComponent<Text>().text = "" + UpgradeSystem.BigValueShowRule(AutoFunction.Instance.GetSnakeSkinPrice(12));
                }
                for (int i = 0; i < 14; i++)
                {
                    // Index 13 is skipped here as this band's own snake.
                    if (i != 13 && mSnakeSkinGameObject[i].GetComponent<SkinSnake>().GetIsShowSnake())
                    {
                        mSnakeSkinGameObject[i].GetComponent<SkinSnake>().ShowSnakeAnimation();
                    }
                }
            }
        }
    }
    #endregion

    #region 后期才用来展示的Light

    /// <summary>
    /// 展示蛇的Light
    /// </summary>
    private void ShowSnakeLight()
    {
        // Applies the ownership value to all 14 models at once: the camera's layer if the flag is
        // set, 21 otherwise. It repeats ShowSnakeSkinModel's per-skin choice for every skin, and
        // it reads the camera's layer, so mCamera must be assigned.
        if (GamePref.sInstance.mIsHaveSkinIndex1)
        {
            mSnakeSkinGameObject[0].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[0].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex2)
        {
            mSnakeSkinGameObject[1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex3)
        {
            mSnakeSkinGameObject[2].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[2].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex4)
        {
            mSnakeSkinGameObject[3].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[3].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex5)
        {
            mSnakeSkinGameObject[4].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[4].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex6)
        {
            mSnakeSkinGameObject[5].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[5].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex7)
        {
            mSnakeSkinGameObject[6].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[6].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex8)
        {
            mSnakeSkinGameObject[7].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[7].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex9)
        {
            mSnakeSkinGameObject[8].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[8].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex10)
        {
            mSnakeSkinGameObject[9].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[9].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex11)
        {
            mSnakeSkinGameObject[10].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[10].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex12)
        {
            mSnakeSkinGameObject[11].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[11].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex13)
        {
            mSnakeSkinGameObject[12].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[12].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }

        if (GamePref.sInstance.mIsHaveSkinIndex14)
        {
            mSnakeSkinGameObject[13].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
        }
        else {
            mSnakeSkinGameObject[13].GetComponent<SkinSnake>().ChangeSkinSnake(21);
        }
    }
    #endregion


    /// <summary>
    /// 设置当前皮肤的SkinIndex
    /// </summary>
    /// <param name="aSkinIndex"></param>
   public  void SetSkinIndex(int aSkinIndex)
    {
        // Only stores the number. The strip position, highlight, arrows and buy control keep
        // showing the previous skin until a click handler runs, but BuyButtonClick acts on the new
        // number straight away.
        mSkinIndex = aSkinIndex;
    }
    #endregion
}
