/*
 * 游戏处理对象
 */

using UnityEngine;
using DD;
using DG.Tweening;

public class GameAI : MonoBehaviour
{

	/// <summary>
	/// Its Image sprite is chosen in Init by GamePref.mBackGroundIndex, which must be a valid index
	/// into mGameSceneBackGroundSprites.
	/// </summary>
	[SerializeField]
	private GameObject mGameSceneBackGround;
	[SerializeField]
	private Sprite[] mGameSceneBackGroundSprites;
	/// <summary>
	/// Three labels, for the previous, current and next level at indices 0, 1 and 2, filled in by
	/// Init.
	/// </summary>
	[SerializeField]
	private UnityEngine.UI.Text[] mLevelNumber;
	/// <summary>
	/// Progress bar Image: its fillAmount is the fraction of obstacles destroyed, and its parent
	/// Image fades in during Init.
	/// </summary>
	[SerializeField]
	private GameObject mSliderGameObjects;
	[SerializeField]
	private GameObject mGameSceneCurrentCoinNumber;
	[SerializeField]
	private UnityEngine.UI.Text mGameProgress;
	/// <summary>
	/// Index 0 is used when Chinese is shown and index 1 otherwise.
	/// </summary>
	[SerializeField]
	private Sprite[] mGameProgressIconSprites;
	[SerializeField]
	private GameObject mPropParent;
	[SerializeField]
	private GameObject[] mGameTypePrefab;
	/// <summary>
	/// CheckIsSuccseeed hides mRocket[i] and mRocketWall[i] in pairs, looping over mRocket.Length,
	/// so this array needs at least as many entries as mRocket.
	/// </summary>
	[SerializeField]
	private GameObject[] mRocketWall;
	[SerializeField]
	private GameObject[] mRocket;
	/// <summary>
	/// Gates the random voice clips in Update; it starts false and is turned on only through
	/// SetIsPlayAudio.
	/// </summary>
	private bool mIsPlayAudio;

	/// <summary>
	/// Seconds to wait before the next random clip: 2 for the first one, then re-rolled between 1
	/// and 10 after each clip.
	/// </summary>
	private float mIsPlayAudioTime = 2;
	private float mTimer;

	private GameObject mSnakeCamera;

	[SerializeField]
	private GameObject mGameSceneGood;
	/// <summary>
	/// Two sprites per reward: index 2k is the non-Chinese one and 2k+1 the Chinese one for the
	/// k-th reward shown.
	/// </summary>
	[SerializeField]
	private Sprite[] mGameSceneGoodSprites;

	[SerializeField]
	private GameObject mDoubleHitImage;
	/// <summary>
	/// Index 0 is the non-Chinese sprite and index 1 the Chinese one.
	/// </summary>
	[SerializeField]
	private Sprite[] mDoubleHitImageSprites;

	/// <summary>
	/// Counts the reward tips shown this round; it is reset in Start and picks the sprite pair in
	/// ShowReWardTipAnimation.
	/// </summary>
	private int mRewardIndex;

	/// <summary>
	/// Debug text slots: 0 and 1 are set by SetTestShow, 2 to 5 by ChangeLevel, and 6 by Init.
	/// </summary>
	[SerializeField]
	private GameObject[] mTestGameObjects;

	[SerializeField]
	private GameObject mGameHide;

	[SerializeField]
	private GameObject mGameSceneSettingBuuton;

	void Awake ()
	{
		// Registered in Awake, so the coin label follows coin-change events even when they are
		// sent before Start.
		DDEvent.AddListener (this, GameEventType.ChangeCoin_修改金币的个数, ChangeCoin);
	}

