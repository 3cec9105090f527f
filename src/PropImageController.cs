using UnityEngine;

/// <summary>
/// One timed prop icon. It shows the icon and name sprites for a prop type and drains its countdown
/// bar until Hide frees its slot.
/// </summary>
public class PropImageController : MonoBehaviour 
{
    //道具的名称
    private string mPropType = ObstacleType.None_没有;

	//是否开始计时 Whether to start the timing
	private bool mIsStartTime = false;
	//当前计时了多少时间 Current timing how much time
	private float mTimer = 0;
	//当前做大计时可以计时多少秒 Current is greater than the maximum time the timer time in seconds
	private float mMaxTimer = 0;

	/// <summary>
	/// Sprite arrays are read by the fixed indexes listed in StartPropFunction, so changing their
	/// order changes which sprite each prop shows.
	/// </summary>
	[SerializeField]
	//背景图 background image 
	private Sprite[] mBackGroundSprites;
	[SerializeField]
	//计时条的父物体 Timing bar of the parent object
	private GameObject mPropBar;
	[SerializeField]
	//计时条父物体的图片 Timing bar parent image object
	private Sprite[] mPropBarSprites;
	[SerializeField]
	//道具的icon 道具图片Props of the icon 
	private GameObject mPropIcon;
	[SerializeField]
	//道具图片
	//Props image
	private Sprite[] mPropIconSprites;
	[SerializeField]
	//道具的名称
	//Prop name
	private GameObject mPropName;
	[SerializeField]
	//道具的名称  图片
	//Prop picture
	private Sprite[] mPropNameSprites;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		//判断是否开始计时
		//Whether to start the clock
		if (mIsStartTime) 
		{
			//统计计时
			//Statistical timer
			mTimer += Time.deltaTime;

			//判断是否计时结束
			//To determine whether the end of timer
			if (mTimer > mMaxTimer) 
			{
                //隐藏
                //Hide
                Hide();
            } 
			else
			{
				//显示计时条
				//Show Timing bar
				mPropBar.GetComponent<UnityEngine.UI.Image>().fillAmount = (mMaxTimer - mTimer) / (mMaxTimer * 1f);
			}
		}
	}

	/// <summary>
	/// 启动道具功能
	/// Start the prop function
	/// </summary>
	/// <param name="propType">道具的类型 Type of prop</param>
	/// <param name="aTimer">能够计时的时间 Can timing time</param>
	public void StartPropFunction(string propType, float aTimer)
	{
		//设计道具显示的样式
		//Design props display style
		switch (propType) 
		{
            //弱化道具
            //Weakened props
            case "WeakeningProp":
                // Each case passes the background and bar index, the icon index and position, then
                // the Chinese and English name indexes with their positions. Name indexes come in
                // pairs, 2n for Chinese and 2n+1 for English, for icon n.
                mPropType = "WeakeningProp";
                InitPropImage
                (
                    0, 
                    0, 
                    0, new Vector3(3.1f, 11.6f, 0), 
                    0, new Vector3(0, -19.4f, 0), 
                    1, new Vector3(0, -19.4f, 0)
                );
                break;
            //加强道具，提高射速
            //Strengthen props, improve emission rate
            case "StrengthenFiringRate":
                mPropType = "StrengthenFiringRate";
                InitPropImage
                (
                    0, 
                    0, 
                    1, new Vector3(3.1f, 14.2f, 0), 
                    2, new Vector3(0, -19.4f, 0), 
                    3, new Vector3(0f, - 25f, 0)
                );
                break;
            //道具，火力
            //Firepower
            case "StrengthenFire":
                mPropType = "StrengthenFire";
                InitPropImage
                (
                    0, 
                    0, 
                    2, new Vector3(3.1f, 14.2f, 0), 
                    4, new Vector3(0, -20, 0), 
                    5, new Vector3(0, -25.3f , 0)
                );
                break;
            //呼叫支援道具
            //Support props
            case "CallSupportProp":
                mPropType = "CallSupportProp";
                InitPropImage
                (
                    0, 
                    0, 
                    3, new Vector3(1.9f, 15, 0), 
                    6, new Vector3(0, -20, 0), 
                    7, new Vector3(0, -20.0f, 0)
                );
                break;
            //点石成金道具
            //Midas props
            case "TurnToGoldProp":
                mPropType = "TurnToGoldProp";
                InitPropImage
                (
                    0, 
                    0, 
                    4, new Vector3(0, 0, 0), 
                    8, new Vector3(0, -20.6f, 0), 
                    9, new Vector3(0, -17.7f, 0)
                );
                break;
            //加速移动
            //Acceleration move
            case "AccelerateProp":
                mPropType = "AccelerateProp";
                InitPropImage
                (
                    1, 
                    1, 
                    5, new Vector3(1.9f, 15, 0), 
                    10, new Vector3(0, -19.5f, 0), 
                    11, new Vector3(0, -22.4f, 0)
                );
                break;
            //活化病毒的道具
            //Active virus of props
            case "ActivationProp":
                mPropType = "ActivationProp";
                InitPropImage
                (
                    1, 
                    1, 
                    6, new Vector3(1.9f, 13.3f, 0), 
                    12, new Vector3(0, -20.1f, 0), 
                    13, new Vector3(0, -17.5f, 0)
                );
                break;
            //巨化病毒的道具
            //The virus of props
            case "JuhuaProp":
                mPropType = "JuhuaProp";
                InitPropImage
                (
                    1, 
                    1, 
                    7, new Vector3(1.9f, 15.6f, 0), 
                    14, new Vector3(2.6f, -19.8f, 0), 
                    15, new Vector3(-1.2f, -21.8f, 0)
                );
                break;
            //吸铁石道具
            //Magnet props
            case "Magnet":
                mPropType = "Magnet";
                InitPropImage
                (
                    0, 
                    0, 
                    8, new Vector3(-4.2f, 17.1f, 0), 
                    16, new Vector3(-1.2f, -25.6f , 0), 
                    17, new Vector3(-0.3f, -25.6f, 0)
                );
                break;
            //静止道具
            //Still props
            case "StaticProp":
                mPropType = "StaticProp";
                InitPropImage
                (
                0, 
                0, 
                9, new Vector3(-0.1f , 15.6f, 0), 
                18, new Vector3(-1.2f, -27.9f, 0), 
                19, new Vector3(-1.2f, -27.9f, 0)
                );
                break;
            //下压
            //Pushdown
            case "PushDownProp":
                mPropType = "PushDownProp";
                InitPropImage
                (
                0, 
                0, 
                10, new Vector3(-1.9f, 13, 0), 
                20, new Vector3(0.3f, -30.4f, 0), 
                21, new Vector3(0.3f, -23.6f, 0)
                );
                break;
            // For an unknown type the look and mPropType are left unchanged, yet the timer below
            // still starts.
            default:
                break;
		}

		//开始计时
		//Start timing
		mIsStartTime = true;
		//设置能够计时的最大时间
		//Set by the maximum time of timing
		mMaxTimer = aTimer;
	}

	/// <summary>
	/// The order of calls matters: SetNativeSize must follow each sprite assignment, because it
	/// sizes the image to the sprite that is already set.
	/// </summary>
	void InitPropImage(int backGroundIndex, int propBarIndex, int propIconIndex, Vector3 propIconPos, int propNameCIndex, 
		Vector3 propNameCPos, int propNameEIndex, Vector3 propNameEPos)
	{
		//设置背景图
		//Set the background image
		GetComponent<UnityEngine.UI.Image>().sprite = mBackGroundSprites[backGroundIndex];
		//设置原生大小
		//Set native size
		GetComponent<UnityEngine.UI.Image>().SetNativeSize();
		//设置计时条
		//Set up the clock
		mPropBar.GetComponent<UnityEngine.UI.Image>().sprite = mPropBarSprites[propBarIndex];
		//设置原生大小
		//Set native size
		mPropBar.GetComponent<UnityEngine.UI.Image>().SetNativeSize();
		//设置时间
		//Set time
		mPropBar.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
		//计时器归0
		//Timer 0
		mTimer = 0;

		//设置图片
		//Set picture
		mPropIcon.GetComponent<UnityEngine.UI.Image>().sprite = mPropIconSprites[propIconIndex];
		//设置原生大小
		//Set native size
		mPropIcon.GetComponent<UnityEngine.UI.Image>().SetNativeSize();
		//设置位置
		//Set position
		mPropIcon.transform.localPosition = propIconPos;

		//判断当前是中文模式还是英文模式
		//Determine current model in Chinese mode or English
		if (GamePref.sInstance.mIsShowChinese) 
		{
			//设置名称的中文图片
			//Set the name of the Chinese picture
			mPropName.GetComponent<UnityEngine.UI.Image>().sprite = mPropNameSprites[propNameCIndex];
			//设置中文原生大小
			//Set to Chinese native size
			mPropName.GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			//设置中文名称的位置
			//Set the position of Chinese name
			mPropName.transform.localPosition = propNameCPos;
		} 
		else 
		{
			//设置名称的英文图片
			//Set the name of the English picture
			mPropName.GetComponent<UnityEngine.UI.Image>().sprite = mPropNameSprites[propNameEIndex];
			//设置英文原生大小
			//Set to English native size
			mPropName.GetComponent<UnityEngine.UI.Image>().SetNativeSize();
			//设置英文名称的位置
			//Set the position of English name
			mPropName.transform.localPosition = propNameEPos;
		}
	}

	/// <summary>
	/// 隐藏道具
	/// Hide the prop
	/// </summary>
	public void Hide()
	{
		//设置计时条为0
		//Set as the time bar 0
		mPropBar.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
		//停止计时
		//Stop timing
		mIsStartTime = false;

        //判断是第几次显示 Judging is the number of shows
        if (this.gameObject.name == "PropImage0")
        {
            //设置当图片
            //Set up when the image 
            this.transform.parent.GetComponent<PropController>().SetIsShowPropIcon(1);
        }
        else if (this.gameObject.name == "PropImage1")
        {
            //设置当图片
            //Set up when the image 
            this.transform.parent.GetComponent<PropController>().SetIsShowPropIcon(2);
        }
        else if (this.gameObject.name == "PropImage2")
        {
            //设置当图片
            //Set up when the image 
            this.transform.parent.GetComponent<PropController>().SetIsShowPropIcon(3);
        }
        else
        {
            //设置当图片
            //Set up when the image 
            this.transform.parent.GetComponent<PropController>().SetIsShowPropIcon(4);
        }

		//隐藏
		//Hidden state
		this.gameObject.SetActive(false);
		//计数器归零
		//Counter reset
		mTimer = 0;

        //将道具的名称设置为未初始化
        //Not initialized properties setting name
        mPropType = ObstacleType.None_没有;
	}

	/// <summary>
	/// 得到当前的道具名称
	/// Get the name of the current props
	/// </summary>
	/// <returns>The prop type.</returns>
	public string GetPropType()
	{
		//返回当前的道具名称
		//Return to the current props of the name
		return mPropType;
	}
}
