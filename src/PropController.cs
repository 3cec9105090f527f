using UnityEngine;

/// <summary>
/// Manages four icon slots. Each new prop takes the first free slot, and the slots are freed again
/// by PropImageController.Hide.
/// </summary>
public class PropController : MonoBehaviour 
{
	//是否显示图片 Whether the display picture
	private bool mIsShowPropIcon1 = false;
    /// <summary>
    /// Slot flags 1 to 4 line up with mPropImage[0] to [3], and with the index numbers passed to
    /// SetIsShowPropIcon.
    /// </summary>
    private bool mIsShowPropIcon2 = false;
    private bool mIsShowPropIcon3 = false;
    private bool mIsShowPropIcon4 = false;

	[SerializeField]
	//道具图片 Props picture
	private GameObject[] mPropImage;

	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// 显示道具图片
	/// Show props picture
	/// </summary>
	public void ShowPropImage(string obstacleType, float timer)
	{
		//设置还没有显示
		//Settings also does not show
		if (!mIsShowPropIcon1) 
		{
			//现在已经显示了
			//Are now displayed
            mIsShowPropIcon1 = true;

			//显示
			//Shows
            mPropImage[0].SetActive(true);

            //开始道具功能 
            //To begin the prop function 
            mPropImage[0].GetComponent<PropImageController>().StartPropFunction(obstacleType, timer);
		}
        else if (!mIsShowPropIcon2)
        {
            //现在已经显示了
            //Are now displayed
            mIsShowPropIcon2 = true;

            //显示
            //Shows
            mPropImage[1].SetActive(true);

            //开始道具功能
            //To begin the prop function 
            mPropImage[1].GetComponent<PropImageController>().StartPropFunction(obstacleType, timer);
        }
        else if (!mIsShowPropIcon3)
        {
            //现在已经显示了
            //Are now displayed
            mIsShowPropIcon3 = true;

            //显示
            //Shows
            mPropImage[2].SetActive(true);

            //开始道具功能
            //To begin the prop function 
            mPropImage[2].GetComponent<PropImageController>().StartPropFunction(obstacleType, timer);
        }
        else if (!mIsShowPropIcon4)
        {
            //现在已经显示了
            //Are now displayed
            mIsShowPropIcon4 = true;

            //显示
            //Shows
            mPropImage[3].SetActive(true);

            //开始道具功能
            //To begin the prop function 
            mPropImage[3].GetComponent<PropImageController>().StartPropFunction(obstacleType, timer);
        }
	}

	/// <summary>
	/// 隐藏道具图片
	/// Hide props picture
	/// </summary>
	public void HidePropImage()
	{
		//隐藏
		//Hidden state
		for (int i=0;i< mPropImage.Length;i++)
		{
			// The objects are switched off directly, so no timer's Hide runs here. That is why the
			// flags are cleared by hand below.
			mPropImage[i].SetActive(false);
		}

		//设置还没有显示
		//Settings also does not show
        mIsShowPropIcon1 = false;
        mIsShowPropIcon2 = false;
        mIsShowPropIcon3 = false;
        mIsShowPropIcon4 = false;
	}

    /// <summary>
    /// Sets the is show prop icon.
    /// </summary>
    /// <param name="index">Index.</param>
    public void SetIsShowPropIcon(int index)
    {
        //设置还没有显示
        //Settings also does not show
        switch (index)
        {
            // The index is 1-based: case 1 frees the slot of mPropImage[0]. Any value outside 1 to
            // 4 is ignored.
            case 1:
                mIsShowPropIcon1 = false;
                break;
            case 2:
                mIsShowPropIcon2 = false;
                break;
            case 3:
                mIsShowPropIcon3 = false;
                break;
            case 4:
                mIsShowPropIcon4 = false;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Gets the is show prop icon1.
    /// </summary>
    /// <returns><c>true</c>, if is show prop icon1 was gotten, <c>false</c> otherwise.</returns>
    public bool GetIsShowPropIcon1()
    {
        return mIsShowPropIcon1;
    }

    /// <summary>
    /// Gets the is show prop icon2.
    /// </summary>
    /// <returns><c>true</c>, if is show prop icon2 was gotten, <c>false</c> otherwise.</returns>
    public bool GetIsShowPropIcon2()
    {
        return mIsShowPropIcon2;
    }

    /// <summary>
    /// Gets the is show prop icon3.
    /// </summary>
    /// <returns><c>true</c>, if is show prop icon3 was gotten, <c>false</c> otherwise.</returns>
    public bool GetIsShowPropIcon3()
    {
        return mIsShowPropIcon3;
    }

    /// <summary>
    /// Gets the is show prop icon4.
    /// </summary>
    /// <returns><c>true</c>, if is show prop icon4 was gotten, <c>false</c> otherwise.</returns>
    public bool GetIsShowPropIcon4()
    {
        return mIsShowPropIcon4;
    }

    /// <summary>
    /// 得到道具图片
    /// </summary>
    /// <returns>The prop image.</returns>
    public GameObject[] GetPropImage()
    {
        return mPropImage;
    }
}