	// Use this for initialization
	void Start ()
	{

		// Lowers the global music to 0.7 volume, only when audio is enabled and a global music
		// source exists.
		if (GamePref.sInstance.mIsPlayAudio && DDPool.sGlobalMusic != null) {
			DDPool.sGlobalMusic.volume = 0.7f;
		}

		// Resets the shared per-round state in GamePref; the previous game state is saved as
		// history before switching to PlayGame.
		GamePref.sInstance.mIsObstacleMove = false;
		GamePref.sInstance.mIsStartPlay = false;
		GamePref.sInstance.mIsFristPlay = true;
		GamePref.sInstance.mInvincibleState = false;
		GamePref.sInstance.mFunnelBulletParentList.Clear ();
		GamePref.sInstance.mFunnelBulletParentIndex = 0;
		GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
		GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
		GamePref.sInstance.mIsRotate = false;
		// The snake starts every round with two body parts.
		GamePref.sInstance.mSnakeBodyCount = 2;
		GamePref.sInstance.mCanCreateSnakeFoodCount = 0;
		GamePref.sInstance.mCreateSnakeGameObjects.Clear ();
		GamePref.sInstance.mCandyNumber = 0;
		GamePref.sInstance.mSubCandyNumber = 1;

		// The total starts at 1 rather than 0, so the progress ratio in Init is 0 / 1 = 0% and
		// does not divide by zero.
		GamePref.sInstance.mObstacleNumber = 0;
		GamePref.sInstance.mSubObstacleNumber = 1;

		GamePref.sInstance.mIsHaveMagnetic = false;
		GamePref.sInstance.mIsStrengthenFire = false;
		GamePref.sInstance.mIsTurnToGoldProp = false;
		GamePref.sInstance.mBombAddCandyCount = 0;
		GamePref.sInstance.mDelayName.Clear ();

		mRewardIndex = 0;

		// Language-specific sprites are set before Init builds the rest of the scene.
		ChangeChinese ();

		Init ();
	}

	#region 初始化方法 + void Init ()

	// Update is called once per frame
	void Update ()
	{
		// Pressing F7 raises the opened level by one and reloads GameScene.
		if (Input.GetKeyDown (KeyCode.F7)) {
			GamePref.sInstance.MaxOpenedLevel++;
			DDLoadLevel.LoadRoot ("GameScene");
		}

		if (mIsPlayAudio) {
			mTimer += Time.deltaTime;

			if (mTimer > mIsPlayAudioTime) {
				// The integer Random.Range excludes its upper bound, so it returns 1 to 8, and
				// each of the eight cases plays its own clip, clears the timer and draws a new
				// wait between 1 and 10 seconds.
				switch (Random.Range (1, 9)) {
				case 1:
					GamePool.SpawnPlayAudio_可爱的声音1 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 2:
					GamePool.SpawnPlayAudio_可爱的声音2 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 3:
					GamePool.SpawnPlayAudio_可爱的声音3 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 4:
					GamePool.SpawnPlayAudio_可爱的声音4 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 5:
					GamePool.SpawnPlayAudio_可爱的声音5 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 6:
					GamePool.SpawnPlayAudio_可爱的声音6 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 7:
					GamePool.SpawnPlayAudio_可爱的声音7 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				case 8:
					GamePool.SpawnPlayAudio_可爱的声音8 (this);
					mTimer = 0;
					mIsPlayAudioTime = Random.Range (1f, 10f);
					break;
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// 初始化.
	/// </summary>
	void Init ()
	{
		// Fades the progress bar's parent Image to opaque white over 0.5 seconds.
		mSliderGameObjects.transform.parent.GetComponent<UnityEngine.UI.Image> ().DOColor (new Color (1, 1, 1, 1), 0.5f);

		//游戏界面的背景
		mGameSceneBackGround.GetComponent<UnityEngine.UI.Image> ().sprite = mGameSceneBackGroundSprites [GamePref.sInstance.mBackGroundIndex];

		//游戏页面所有栏.
		float lConstant = -GetPositionAtFullScreen (0, 100).x;
		mLevelNumber [1].text = GamePref.sInstance.MaxOpenedLevel.ToString ();
		// A level badge is opaque for level 2 and for every multiple of 5, and transparent
		// otherwise; for example, level 10 gives 10 % 5 == 0 and is opaque, while level 7 is
		// transparent.
		if (GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel % 5 == 0) {
			mLevelNumber [1].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 1);
		} else {
			mLevelNumber [1].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
		}


		// On level 1 there is no previous level (1 - 1 > 0 is false), so the left box is hidden.
		if (GamePref.sInstance.MaxOpenedLevel - 1 > 0) {
			mLevelNumber [0].text = (GamePref.sInstance.MaxOpenedLevel - 1).ToString ();
			if (GamePref.sInstance.MaxOpenedLevel - 1 == 2 || (GamePref.sInstance.MaxOpenedLevel - 1) % 5 == 0) {
				mLevelNumber [0].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 1);
			} else {
				mLevelNumber [0].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			}
		} else {
			mLevelNumber [0].transform.parent.parent.gameObject.SetActive (false);
		}
			
		// On the last level, the next-level box is hidden; with MaxLevel 50 and level 50, 51 > 50
		// hides it.
		if (GamePref.sInstance.MaxOpenedLevel + 1 > GamePref.sInstance.MaxLevel) {
			mLevelNumber [2].transform.parent.parent.gameObject.SetActive (false);
		} else {
			mLevelNumber [2].text = (GamePref.sInstance.MaxOpenedLevel + 1).ToString ();
			if (GamePref.sInstance.MaxOpenedLevel + 1 == 2 || (GamePref.sInstance.MaxOpenedLevel + 1) % 5 == 0) {
				mLevelNumber [2].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 1);
			} else {
				mLevelNumber [2].transform.parent.parent.GetComponent<UnityEngine.UI.Image> ().color = new Color (1, 1, 1, 0);
			}
		}

		//Money
		mGameSceneCurrentCoinNumber.GetComponent<UnityEngine.UI.Text> ().text = UpgradeSystem.BigValueShowRule (GamePref.sInstance.mCurrentCoinNumber);

		// Casting to int truncates the percentage: 7 of 9 destroyed gives 77.7, shown as "77%".
		mGameProgress.text = (int)(GamePref.sInstance.mObstacleNumber * 1f / (GamePref.sInstance.mSubObstacleNumber * 1f) * 100f) + "%";
		//游戏种类的预制件的生成
		CreateGameType ();

		mTestGameObjects [6].GetComponent<UnityEngine.UI.Text> ().text = "难度系数:" + GamePref.sInstance.mDegreeOfDifficulty;
	}
	#endregion

	#region 关卡和进度变化 + void ChangeLevel ()
	public void ChangeLevel ()
	{
		// The destroyed count is rebuilt as the total minus the obstacles still in
		// mObstacleParent; for example, 20 total and 15 remaining give 5.
		if (GamePref.sInstance.mObstacleNumber != GamePref.sInstance.mSubObstacleNumber - GamePref.sInstance.mObstacleParent.Count) {
			GamePref.sInstance.mObstacleNumber = GamePref.sInstance.mSubObstacleNumber - GamePref.sInstance.mObstacleParent.Count;
		}

		float lI = mSliderGameObjects.GetComponent<UnityEngine.UI.Image> ().fillAmount;
		// The bar is only updated when the new ratio is at least the current fill, so it never
		// moves backward; 5 of 20 gives a fill of 0.25 and "25%", and a ratio of 1 or more is
		// clamped to a full bar and "100%".
		if (GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1f) >= lI) {

		if (GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1f) < 1) {
			mSliderGameObjects.GetComponent<UnityEngine.UI.Image> ().fillAmount = GamePref.sInstance.mObstacleNumber / (GamePref.sInstance.mSubObstacleNumber * 1f);
			mGameProgress.text = (int)(GamePref.sInstance.mObstacleNumber * 1f / (GamePref.sInstance.mSubObstacleNumber * 1f) * 100f) + "%";
		} else {
			mSliderGameObjects.GetComponent<UnityEngine.UI.Image> ().fillAmount = 1;
			mGameProgress.text = 100 + "%";
		}
		}


