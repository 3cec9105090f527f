/*
 * Builds a shop screen for fourteen snake skins from the coin count and ownership flags held in
 * GamePref.sInstance. Awake sizes the scroll view to the full reference screen and subscribes
 * ChangeCoin to the coin-change event. Start defers through DelayCall, then refreshes the coin
 * label and runs Init. Init walks the skins in a fixed order and sets each preview snake and its
 * buy button to one of four states: owned and selected, owned, affordable, or too expensive. It
 * then sets the camera and light culling masks and sends the skin-type event so other listeners
 * can react. GetPositionAtFullScreen maps a 0–100 percentage on each axis to an offset from the
 * screen centre, in reference units that are 720 wide or 1280 tall.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

/// <summary>
/// Shop controller. Init reads each skin slot i (0–13) against the GamePref flag
/// mIsHaveSkinIndex(i+1) and against mSkinIndex == i+1, so every serialized array below needs at
/// least fourteen entries in matching order.
/// </summary>
public class SkinAI : MonoBehaviour {

    /// <summary>
    /// Label for the player's coin total; ChangeCoin is the only code here that writes it.
    /// </summary>
    [SerializeField]
    private Text mCoinCount;
    /// <summary>
    /// One buy button per skin, index i for skin i+1. Init switches these on or off, tints their
    /// Image, and sets Button.interactable only for skins that are not owned.
    /// </summary>
    [SerializeField]
    private GameObject[] mBuyButtonGameObjects;
    /// <summary>
    /// Coin icon on each button. Init shows it while the skin is not owned and hides it once the
    /// skin is owned.
    /// </summary>
    [SerializeField]
    private GameObject[] mBuyButtonCoin;
    /// <summary>
    /// Price image on each button. It is fully opaque when the skin is affordable, dimmed to
    /// mDisabledColor when it is not, and transparent on the selected owned skin.
    /// </summary>
    [SerializeField]
    private GameObject[] mBuyButtonCoinNumber;
    /// <summary>
    /// Image shown only on the owned skin whose number equals mSkinIndex. Every other case in Init
    /// makes it transparent.
    /// </summary>
    [SerializeField]
    private GameObject[] mBuyButtonPairNumber;
    /// <summary>
    /// Preview snakes, one per skin. Each must carry an Animator and a SkinSnake component, because
    /// Init fetches both without a null check.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeGameObjects;
    /// <summary>
    /// Scroll container. Awake resizes its RectTransform to the whole reference screen.
    /// </summary>
    [SerializeField]
    private GameObject mScrollView;
    /// <summary>
    /// Must carry a Light component. Init sets its culling mask to the camera's own layer only.
    /// </summary>
    [SerializeField]
    private GameObject mLight;
    /// <summary>
    /// Preview camera. The layer of its GameObject is the layer passed to ChangeSkinSnake for owned
    /// and affordable skins, and it anchors both culling masks.
    /// </summary>
    [SerializeField]
    private Camera mCamera;

    /// <summary>
    /// White at about 78% opacity (200/255). Used to dim the button and price images when the
    /// player cannot afford a skin.
    /// </summary>
    private Color mDisabledColor = new Color(1, 1, 1, 200f / 255);
    private Color mDisColor = new Color(200f / 255, 200f / 255, 200f / 255, 128f / 255);
    /// <summary>
    /// Opaque white. Tinting an Image with it shows the sprite unchanged.
    /// </summary>
    private Color mShowColor = new Color(1, 1, 1, 1);
    /// <summary>
    /// White with zero alpha. An Image tinted with it becomes invisible but stays active, so it
    /// keeps its place in the layout.
    /// </summary>
    private Color mHideColor = new Color(1, 1, 1, 0);



	/// <summary>
	/// Runs before Start. It registers the coin listener and fixes the scroll view size before Init
	/// touches any button.
	/// </summary>
	void Awake () {
        // Registers ChangeCoin for the coin-change event, so the label follows coin changes made
        // elsewhere, not just the one refresh in Start.
        DD.DDEvent.AddListener(this, GameEventType.ChangeCoin_修改金币的个数, ChangeCoin);
        // For x = 0, GetPositionAtFullScreen returns minus half the reference width; negating it
        // and doubling gives the full width. Example: a 720-wide reference gives x = -360, so this
        // value is 720.
        float x_0_100 = -GetPositionAtFullScreen(0, 100).x * 2;
        // For y = 100, GetPositionAtFullScreen returns plus half the reference height; doubling
        // gives the full height. Example: a 1280-tall reference gives 640, so this value is 1280.
        float y_0_100 = GetPositionAtFullScreen(0, 100).y * 2;
        // Sets sizeDelta to the full reference width and height. The scroll view spans the whole
        // screen in the same units GetPositionAtFullScreen uses.
        mScrollView.GetComponent<RectTransform>().sizeDelta = new Vector2(x_0_100, y_0_100);
    }
	

    /// <summary>
    /// Puts off the first refresh so it runs through DelayCall rather than inside Start.
    /// </summary>
    void Start()
    {
        // DelayCall with a zero delay queues the callback through that helper, and the two steps
        // inside run in order.
        this.DelayCall(0, () =>
        {
            // Passes null because ChangeCoin ignores its argument. This fills the label before
            // Init changes any button state.
            ChangeCoin(null);
            Init();
        });
    }
	
	void Update () {
		
	}

    /// <summary>
    /// Event handler and direct refresh. It ignores data and always reads the current mCoin from
    /// GamePref, so any payload is harmless.
    /// </summary>
    public void ChangeCoin(object data)
    {
        mCoinCount.text = GamePref.sInstance.mCoin.ToString();
    }
    /// <summary>
    /// Rebuilds every skin slot from GamePref, then sets both culling masks and sends the skin-type
    /// event. Each block writes every property it is responsible for, but the owned branches leave
    /// Button.interactable as it was. Prices here are 0 for skin 1, 100 for skin 2, 500 for skin 3
    /// and 666 for skins 4–14.
    /// </summary>
    public void Init()
    {
        //0
        if(GamePref.sInstance.mIsHaveSkinIndex1)
        {
            // Owned skin: the preview animates and is passed the camera's layer, so it falls under
            // both the camera's and the light's masks.
            mSnakeGameObjects[0].GetComponent<Animator>().enabled = true;
            mSnakeGameObjects[0].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            // An owned skin needs no coin icon, whether or not it is selected.
            mBuyButtonCoin[0].SetActive(false);
            // mSkinIndex counts from 1, so slot 0 is selected when it equals 1.
            if(GamePref.sInstance.mSkinIndex == 1)
            {
                // The selected skin keeps its button active but tints the button and price
                // transparent. Only the pair-number image shows, and the button is still there for
                // raycasts.
                mBuyButtonGameObjects[0].SetActive(true);
                mBuyButtonGameObjects[0].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[0].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[0].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                // An owned but unselected skin has its whole button deactivated, so no button is
                // drawn over its preview.
                mBuyButtonGameObjects[0].SetActive(false);
            }
        }
        else
        {
            // Not owned: the preview stands still, and the button and coin icon are both shown.
            mSnakeGameObjects[0].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[0].SetActive(true);
            mBuyButtonCoin[0].SetActive(true);
            // The price for slot 0 is 0, so any coin count of zero or more takes the affordable
            // branch.
            if(GamePref.sInstance.mCoin >= 0)
            {
                // Affordable: the preview gets the camera's layer like an owned skin, but its
                // Animator stays off.
                mSnakeGameObjects[0].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[0].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[0].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[0].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[0].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                // Unaffordable: the preview is passed 21 instead of the camera's layer. Layer 21
                // is in the camera's mask but not the light's, as set at the end of Init.
                mSnakeGameObjects[0].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                // The button is dimmed and made non-interactable, so clicks have no effect until a
                // later Init runs with enough coins.
                mBuyButtonGameObjects[0].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[0].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[0].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[0].GetComponent<Image>().color = mHideColor;
            }
        }

        //1
        if (GamePref.sInstance.mIsHaveSkinIndex2)
        {
            // Slot 1 follows the same rules as slot 0, with the flag mIsHaveSkinIndex2 and
            // selection value 2. Here the layer is set before the Animator is enabled; both are
            // plain property writes on the same object.
            mSnakeGameObjects[1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[1].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[1].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 2)
            {
                mBuyButtonGameObjects[1].SetActive(true);
                mBuyButtonGameObjects[1].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[1].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[1].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[1].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[1].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[1].SetActive(true);
            mBuyButtonCoin[1].SetActive(true);
            // Slot 1 costs 100. For example, 99 coins takes the dimmed branch and 100 coins takes
            // the affordable one.
            if (GamePref.sInstance.mCoin >= 100)
            {
                mSnakeGameObjects[1].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[1].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[1].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[1].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[1].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[1].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[1].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[1].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[1].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[1].GetComponent<Image>().color = mHideColor;
            }
        }

        //2
        if (GamePref.sInstance.mIsHaveSkinIndex3)
        {
            // Slot 2 uses the flag mIsHaveSkinIndex3 and selection value 3.
            mSnakeGameObjects[2].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[2].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[2].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 3)
            {
                mBuyButtonGameObjects[2].SetActive(true);
                mBuyButtonGameObjects[2].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[2].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[2].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[2].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[2].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[2].SetActive(true);
            mBuyButtonCoin[2].SetActive(true);
            // Slot 2 costs 500 coins.
            if (GamePref.sInstance.mCoin >= 500)
            {
                mSnakeGameObjects[2].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[2].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[2].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[2].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[2].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[2].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[2].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[2].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[2].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[2].GetComponent<Image>().color = mHideColor;
            }
        }

        //3
        if (GamePref.sInstance.mIsHaveSkinIndex4)
        {
            // Slot 3 uses the flag mIsHaveSkinIndex4 and selection value 4.
            mSnakeGameObjects[3].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[3].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[3].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 4)
            {
                mBuyButtonGameObjects[3].SetActive(true);
                mBuyButtonGameObjects[3].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[3].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[3].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[3].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[3].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[3].SetActive(true);
            mBuyButtonCoin[3].SetActive(true);
            // From slot 3 through slot 13, every unowned skin uses the same threshold of 666
            // coins. For example, 665 coins leaves all eleven dimmed, and 666 unlocks all eleven
            // buttons at once.
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[3].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[3].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[3].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[3].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[3].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[3].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[3].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[3].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[3].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[3].GetComponent<Image>().color = mHideColor;
            }
        }

        //4
        if (GamePref.sInstance.mIsHaveSkinIndex5)
        {
            // Slot 4 uses the flag mIsHaveSkinIndex5 and selection value 5. The structure matches
            // slot 3 exactly.
            mSnakeGameObjects[4].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[4].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[4].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 5)
            {
                mBuyButtonGameObjects[4].SetActive(true);
                mBuyButtonGameObjects[4].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[4].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[4].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[4].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[4].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[4].SetActive(true);
            mBuyButtonCoin[4].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[4].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[4].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[4].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[4].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[4].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[4].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[4].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[4].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[4].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[4].GetComponent<Image>().color = mHideColor;
            }
        }

        //5
        if (GamePref.sInstance.mIsHaveSkinIndex6)
        {
            // Slot 5 uses the flag mIsHaveSkinIndex6 and selection value 6.
            mSnakeGameObjects[5].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[5].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[5].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 6)
            {
                mBuyButtonGameObjects[5].SetActive(true);
                mBuyButtonGameObjects[5].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[5].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[5].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[5].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[5].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[5].SetActive(true);
            mBuyButtonCoin[5].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[5].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[5].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[5].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[5].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[5].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[5].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[5].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[5].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[5].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[5].GetComponent<Image>().color = mHideColor;
            }
        }

        //6
        if (GamePref.sInstance.mIsHaveSkinIndex7)
        {
            // Slot 6 uses the flag mIsHaveSkinIndex7 and selection value 7.
            mSnakeGameObjects[6].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[6].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[6].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 7)
            {
                mBuyButtonGameObjects[6].SetActive(true);
                mBuyButtonGameObjects[6].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[6].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[6].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[6].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[6].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[6].SetActive(true);
            mBuyButtonCoin[6].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[6].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[6].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[6].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[6].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[6].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[6].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[6].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[6].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[6].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[6].GetComponent<Image>().color = mHideColor;
            }
        }

        //7
        if (GamePref.sInstance.mIsHaveSkinIndex8)
        {
            // Slot 7 uses the flag mIsHaveSkinIndex8 and selection value 8.
            mSnakeGameObjects[7].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[7].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[7].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 8)
            {
                mBuyButtonGameObjects[7].SetActive(true);
                mBuyButtonGameObjects[7].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[7].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[7].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[7].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[7].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[7].SetActive(true);
            mBuyButtonCoin[7].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[7].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[7].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[7].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[7].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[7].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[7].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[7].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[7].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[7].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[7].GetComponent<Image>().color = mHideColor;
            }
        }

        //8
        if (GamePref.sInstance.mIsHaveSkinIndex9)
        {
            // Slot 8 uses the flag mIsHaveSkinIndex9 and selection value 9.
            mSnakeGameObjects[8].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[8].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[8].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 9)
            {
                mBuyButtonGameObjects[8].SetActive(true);
                mBuyButtonGameObjects[8].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[8].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[8].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[8].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[8].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[8].SetActive(true);
            mBuyButtonCoin[8].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[8].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[8].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[8].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[8].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[8].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[8].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[8].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[8].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[8].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[8].GetComponent<Image>().color = mHideColor;
            }
        }

        //9
        if (GamePref.sInstance.mIsHaveSkinIndex10)
        {
            // Slot 9 uses the flag mIsHaveSkinIndex10 and selection value 10.
            mSnakeGameObjects[9].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[9].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[9].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 10)
            {
                mBuyButtonGameObjects[9].SetActive(true);
                mBuyButtonGameObjects[9].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[9].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[9].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[9].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[9].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[9].SetActive(true);
            mBuyButtonCoin[9].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[9].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[9].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[9].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[9].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[9].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[9].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[9].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[9].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[9].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[9].GetComponent<Image>().color = mHideColor;
            }
        }

        //10
        if (GamePref.sInstance.mIsHaveSkinIndex11)
        {
            // Slot 10 uses the flag mIsHaveSkinIndex11 and selection value 11.
            mSnakeGameObjects[10].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[10].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[10].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 11)
            {
                mBuyButtonGameObjects[10].SetActive(true);
                mBuyButtonGameObjects[10].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[10].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[10].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[10].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[10].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[10].SetActive(true);
            mBuyButtonCoin[10].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[10].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[10].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[10].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[10].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[10].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[10].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[10].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[10].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[10].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[10].GetComponent<Image>().color = mHideColor;
            }
        }

        //11
        if (GamePref.sInstance.mIsHaveSkinIndex12)
        {
            // Slot 11 uses the flag mIsHaveSkinIndex12 and selection value 12.
            mSnakeGameObjects[11].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[11].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[11].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 12)
            {
                mBuyButtonGameObjects[11].SetActive(true);
                mBuyButtonGameObjects[11].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[11].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[11].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[11].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[11].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[11].SetActive(true);
            mBuyButtonCoin[11].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[11].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[11].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[11].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[11].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[11].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[11].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[11].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[11].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[11].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[11].GetComponent<Image>().color = mHideColor;
            }
        }

        //12
        if (GamePref.sInstance.mIsHaveSkinIndex13)
        {
            // Slot 12 uses the flag mIsHaveSkinIndex13 and selection value 13.
            mSnakeGameObjects[12].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[12].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[12].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 13)
            {
                mBuyButtonGameObjects[12].SetActive(true);
                mBuyButtonGameObjects[12].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[12].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[12].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[12].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[12].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[12].SetActive(true);
            mBuyButtonCoin[12].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[12].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[12].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[12].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[12].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[12].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[12].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[12].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[12].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[12].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[12].GetComponent<Image>().color = mHideColor;
            }
        }

        //13
        if (GamePref.sInstance.mIsHaveSkinIndex14)
        {
            // Slot 13 is the last and uses the flag mIsHaveSkinIndex14 and selection value 14. A
            // mSkinIndex outside 1–14 matches no slot, so every owned button is then deactivated.
            mSnakeGameObjects[13].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
            mSnakeGameObjects[13].GetComponent<Animator>().enabled = true;
            mBuyButtonCoin[13].SetActive(false);
            if (GamePref.sInstance.mSkinIndex == 14)
            {
                mBuyButtonGameObjects[13].SetActive(true);
                mBuyButtonGameObjects[13].GetComponent<Image>().color = mHideColor;
                mBuyButtonCoinNumber[13].GetComponent<Image>().color = mHideColor;
                mBuyButtonPairNumber[13].GetComponent<Image>().color = mShowColor;
            }
            else
            {
                mBuyButtonGameObjects[13].SetActive(false);
            }
        }
        else
        {
            mSnakeGameObjects[13].GetComponent<Animator>().enabled = false;
            mBuyButtonGameObjects[13].SetActive(true);
            mBuyButtonCoin[13].SetActive(true);
            if (GamePref.sInstance.mCoin >= 666)
            {
                mSnakeGameObjects[13].GetComponent<SkinSnake>().ChangeSkinSnake(mCamera.gameObject.layer);
                mBuyButtonGameObjects[13].GetComponent<Image>().color = mShowColor;
                mBuyButtonGameObjects[13].GetComponent<Button>().interactable = true;
                mBuyButtonCoinNumber[13].GetComponent<Image>().color = mShowColor;
                mBuyButtonPairNumber[13].GetComponent<Image>().color = mHideColor;
            }
            else
            {
                mSnakeGameObjects[13].GetComponent<SkinSnake>().ChangeSkinSnake(21);
                mBuyButtonGameObjects[13].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonGameObjects[13].GetComponent<Button>().interactable = false;
                mBuyButtonCoinNumber[13].GetComponent<Image>().color = mDisabledColor;
                mBuyButtonPairNumber[13].GetComponent<Image>().color = mHideColor;
            }
        }
        // The camera draws its own layer plus layer 21, so it renders both the lit previews and
        // the unaffordable ones. Example: camera layer 8 gives 256 + 2097152 = 2097408. The sum
        // equals a bitwise OR only while the camera's layer is not 21.
        mCamera.cullingMask = (1 << mCamera.gameObject.layer) + (1 << 21);
        // The light reaches only the camera's layer, so previews passed layer 21 are drawn without
        // this light.
        mLight.GetComponent<Light>().cullingMask = 1 << mCamera.gameObject.layer;
        // Sent after all fourteen slots and both masks are set, so listeners see the finished
        // state. The payload is null.
        DD.DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
    }

    /// <summary>
    /// 获取在满屏参照下的位置 百分值[0,100]
    /// 0表示最左边或最下边；
    /// 50表示水平或垂直居中；
    /// 100表示最右边或最上边
    /// </summary>
    /// <param name="x_0_100">百分值[0,100]  0:最左边；50:水平方向居中; 100:最右边</param>
    /// <param name="y_0_100">百分值[0,100]  0:最下边；50:垂直方向居中; 100:最上边</param>
    public static Vector2 GetPositionAtFullScreen(float x_0_100, float y_0_100)
    {
        // The reference size keeps one axis fixed and scales the other by the real screen's ratio,
        // so positions stay proportional on any resolution.
        float width;
        float height;
        // Which axis stays fixed depends on the value DDPositionCenter.GetScreenAspect1 returns,
        // compared with 1.
        if (DD.DDPositionCenter.GetScreenAspect1() < 1)
        {
            width = 720f;
            // Width fixed at 720, height follows the screen. Example: on a 1080×1920 screen the
            // height is 720 × 1920 / 1080 = 1280.
            height = width * (Screen.height * 1f / Screen.width);
        }
        else
        {
            height = 1280f;
            // Height fixed at 1280, width follows the screen. Example: on a 1920×1080 screen the
            // width is 1280 × 1920 / 1080 ≈ 2275.6.
            width = height * (Screen.width * 1f / Screen.height);
        }
        // Subtracting 50 centres the range, so 0 maps to −50, 50 to 0 and 100 to +50 before
        // scaling by the reference size.
        float x = width * (x_0_100 - 50f);
        float y = height * (y_0_100 - 50f);
        // Dividing by 100 turns the scaled percentage into units. Example: with width 720 and x =
        // 0, the result is 720 × (−50) / 100 = −360, half the width left of centre.
        return new Vector2(x, y) / 100f;
    }

}
