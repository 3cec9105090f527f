/*
 * Snaps a horizontally scrolled group of shop images to the nearest of 14 fixed slots once a drag
 * ends. OnBeginDrag shrinks every navigation button back to normal size. OnEndDrag disables the
 * ScrollRect and calls IsAccuracyPosition. That method picks the slot whose range holds the
 * group's anchored x, moves the group exactly there, enlarges the matching button and passes the
 * slot's 1-based skin index to ShopSceneAI. Update runs a timed check while
 * mIsStartCorrectingPosition is true, snapping only once the group has stopped moving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 商店中心点判定器//
/// </summary>
public class ShopSceneBarBackGroundControoler : MonoBehaviour, IBeginDragHandler,IEndDragHandler {

    /// <summary>
    /// Indexed 0 to 13 by IsAccuracyPosition, so it needs at least 14 entries; entry i belongs to
    /// the slot that reports skin index i + 1.
    /// </summary>
    [SerializeField]
    private GameObject[] mSnakeButton;//获取导航按钮对象

    [SerializeField]
    private GameObject mImageGroup;//获取图片组对象

    private bool mIsAccuracyPosition;

    /// <summary>
    /// Gates the timed settle check in Update; OnBeginDrag clears it so no check runs during a
    /// drag.
    /// </summary>
    private bool mIsStartCorrectingPosition;

    /// <summary>
    /// The group's x from the previous half-second sample, compared against the current x to tell
    /// whether the group has come to rest.
    /// </summary>
    private float mImageGroupX;

    /// <summary>
    /// Seconds gathered toward the next half-second sample.
    /// </summary>
    private float mTimer;

    [SerializeField]
    private GameObject mShopSceneAI;//获取商店场景AI对象

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (mIsStartCorrectingPosition)
        {
            mTimer += Time.deltaTime;
            if (mTimer > 0.5f)
            {
                // Subtracting 0.5 rather than zeroing keeps the extra time, so samples stay about
                // 0.5 s apart even when frame times vary.
                mTimer -= 0.5f;
                float imageX = mImageGroup.GetComponent<RectTransform>().anchoredPosition.x;
                // Example: last sample 500, now 500.4, a difference of 0.4, so the group counts as
                // at rest and is snapped; at 503 the sample is only stored and checked again
                // later.
                if (Mathf.Abs(imageX - mImageGroupX) > 1f)//如果当前位置与上一次位置超过1，则重新赋值
                {
                    mImageGroupX = imageX;
                }
                else//否则进入图片矫正系统
                {
                    IsAccuracyPosition();
                }
            }
        }
	}

    public void OnBeginDrag(PointerEventData eventData)
    {
        mIsStartCorrectingPosition = false;
        // IsAccuracyPosition only enlarges the chosen button and never shrinks the others, so this
        // reset keeps a single button enlarged after the next snap.
        for (int a = 0; a < mSnakeButton.Length; a ++)
        {
            mSnakeButton[a].transform.localScale = new Vector3(1, 1, 1);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Stops the ScrollRect from moving the group while it is placed by hand; every branch of
        // IsAccuracyPosition turns it back on.
        GetComponent<ScrollRect>().enabled = false;
        IsAccuracyPosition();
    }

    /// <summary>
    /// The thresholds fall from 962.5 down to -846.5, and each branch covers the range just below
    /// the one before, so exactly one branch runs for any x.
    /// </summary>
    private void IsAccuracyPosition()
    {
        float imageX = mImageGroup.GetComponent<RectTransform>().anchoredPosition.x;
        // Example: x = 700 falls in (660, 809.375], so the third branch runs, moving the group to
        // 680.625, enlarging button 2 and sending skin index 3.
        if (imageX > 962.5f)//判定是否处于位置，如果是则放大该位置对应导航按钮与图片
        {
            mSnakeButton[0].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            // Writing anchoredPosition both snaps x to the slot centre and sets y to 0.
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(983.125f, 0);
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(1);
            GetComponent<ScrollRect>().enabled = true;
        }
        else if (imageX > 809.375f && imageX <= 962.5f)
        {
            mSnakeButton[1].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(830, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(2);
        }
        else if (imageX > 660 && imageX <= 809.375f)
        {
            mSnakeButton[2].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(680.625f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(3);
        }
        else if (imageX > 509.5f && imageX <= 660)
        {
            mSnakeButton[3].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(530.125f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(4);
        }
        else if (imageX > 360 && imageX <= 509.5f)
        {
            mSnakeButton[4].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(375, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(5);
        }
        else if (imageX > 205 && imageX <= 360)
        {
            mSnakeButton[5].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(227.5f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(6);
        }
        else if (imageX > 56.125f && imageX <= 205)
        {
            mSnakeButton[6].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(73, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(7);
        }
        else if (imageX > -94.5f && imageX <= 56.125f)
        {
            mSnakeButton[7].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-75.75f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(8);
        }
        else if (imageX > -244.75f && imageX <= -94.5f)
        {
            mSnakeButton[8].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-226, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(9);
        }
        else if (imageX > -393.875f && imageX <= -244.75f)
        {
            mSnakeButton[9].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-377, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(10);
        }
        else if (imageX > -548.5f && imageX <= -393.875f)
        {
            mSnakeButton[10].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-526, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(11);
        }
        else if (imageX > -698.875f && imageX <= -548.5f)
        {
            mSnakeButton[11].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-682, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(12);
        }
        else if (imageX > -846.5f && imageX <= -698.875f)
        {
            mSnakeButton[12].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-829.625f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(13);
        }
        else
        {
            // Catches any x at or below -846.5, including positions scrolled past the last slot,
            // and snaps them to the final slot, button 13 and skin index 14.
            mSnakeButton[13].transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
            mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-984.25f, 0);
            GetComponent<ScrollRect>().enabled = true;
            mShopSceneAI.GetComponent<ShopSceneAI>().SetSkinIndex(14);
        }
    }
}