		mTestGameObjects [4].GetComponent<UnityEngine.UI.Text> ().text = "剩余的障碍个数" + GamePref.sInstance.mObstacleParent.Count;
		mTestGameObjects [3].GetComponent<UnityEngine.UI.Text> ().text = "显示的障碍个数" + GamePref.sInstance.mShowObstacleParent.Count;
		mTestGameObjects [2].GetComponent<UnityEngine.UI.Text> ().text = "隐藏的障碍个数" + GamePref.sInstance.mHideObstacleParent.Count;
		mTestGameObjects [5].GetComponent<UnityEngine.UI.Text> ().text = "消灭的障碍个数" + GamePref.sInstance.mObstacleNumber;
	}
	#endregion

	#region 以100 ,100 到-100,-100的坐标对屏幕进行修改 + static Vector2 GetPositionAtFullScreen (float x_0_100, float y_0_100)
	/// <summary>
	/// Maps percentage coordinates, with (50, 50) at the centre, to units around the screen centre.
	/// When DDPositionCenter.GetScreenAspect1 reports below 1, the width is fixed at 720 and the
	/// height follows the screen ratio; otherwise the height is fixed at 1280 and the width follows
	/// the ratio. For example, a 720x1280 screen in the first branch gives a base of 720 by 1280,
	/// and (0, 100) maps to (-360, 640).
	/// </summary>
	public static Vector2 GetPositionAtFullScreen (float x_0_100, float y_0_100)
	{
		float lBaseWidth, lBaseHeight;
		float lDesignScreenWidth = 1280f;
		float lDesignScreenHeight = 720;

		//处理做iOS max 适配

		float lScreenAcpect = DDPositionCenter.GetScreenAspect1 ();
		if (lScreenAcpect < 1) {
			lBaseWidth = lDesignScreenHeight;
			lBaseHeight = lBaseWidth * (Screen.height * 1f / Screen.width);
		} else {
			lBaseHeight = lDesignScreenWidth;
			lBaseWidth = lBaseHeight * (Screen.width * 1f / Screen.height);
		}

		//向左向右适配.
		float lX = lBaseWidth * (x_0_100 - 50);
		float lY = lBaseHeight * (y_0_100 - 50);

		return new Vector2 (lX, lY) / 100;
	}
	#endregion

	public void GameOverMagnetShow ()
	{
		// Cancels each delayed call whose name is recorded in mDelayName, then pauses the DOTween
		// tweens whose id is 500.
		if (GamePref.sInstance.mDelayName != null && GamePref.sInstance.mDelayName.Count > 0) {
			for (int i = 0; i < GamePref.sInstance.mDelayName.Count; i++) {
				this.DelayKill (GamePref.sInstance.mDelayName [i]);
			}
		}
		DOTween.Pause (500);
	}

	//游戏种类的预制件的生成
	private void CreateGameType ()
	{
		// The prefab index is fixed at 2, so mGameTypePrefab needs at least three entries and the
		// clone is named "GameType3". It is placed under GameSceneParent, and its local position
		// and scale are reset after parenting.
		int lRandom = 2;

		GameObject lGameTypePrefab = GameObject.Instantiate (mGameTypePrefab [lRandom]);
		lGameTypePrefab.transform.parent = GameObject.Find ("GameSceneCanvas/GameSceneParent").transform;
		lGameTypePrefab.transform.localPosition = new Vector3 (0, 0, 0);
		lGameTypePrefab.transform.localScale = new Vector3 (1, 1, 1);
		lGameTypePrefab.name = "GameType" + (lRandom + 1);
	}

	//显示胜利的页面
	public void ShowSuccsee ()
	{
		// Picks the outcome of a win in order: plot 4 is shown once unless the current level is
		// the second to last, plot 6 is shown once on the second-to-last level, and from level 5
		// on there is a 30-in-100 chance (values 0 to 29 from Random.Range(0, 100)) of plot index
		// 6. Otherwise, the victory sound plays and SuccessScene follows after 2 seconds.
		if (GamePref.sInstance.mIsShowPlotScene4 == false && GamePref.sInstance.MaxOpenedLevel != GamePref.sInstance.MaxLevel - 1) {
			GamePref.sInstance.mIsShowPlotScene4 = true;
			GamePref.sInstance.mPoltIndex = 3;
			DDLoadLevel.PushScene ("PlotScene");
		} else if (GamePref.sInstance.mIsShowPlotScene6 == false && GamePref.sInstance.MaxOpenedLevel == GamePref.sInstance.MaxLevel - 1) {
			GamePref.sInstance.mIsShowPlotScene6 = true;
			GamePref.sInstance.mPoltIndex = 7;
			DDLoadLevel.PushScene ("PlotScene");
		}
		else if (GamePref.sInstance.MaxOpenedLevel >= 5) {
			int aRandom = Random.Range (0, 100);
			if (aRandom < 30) {
				GamePref.sInstance.mPoltIndex = 6;
				DDLoadLevel.PushScene ("PlotScene");
			} else {
				GamePool.SpawnPlayAudio_胜利的声音 (this);
				// SuccessScene is pushed only if the state is still SuccseeedAnimation after the
				// 2-second delay; if the state has changed by then, nothing happens.
				this.DelayCall (2f, delegate() {
					if (GamePref.sInstance.mGameState == GamePref.GameState.SuccseeedAnimation) {
						GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
						GamePref.sInstance.mGameState = GamePref.GameState.GameSuccseeed;
						DDLoadLevel.PushScene ("SuccessScene");
					}
				});
			}
		}else {
			GamePool.SpawnPlayAudio_胜利的声音 (this);
			this.DelayCall (2f, delegate() {
				if (GamePref.sInstance.mGameState == GamePref.GameState.SuccseeedAnimation) {
					GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
					GamePref.sInstance.mGameState = GamePref.GameState.GameSuccseeed;
					DDLoadLevel.PushScene ("SuccessScene");
				}
			});
		}
	}

	public GameObject[] GetRocketWall ()
	{
		return mRocketWall;
	}

	public GameObject[] GetRocket ()
	{
		return mRocket;
	}

	public void SetIsPlayAudio (bool aIsPlayAudio)
	{
		mIsPlayAudio = aIsPlayAudio;
	}

	public void SetSnakeCamera (GameObject aSnakeCamera)
	{
		mSnakeCamera = aSnakeCamera;
	}

	public GameObject GetSnakeCamera ()
	{
		return mSnakeCamera;
	}

	/// <summary>
	/// Chooses the Chinese or the other progress icon and double-hit sprite, resizes each Image to
	/// its sprite and moves the percentage text to an offset that matches the chosen icon.
	/// </summary>
	private void ChangeChinese ()
	{
		if (GamePref.sInstance.mIsShowChinese) {
			mGameProgress.transform.parent.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = mGameProgressIconSprites [0];
			mGameProgress.transform.parent.gameObject.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			mGameProgress.transform.localPosition = new Vector3 (44.1f, 1.5f, 0);
			mDoubleHitImage.GetComponent<UnityEngine.UI.Image> ().sprite = mDoubleHitImageSprites [1];
			mDoubleHitImage.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		} else {
			mGameProgress.transform.parent.gameObject.GetComponent<UnityEngine.UI.Image> ().sprite = mGameProgressIconSprites [1];
			mGameProgress.transform.parent.gameObject.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			mGameProgress.transform.localPosition = new Vector3 (71.9f, 1.5f, 0);
			mDoubleHitImage.GetComponent<UnityEngine.UI.Image> ().sprite = mDoubleHitImageSprites [0];
			mDoubleHitImage.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		}
	}

	public void ShowReWardTipAnimation ()
	{
		GamePool.SpawnPlayAudio_奖励的声音 (this);
		if (GamePref.sInstance.mIsShowChinese) {
			// For example, the third reward (mRewardIndex 2) uses sprite 5 when Chinese is shown
			// and sprite 4 otherwise; the tip hides itself after 1.5 seconds.
			mGameSceneGood.GetComponent<UnityEngine.UI.Image> ().sprite = mGameSceneGoodSprites [mRewardIndex * 2 + 1];
			mGameSceneGood.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			mGameSceneGood.SetActive (true);
			this.DelayCall (1.5f, delegate() {
				mGameSceneGood.SetActive (false);
			});
		} else {
			mGameSceneGood.GetComponent<UnityEngine.UI.Image> ().sprite = mGameSceneGoodSprites [mRewardIndex * 2];
			mGameSceneGood.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
			mGameSceneGood.SetActive (true);
			this.DelayCall (1.5f, delegate() {
				mGameSceneGood.SetActive (false);
			});
		}

		mRewardIndex++;
	}

	public void CreateDoubleHitImage ()
	{
		// Each call creates its own copy under the root "GameSceneCanvas (1)" at (224, 200). Over
		// one second the copy fades to transparent and rises to y 270, then destroys itself, so
		// several copies can be on screen at once.
		GameObject lGameObject = Instantiate (mDoubleHitImage);
		lGameObject.transform.parent = GameObject.Find ("/GameSceneCanvas (1)").transform;
		lGameObject.transform.localPosition = new Vector3 (224f, 200, 0);
		lGameObject.transform.localScale = new Vector3 (1, 1, 1);
		if (GamePref.sInstance.mIsShowChinese) {
			lGameObject.GetComponent<UnityEngine.UI.Image> ().sprite = mDoubleHitImageSprites [1];
			lGameObject.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		}else {
			lGameObject.GetComponent<UnityEngine.UI.Image> ().sprite = mDoubleHitImageSprites [0];
			lGameObject.GetComponent<UnityEngine.UI.Image> ().SetNativeSize ();
		}
		lGameObject.GetComponent<UnityEngine.UI.Image> ().DOColor (new Color (1, 1, 1, 0), 1f);
		lGameObject.transform.DOLocalMoveY (270f, 1f).OnComplete (delegate() {
			Destroy (lGameObject);
		});
	}

	//在创造障碍物后进行检查时候有胜利.
	public void CheckIsSuccseeed ()
	{
		// A win needs destroyed obstacles to reach the total while the game is not over. The
		// settings button is disabled and the state becomes StartSuccseeed before any cleanup.
		if (GamePref.sInstance.mObstacleNumber
		    >= GamePref.sInstance.mSubObstacleNumber &&
		    GamePref.sInstance.mGameState != GamePref.GameState.GameOver) {
			SetGameSceneSettingBuutonEnabled (false);
			GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
			GamePref.sInstance.mGameState = GamePref.GameState.StartSuccseeed;

			//删除支援桥梁上的bullet.
			if (GamePref.sInstance.mFunnelBulletParentList.Count > 0) {
				// Each funnel bullet parent is destroyed and its slot nulled before the list is
				// cleared.
				GameObject lFunnelBulletParent = null;
				for (int i = 0; i < GamePref.sInstance.mFunnelBulletParentList.Count; i++) {
					lFunnelBulletParent = GamePref.sInstance.mFunnelBulletParentList [i];
					GamePref.sInstance.mFunnelBulletParentList [i] = null;
					Destroy (lFunnelBulletParent);
				}
				GamePref.sInstance.mFunnelBulletParentList.Clear ();
			}
			//删除支援的蛇头!!
			DDEvent.SendEvent (GameEventType.DestroySupportSnake_删除支援的蛇头, null);
			//障碍停止移动
			DDEvent.SendEvent (GameEventType.ObstacleStopMove_障碍停止移动, null);
			//声效

			GamePool.SpawnPlayAudio_成功时障碍炸的声音 (this);

			//成功播放障碍的动画.
			DDEvent.SendEvent (GameEventType.ShowSuccseeObstacleEffect_显示成功时的障碍的效果, null);
			// Stopping rotation and disabling the snake's SphereCollider keeps the snake from
			// hitting anything during the win sequence.
			GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController> ().SetIsRotate (false);
			GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController> ().GetSnake ().gameObject.GetComponent<SphereCollider> ().enabled = false;
			for (int i = 0; i < mRocket.Length; i++) {
				mRocket [i].SetActive (false);
				mRocketWall [i].SetActive (false);
			}

			//创造胜利的特效.
			GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController> ().GetSnake ().CreateSuccseeedEffect ();

			//蛇头的动画.
			this.DelayCall (0.5f, delegate() {
				//蛇的状态发生改变
				GamePref.sInstance.mGameState = GamePref.GameState.SuccseeedAnimation;


				// The SuccseeedAnimation state set here is the one ShowSuccsee's delayed push
				// checks for.
				GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController> ().GetSnake ().SuccseeedSnakeEffect ();

				// Waits 0.1 seconds per body part before the win screen logic; for example, 12
				// parts give 1.2 seconds.
				this.DelayCall (0.1f * GamePref.sInstance.mSnakeBodyCount, delegate() {
					ShowSuccsee ();
				});
			});
 
		}
	}

	public void ChangeCoin (object data)
	{
		// The event data is ignored; the label is rebuilt from GamePref's current coin count,
		// formatted by UpgradeSystem.BigValueShowRule.
		mGameSceneCurrentCoinNumber.GetComponent<UnityEngine.UI.Text> ().text = UpgradeSystem.BigValueShowRule (GamePref.sInstance.mCurrentCoinNumber);

	}

	public GameObject GetPropParent ()
	{
		return mPropParent;
	}

	public void SetTestShow (int obstacleCount, float hpValue)
	{
		mTestGameObjects [0].GetComponent<UnityEngine.UI.Text> ().text = "障碍的个数" + obstacleCount;
		mTestGameObjects [1].GetComponent<UnityEngine.UI.Text> ().text = "总血量" + hpValue;
	}

	public GameObject GetGameHide ()
	{
		return mGameHide;
	}

	public void ShowTestShow ()
	{
		// Replaces debug slot 0 with the level's total obstacle count, overwriting whatever
		// SetTestShow wrote there.
		mTestGameObjects [0].GetComponent<UnityEngine.UI.Text> ().text = "障碍的个数" + GamePref.sInstance.mSubObstacleNumber;
	}

	public void SetGameSceneSettingBuutonEnabled (bool aEnabled)
	{
		// Turning off the Button component stops it from handling clicks while leaving it visible.
		mGameSceneSettingBuuton.GetComponent<UnityEngine.UI.Button> ().enabled = aEnabled;
	}
}
