/*
 * Runs one round of a snake game played on a sphere. It lays out candidate points on the sphere,
 * places hidden food, props, a door and obstacles on them, reveals some, and turns touch swipes
 * into one of eight steering directions for the snake. Start has to run its steps in order: the
 * radius in size must exist before any points are generated, and the creators must fill their
 * lists before ShowPorpCoin and ShowSnakeFood reveal items. Each placement copies
 * mCandySurePosition, removes every point in the shared mOccupyPosition list, picks a random free
 * point and records it there, so two items never get the same point until DeleteOccupyPosition
 * frees one. Round state is shared with other components through GamePref.sInstance, DDEvent
 * events and GameAI calls, and the two resurrection methods reset the snake and obstacles under a
 * timed invincible state.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DD;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// Sphere radius used by CalualteSphere, set in Start to the distance from mReferenceBall to
	/// mCandyParent times 100; while it is 0 every generated point collapses onto the origin of
	/// mTempBall's parent.
	/// </summary>
	private float size;
	[SerializeField]
	private GameObject mTempBall;
	[SerializeField]
	private GameObject mReferenceBall;
	[SerializeField]
	private GameObject mCandyParent;
	[SerializeField]
	private GameObject mPointCenter;
	[SerializeField]
	private GameObject mCandyPrefab;
	[SerializeField]
	private GameObject mPassThrounghProp;
	/// <summary>
	/// Both rotate flags are cleared together on touch end, in both resurrection paths and through
	/// SetIsRotate.
	/// </summary>
	private bool mIsRotateLeft;
	private bool mIsRotateRight;
	[SerializeField]
	private GameObject mSnakeParent;
	[SerializeField]
	private GameObject[] mRotatePointRight;
	[SerializeField]
	private GameObject[] mRotatePointLeft;
	/// <summary>
	/// Both indices are only reset to 0 here, when a touch ends.
	/// </summary>
	private int mRotatePointLeftIndex;
	private int mRotatePointRightIndex;
	[SerializeField]
	private GameObject mEffect;
	[SerializeField]
	private GameObject mSnake;
	[SerializeField]
	private GameObject[] mSnakeType;
	[SerializeField]
	private GameObject mObstacleParent;
	[SerializeField]
	private GameObject[] mSpecialObstaclePrefab;
	[SerializeField]
	private GameObject mPropParent;
	[SerializeField]
	private GameObject mCoinPrefab;
	[SerializeField]
	private GameObject mRocketPrefab;
	[SerializeField]
	private GameObject mBombPrefasb;
	[SerializeField]
	private GameObject mMagnetPrefab;
	[SerializeField]
	private GameObject mWeakeningPropPrefab;
	[SerializeField]
	private GameObject mStrengthenFiringRatePrefab;
	[SerializeField]
	private GameObject mStrengthenFirePrefab;
	[SerializeField]
	private GameObject mActivationPropPrefab;
	[SerializeField]
	private GameObject mJuhuaPropPrefab;
	[SerializeField]
	private GameObject mAcceleratePropPrefab;
	[SerializeField]
	private GameObject mTurnToGoldPropPrefab;
	[SerializeField]
	private GameObject mCallSupportPropPrefab;
	[SerializeField]
	private Snake mSnakeScript;
	[SerializeField]
	private GameObject mPassThrounghdoor;
	[SerializeField]
	private GameObject mShowDoor;
	/// <summary>
	/// The door made by CreatePassThrounghdoor; it stays null until Start has run, and
	/// ShowThrounghdoor and ShowThrounghdoor1 use it without a null check.
	/// </summary>
	private GameObject mThrounghdoor;
	[SerializeField]
	private GameObject mPassThrounghPropEffect;
	[SerializeField]
	private GameObject[] mPropEffect;
	[SerializeField]
	private GameObject mPassThrounghPropEffectLinght;
	[SerializeField]
	private GameObject mCamera;
	private GameObject mPassThrounghEffect;
	/// <summary>
	/// Holds only the most recent InitEffect instance, which is the one DestoryGroundBackEffect
	/// removes.
	/// </summary>
	private GameObject mGroundBackEffect;
	[SerializeField]
	private GameObject mObstacleMoveParent;
	/// <summary>
	/// When true at touch end it is cleared, and the SnakeCutSpeed event is sent if
	/// mTestSnakeSpeedMultiple is 10 or less.
	/// </summary>
	private bool mIsSnakeAddSpeed;
	[SerializeField]
	private GameObject mFollowDir;
	/// <summary>
	/// Assigned in Start before CreateSnakeFood, which writes the label of the last created prop
	/// into it.
	/// </summary>
	private Text mTestText;
	[SerializeField]
	private GameObject mInvincibleStateEffect;
	/// <summary>
	/// Needs at least eight entries: OnTouch uses indices 0 to 7 for left, up-left, up, up-right,
	/// right, down-right, down and down-left in screen terms.
	/// </summary>
	[SerializeField]
	private GameObject[] mRotateAroundDir;
	/// <summary>
	/// Drawn once by CreateObstacleCount and passed to both GameAI.SetTestShow and
	/// ObstacleParentController.CreateObstacle, so both see the same number.
	/// </summary>
	private int mCreateObstaceCount;
	/// <summary>
	/// Number of candidate points CalualteSphere generates for food, props and the door.
	/// </summary>
	private int MN = 250;
	/// <summary>
	/// All MN sphere points in world space, before obstacle filtering.
	/// </summary>
	private List<Vector3> mCandyPosition = new List<Vector3>();
	/// <summary>
	/// Points kept by GetSureCandyPosition; every placement method starts from a copy of this list.
	/// </summary>
	private List<Vector3> mCandySurePosition = new List<Vector3>();
	private float mRotateSpeed = 62.999996f;
	private float mRotateSpeedRadio = 1f;
	/// <summary>
	/// Read only by GetSureObstaclePosition.
	/// </summary>
	private List<Vector3> mObstaclePosition = new List<Vector3>();
	/// <summary>
	/// Filled by CreateSpecialObstacle; GetSureCandyPosition drops candidate points within 0.9 of
	/// any entry.
	/// </summary>
	private List<Vector3> mObstacleCreatePosition = new List<Vector3>();
	/// <summary>
	/// Points already taken by an item. List.Contains and Remove compare Vector3 values exactly, so
	/// a point is only freed when the given position matches the stored one exactly.
	/// </summary>
	private List<Vector3> mOccupyPosition = new List<Vector3>();
	/// <summary>
	/// Created but still hidden props awaiting ShowPorpCoin; each entry is removed once it is
	/// revealed.
	/// </summary>
	private List<GameObject> mPorpCoin = new List<GameObject>();
	private bool mIsNotGameType1 = true;
	/// <summary>
	/// One-shot flag so the PlayGame branch of OnTouch calls SetIsPlayAudio only on the first Began
	/// touch after food has been created.
	/// </summary>
	private bool mIsShowGameTipe = true;
	/// <summary>
	/// Vector2.zero means no start point is recorded yet, so a Began touch exactly at (0,0) looks
	/// the same as no touch.
	/// </summary>
	private Vector2 mBeganTouchPos = Vector2.zero;
	private Vector2 mMoveTouchPos = Vector2.zero;

	//Use this for initialization
	void Awake()
	{
		// Found by scene path; the touch callback below is registered on that component.
		DDTouchSingle mDDTouchSingle = GameObject.Find("GameSceneCanvas/GameSceneParent").GetComponent<DDTouchSingle>();
		// Subscribing lets skin changes raised elsewhere re-run ShowSnakeType; the direct call
		// right after applies the current skin at once.
		DDEvent.AddListener(this, GameEventType.ShowSnakeType_修改蛇的皮肤类型, ShowSnakeType);
		mDDTouchSingle.AddCallback(OnTouch);
		ShowSnakeType(null);
	}
	void Start()
	{
		// mIsCreateSnakeFood stays false until food has been created and revealed further down,
		// which holds back the first-touch audio call in OnTouch.
		GamePref.sInstance.mIsCreateSnakeFood = false;
		GamePref.sInstance.mIsShowSnakeFood = false;
		// mCreateSnakeFood starts empty here so CreateSnakeFood fills it only with this round's
		// food; mCreateSnakeGameObjects is not cleared here.
		GamePref.sInstance.mCreateSnakeFood.Clear();

		// Emptied before the prop creators append to it.
		mPorpCoin.Clear();

		InitEffect();

		// Occupancy is cleared before any placement so every sphere point starts free.
		mOccupyPosition.Clear();

		// Must run before CreateSnakeFood and the obstacle layout, since CalualteSphere scales
		// every point by size.
		size = Vector3.Distance(mReferenceBall.transform.position, mCandyParent.transform.position) * 100f;

		// Must be found before CreateSnakeFood, which writes prop labels into it.
		mTestText = GameObject.Find("/GameSceneCanvas (1)/Text").GetComponent<Text>();

		CreateSnakeFood();

		// Points mFollowDir at the snake; GetFollowDir hands this object to other code.
		mFollowDir.transform.LookAt(mSnake.gameObject.transform);

		// Obstacle candidate points come from a separate 50-point sphere of the same radius.
		mObstacleParent.GetComponent<ObstacleParentController>().SetObstaclePosition(CalualteSphere(50));

		mCreateObstaceCount = CreateObstacleCount();

		// Level 2 and every multiple of 5 use a factor of 65*0.25 = 16.25 instead of 45*0.25 =
		// 11.25; for example damage 10, speed value 1.2 and difficulty 1 give (int)195 against
		// (int)135. These are the same levels that get a doubled count in CreateObstacleCount's
		// first band.
		if (GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel % 5 == 0)
		{
			GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetTestShow(mCreateObstaceCount, (int)(GamePref.sInstance.mWeaponCurrentDamageValue * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel) * 65f * 0.25f * GamePref.sInstance.mDegreeOfDifficulty));
		}
		else
		{
			GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetTestShow(mCreateObstaceCount, (int)(GamePref.sInstance.mWeaponCurrentDamageValue * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel) * 45f * 0.25f * GamePref.sInstance.mDegreeOfDifficulty));
		}

		mObstacleParent.GetComponent<ObstacleParentController>().CreateObstacle(mCreateObstaceCount);

		ShowPorpCoin();
		// mSubCandyNumber is 10 to 30 from CreateSnakeFood. RoundToInt(n/3) is at most 4 only for
		// n up to 13, and those show round(n/2): 10 gives 5, 12 gives 6, and 13 gives 6 because
		// Mathf rounds 6.5 to the even 6. Larger n show round(n/3): 21 gives 7, 30 gives 10.
		if (Mathf.RoundToInt(GamePref.sInstance.mSubCandyNumber / 3f) <= 4)
		{
			GamePref.sInstance.mCanCreateSnakeFoodCount = Mathf.RoundToInt(GamePref.sInstance.mSubCandyNumber / 2f);
			ShowSnakeFood(GamePref.sInstance.mCanCreateSnakeFoodCount);
		}
		else
		{
			GamePref.sInstance.mCanCreateSnakeFoodCount = Mathf.RoundToInt(GamePref.sInstance.mSubCandyNumber / 3f);
			ShowSnakeFood(GamePref.sInstance.mCanCreateSnakeFoodCount);
		}
		// Set only after the first food is revealed; OnTouch checks it before the first-touch
		// audio call.
		GamePref.sInstance.mIsCreateSnakeFood = true;

		mObstacleParent.GetComponent<ObstacleParentController>().ShowObstacle(4);

		// mIsObstacleMove keeps the start events from being sent twice, since OnTouch sends the
		// same pair when it is still false.
		if (GamePref.sInstance.mIsObstacleMove == false)
		{
			GamePref.sInstance.mIsObstacleMove = true;
			DDEvent.SendEvent(GameEventType.ObstacleStartMove_障碍开始移动);
			DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放);
		}
	}
	void Update()
	{
		if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed && GamePref.sInstance.mGameState != GamePref.GameState.Throughing)
		{
		}
	}

	/// <summary>
	/// Always returns true. A hit on one of the listed UI button names returns early and skips the
	/// remaining hits and phases. Work for the other hits sits inside the loops over raycast
	/// results, so it runs once per hit, and not at all when the raycast hits nothing.
	/// </summary>
	private bool OnTouch(DDTouch touch)
	{
		// Before play starts, releasing a touch that hits no listed button calls
		// SetIsPlayAudio(true), once for each non-button hit.
		if (GamePref.sInstance.mGameState == GamePref.GameState.StartGame && touch.Phase == TouchPhase.Ended)
		{
			// The UI raycast uses Input.mousePosition, while the swipe math below uses
			// touch.Position.
			PointerEventData eventData = new PointerEventData(EventSystem.current);
			eventData.position = Input.mousePosition;

			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(eventData, results);

			// Hits are checked in order, so a non-button hit listed before a button hit has
			// already triggered its call when the button causes the early return.
			foreach (RaycastResult result in results)
			{
				if (result.gameObject.name.Equals("GameSceneSettingBuuton") || result.gameObject.name.Equals("DailyIncomeButton"))
				{
					return true;
				}

				if (result.gameObject.name.Equals("ChangeTestValueButton") || result.gameObject.name.Equals("DailyIncomeUpgradeButton") || result.gameObject.name.Equals("SubWeaponUpgradeButton")
					 || result.gameObject.name.Equals("WeaponUpgradeButton") || result.gameObject.name.Equals("WeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("WeaponSpeedUpgradeButton")
					 || result.gameObject.name.Equals("SubWeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("SubWeaponSpeedUpgradeButton") || result.gameObject.name.Equals("SubDailyIncomeUpgradeButton")
					 || result.gameObject.name.Equals("RewardCoinUpgradeButton") || result.gameObject.name.Equals("ExchangeCoinUpgradeButton"))
				{
					return true;
				}

				GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetIsPlayAudio(true);
			}
		}
		// During play, each phase raycasts once and then runs its own loop over the hits.
		if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame)
		{
			PointerEventData eventData = new PointerEventData(EventSystem.current);
			eventData.position = Input.mousePosition;

			List<RaycastResult> results = new List<RaycastResult>();
			EventSystem.current.RaycastAll(eventData, results);

			// Began: the first non-button hit sets full speed, may play the first-touch audio, and
			// records the start point.
			if (touch.Phase == TouchPhase.Began)
			{
				foreach (RaycastResult result in results)
				{
					if (result.gameObject.name.Equals("GameSceneSettingBuuton") || result.gameObject.name.Equals("DailyIncomeButton"))
					{
						return true;
					}

					if (result.gameObject.name.Equals("ChangeTestValueButton") || result.gameObject.name.Equals("DailyIncomeUpgradeButton") || result.gameObject.name.Equals("SubWeaponUpgradeButton")
					 || result.gameObject.name.Equals("WeaponUpgradeButton") || result.gameObject.name.Equals("WeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("WeaponSpeedUpgradeButton")
					 || result.gameObject.name.Equals("SubWeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("SubWeaponSpeedUpgradeButton") || result.gameObject.name.Equals("SubDailyIncomeUpgradeButton")
						|| result.gameObject.name.Equals("RewardCoinUpgradeButton") || result.gameObject.name.Equals("ExchangeCoinUpgradeButton"))
					{
						return true;
					}

					// Full speed while a finger is down; the Ended branch drops it to 0.25.
					GamePref.sInstance.mMoveSpeedCoefficient = 1;

					if (mIsShowGameTipe && GamePref.sInstance.mIsCreateSnakeFood)
					{
						GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetIsPlayAudio(true);
						mIsShowGameTipe = false;
					}
					// Only the first Began since the last release records a start point, because
					// Ended resets it to zero.
					if (mBeganTouchPos == Vector2.zero)
					{
						mBeganTouchPos = touch.Position;
					}
				}
			}
			// Runs for every phase, so a button hit is rejected here again, and the first
			// non-button hit of any touch starts obstacle movement if it has not started yet.
			foreach (RaycastResult result in results)
			{
				if (result.gameObject.name.Equals("GameSceneSettingBuuton") || result.gameObject.name.Equals("DailyIncomeButton"))
				{
					return true;
				}

				if (result.gameObject.name.Equals("ChangeTestValueButton") || result.gameObject.name.Equals("DailyIncomeUpgradeButton") || result.gameObject.name.Equals("SubWeaponUpgradeButton")
					 || result.gameObject.name.Equals("WeaponUpgradeButton") || result.gameObject.name.Equals("WeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("WeaponSpeedUpgradeButton")
					 || result.gameObject.name.Equals("SubWeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("SubWeaponSpeedUpgradeButton") || result.gameObject.name.Equals("SubDailyIncomeUpgradeButton")
					 || result.gameObject.name.Equals("RewardCoinUpgradeButton") || result.gameObject.name.Equals("ExchangeCoinUpgradeButton"))
				{
					return true;
				}



				if (GamePref.sInstance.mIsObstacleMove == false)
				{
					GamePref.sInstance.mIsObstacleMove = true;
					DDEvent.SendEvent(GameEventType.ObstacleStartMove_障碍开始移动);
					DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放);
				}
			}
			// Moved: the swipe vector from mBeganTouchPos to the current position picks one of
			// eight directions in 45 degree sectors centred on the axes and diagonals.
			if (touch.Phase == TouchPhase.Moved)
			{
				foreach (RaycastResult result in results)
				{
					if (result.gameObject.name.Equals("GameSceneSettingBuuton") || result.gameObject.name.Equals("DailyIncomeButton"))
					{
						return true;
					}

					if (result.gameObject.name.Equals("ChangeTestValueButton") || result.gameObject.name.Equals("DailyIncomeUpgradeButton") || result.gameObject.name.Equals("SubWeaponUpgradeButton")
					 || result.gameObject.name.Equals("WeaponUpgradeButton") || result.gameObject.name.Equals("WeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("WeaponSpeedUpgradeButton")
					 || result.gameObject.name.Equals("SubWeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("SubWeaponSpeedUpgradeButton") || result.gameObject.name.Equals("SubDailyIncomeUpgradeButton")
					 || result.gameObject.name.Equals("RewardCoinUpgradeButton") || result.gameObject.name.Equals("ExchangeCoinUpgradeButton"))
					{
						return true;
					}

					GamePref.sInstance.mMoveSpeedCoefficient = 1;
					mMoveTouchPos = touch.Position;
					// A swipe must be longer than 40 units from its start before any direction is
					// set, which ignores small jitter.
					float mDistance = Vector2.Distance(mMoveTouchPos, mBeganTouchPos);
					if (mMoveTouchPos != mBeganTouchPos && mDistance > 40)
					{
						// A purely horizontal swipe skips the angle math: positive x picks right
						// (index 4), zero or negative picks left (index 0).
						if (mMoveTouchPos.y - mBeganTouchPos.y == 0)
						{
							if (mMoveTouchPos.x - mBeganTouchPos.x > 0)
							{
								mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[4]);
								GamePref.sInstance.mIsRotate = true;
							}
							else
							{
								mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[0]);
								GamePref.sInstance.mIsRotate = true;
							}
						}
						else if (mMoveTouchPos.y - mBeganTouchPos.y > 0)
						{
							// Upward swipe to the right: for start (100,100) and current
							// (150,160), dx=50 and dy=60, the distance is about 78 and
							// atan2(60,50) is about 50.2 degrees, inside 22.5 to 67.5, so index 3
							// is chosen. Below 22.5 picks right (4), above 67.5 picks up (2).
							if (mMoveTouchPos.x - mBeganTouchPos.x > 0)
							{
								float mRotationZ = Mathf.Atan2(mMoveTouchPos.y - mBeganTouchPos.y, mMoveTouchPos.x - mBeganTouchPos.x) * Mathf.Rad2Deg;
								if (mRotationZ >= 22.5f && mRotationZ <= 67.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[3]);
									GamePref.sInstance.mIsRotate = true;
								}
								else if (mRotationZ < 22.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[4]);
									GamePref.sInstance.mIsRotate = true;
								}
								else
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[2]);
									GamePref.sInstance.mIsRotate = true;
								}
							}
							else
							{
								// Upward swipe with dx zero or negative: x is negated so the angle
								// is measured from the left axis; below 22.5 picks left (0), the
								// middle band up-left (1), and above 67.5, including a straight up
								// swipe at 90, picks up (2).
								float mRotationZ = Mathf.Atan2(mMoveTouchPos.y - mBeganTouchPos.y, -mMoveTouchPos.x + mBeganTouchPos.x) * Mathf.Rad2Deg;
								if (mRotationZ >= 22.5f && mRotationZ <= 67.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[1]);
									GamePref.sInstance.mIsRotate = true;
								}
								else if (mRotationZ < 22.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[0]);
									GamePref.sInstance.mIsRotate = true;
								}
								else
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[2]);
									GamePref.sInstance.mIsRotate = true;
								}
							}
						}
						else
						{
							// Downward swipe to the right: y is negated so the angle stays
							// positive; below 22.5 picks right (4), the middle band down-right
							// (5), above 67.5 down (6).
							if (mMoveTouchPos.x - mBeganTouchPos.x > 0)
							{
								float mRotationZ = Mathf.Atan2(-mMoveTouchPos.y + mBeganTouchPos.y, mMoveTouchPos.x - mBeganTouchPos.x) * Mathf.Rad2Deg;
								if (mRotationZ >= 22.5f && mRotationZ <= 67.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[5]);
									GamePref.sInstance.mIsRotate = true;
								}
								else if (mRotationZ < 22.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[4]);
									GamePref.sInstance.mIsRotate = true;
								}
								else
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[6]);
									GamePref.sInstance.mIsRotate = true;
								}
							}
							else
							{
								// Downward swipe with dx zero or negative: both axes are negated;
								// below 22.5 picks left (0), the middle band down-left (7), above
								// 67.5 down (6).
								float mRotationZ = Mathf.Atan2(-mMoveTouchPos.y + mBeganTouchPos.y, -mMoveTouchPos.x + mBeganTouchPos.x) * Mathf.Rad2Deg;
								if (mRotationZ >= 22.5f && mRotationZ <= 67.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[7]);
									GamePref.sInstance.mIsRotate = true;
								}
								else if (mRotationZ < 22.5f)
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[0]);
									GamePref.sInstance.mIsRotate = true;
								}
								else
								{
									mSnakeScript.SetmRotateAroundDir(mRotateAroundDir[6]);
									GamePref.sInstance.mIsRotate = true;
								}
							}
						}
					}
				}
			}
			// Ended: the first non-button hit slows the snake to 0.25, clears the rotate state and
			// both touch points so the next Began records a new start.
			if (touch.Phase == TouchPhase.Ended)
			{
				foreach (RaycastResult result in results)
				{
					if (result.gameObject.name.Equals("GameSceneSettingBuuton") || result.gameObject.name.Equals("DailyIncomeButton"))
					{
						return true;
					}

					if (result.gameObject.name.Equals("ChangeTestValueButton") || result.gameObject.name.Equals("DailyIncomeUpgradeButton") || result.gameObject.name.Equals("SubWeaponUpgradeButton")
					 || result.gameObject.name.Equals("WeaponUpgradeButton") || result.gameObject.name.Equals("WeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("WeaponSpeedUpgradeButton")
					 || result.gameObject.name.Equals("SubWeaponDamageValueUpgradeButton") || result.gameObject.name.Equals("SubWeaponSpeedUpgradeButton") || result.gameObject.name.Equals("SubDailyIncomeUpgradeButton")
					 || result.gameObject.name.Equals("RewardCoinUpgradeButton") || result.gameObject.name.Equals("ExchangeCoinUpgradeButton"))
					{
						return true;
					}

					GamePref.sInstance.mMoveSpeedCoefficient = 0.25f;
					// mIsRotate is left false after these steps, since it is cleared again a few
					// lines below.
					GamePref.sInstance.mIsRotate = true;
					mRotatePointLeftIndex = 0;
					mRotatePointRightIndex = 0;
					mIsRotateLeft = false;
					mIsRotateRight = false;
					mBeganTouchPos = Vector3.zero;
					mMoveTouchPos = Vector3.zero;
					GamePref.sInstance.mIsRotate = false;

					// Undoes an added speed only once per release; the SnakeCutSpeed event is sent
					// only while mTestSnakeSpeedMultiple is 10 or less.
					if (mIsSnakeAddSpeed)
					{
						mIsSnakeAddSpeed = false;
						if (GamePref.sInstance.mTestSnakeSpeedMultiple <= 10)
						{
							DDEvent.SendEvent(GameEventType.SnakeCutSpeed_蛇减少速度);
						}
					}


				}
			}
		}

		return true;
	}

	/// <summary>
	/// Spreads aTemp points evenly over a sphere with the golden-angle spiral: y goes evenly from
	/// bottom to top, the ring radius at that height is sqrt(1 - y*y), and each point turns by a
	/// further golden angle. With aTemp = 50 the step is 0.04, so y runs from -0.98 to 0.98 and the
	/// first ring radius is sqrt(0.0396), about 0.199, before scaling by size.
	/// </summary>
	private List<Vector3> CalualteSphere(float aTemp)
	{
		List<Vector3> mArray = new List<Vector3>();
		var mQuantity = aTemp;
		// pi*(3 - sqrt(5)) is the golden angle, about 2.39996 radians, which keeps neighbouring
		// points from lining up in columns.
		var mPhi = Mathf.PI * (3 - Mathf.Sqrt(5));
		var mI2 = 2f / mQuantity;
		for (int mIndex = 0; mIndex < mQuantity; mIndex++)
		{
			// The half-step offset keeps every point off the exact poles, where r would be 0.
			var y = mIndex * mI2 - 1 + (mI2 / 2);
			var r = Mathf.Sqrt(1 - y * y);
			var theta = mIndex * mPhi;
			var x = Mathf.Cos(theta) * r * size;
			var z = Mathf.Sin(theta) * r * size;
			Vector3 mTemp = new Vector3(x, y * size, z);
			// The point is written as a local position and read back as a world position, so the
			// list holds world coordinates under mTempBall's parent transform.
			mTempBall.transform.localPosition = mTemp;
			mArray.Add(mTempBall.transform.position);
		}
		return mArray;
	}
	/// <summary>
	/// Builds all hidden floor items for the round: 250 candidate points, filtered by
	/// GetSureCandyPosition, then 10 to 30 food items, 2 to 9 props whose kinds depend on
	/// MaxOpenedLevel, one invincibility bowl and one door. Everything is created at scale 0 and
	/// inactive for later reveal.
	/// </summary>
	private void CreateSnakeFood()
	{
		mCandyPosition = CalualteSphere(MN);
		mCandySurePosition = GetSureCandyPosition();
		// Random.Range with int arguments excludes the maximum, so this gives 10 to 30.
		int mFoodCount = UnityEngine.Random.Range(10, 31);
		GamePref.sInstance.mCandyNumber = 0; //蛇吃的个数
		GamePref.sInstance.mSubCandyNumber = mFoodCount; //蛇一共能生产的个数
		CreateSnakeFood(mFoodCount);

		// Higher levels widen the pool of prop kinds: level 1 to 4 each use a single kind, 5 to 7
		// draw from five, 8 from six, 9 to 19 from seven, 20 from eight, 21, 22 and 24 from nine,
		// and every other level, including 23, from ten.
		switch (GamePref.sInstance.MaxOpenedLevel)
		{
			case 1:
				// Each branch creates 2 to 9 props, since the upper bound 10 is excluded.
				int mRandomCount = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount; mIndex++)
				{
					CreateStrengthenFiringRate();
					mTestText.text = "强化射速";
				}
				break;
			case 2:
				int mRandomCount1 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount1; mIndex++)
				{
					CreateStrengthenFire();
					mTestText.text = "强化火力";
				}
				break;
			case 3:
				int mRandomCount2 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount2; mIndex++)
				{
					CreateWeakeningProp();
					mTestText.text = "弱化";
				}
				break;
			case 4:
				int mRandomCount3 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount3; mIndex++)
				{
					CreateTurnToGoldProp();
					mTestText.text = "点石成金";
				}
				break;
			// From here on each prop kind is drawn separately, so kinds can repeat; a creator that
			// finds no free point skips without placing anything.
			case 5:
			case 6:
			case 7:
				int mRandomCount4 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount4; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 5);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
					}
				}
				break;
			case 8:
				int mRandomCount5 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount5; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 6);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
						case 5:
							CreateActivationProp();
							mTestText.text = "活化病毒";
							break;
					}
				}
				break;
			case 9:
			case 10:
			case 11:
			case 12:
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
			case 19:
				int mRandomCount6 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount6; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 7);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
						case 5:
							CreateActivationProp();
							mTestText.text = "活化病毒";
							break;
						case 6:
							CreateJuhuaProp();
							mTestText.text = "巨化病毒";
							break;
					}
				}
				break;
			case 20:
				int mRandomCount7 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount7; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 8);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
						case 5:
							CreateActivationProp();
							mTestText.text = "活化病毒";
							break;
						case 6:
							CreateJuhuaProp();
							mTestText.text = "巨化病毒";
							break;
						case 7:
							CreateAccelerateProp();
							mTestText.text = "加速移动";
							break;
					}
				}
				break;
			case 21:
			case 22:
			case 24:
				int mRandomCount8 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount8; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 9);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
						case 5:
							CreateActivationProp();
							mTestText.text = "活化病毒";
							break;
						case 6:
							CreateJuhuaProp();
							mTestText.text = "巨化病毒";
							break;
						case 7:
							CreateAccelerateProp();
							mTestText.text = "加速移动";
							break;
						case 8:
							// The magnet case sets no label, so mTestText keeps whatever the
							// previous prop wrote.
							CreateMagnet();
							break;
					}
				}
				break;
			default:
				int mRandomCount9 = UnityEngine.Random.Range(2, 10);
				for (int mIndex = 0; mIndex < mRandomCount9; mIndex++)
				{
					int mtemp = UnityEngine.Random.Range(0, 10);
					switch (mtemp)
					{
						case 0:
							CreateStrengthenFiringRate();
							mTestText.text = "强化射速";
							break;
						case 1:
							CreateStrengthenFire();
							mTestText.text = "强化火力";
							break;
						case 2:
							CreateWeakeningProp();
							mTestText.text = "弱化";
							break;
						case 3:
							CreateTurnToGoldProp();
							mTestText.text = "点石成金";
							break;
						case 4:
							CreateCallSupportProp();
							mTestText.text = "呼叫支援";
							break;
						case 5:
							CreateActivationProp();
							mTestText.text = "活化病毒";
							break;
						case 6:
							CreateJuhuaProp();
							mTestText.text = "巨化病毒";
							break;
						case 7:
							CreateAccelerateProp();
							mTestText.text = "加速移动";
							break;
						case 8:
							CreateMagnet();
							break;
						case 9:
							CreateRocket();
							break;
					}
				}
				break;
		}
		// The bowl and the door are placed after the props and so pick from whatever points remain
		// free.
		CreatePassThrounghProp();
		CreatePassThrounghdoor();
	}
	/// <summary>
	/// Places aFoodCount hidden food items on distinct free points and adds each to both GamePref
	/// food lists. There is no empty check here, so at least aFoodCount free points must remain.
	/// </summary>
	private void CreateSnakeFood(int aFoodCount)
	{
		// A fresh copy is used so picked points can be removed without changing
		// mCandySurePosition.
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		// Subtracting occupied points means food cannot land where a prop or earlier food already
		// sits.
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}
		//随机创建的蛇的食物
		for (int mIndex = 0; mIndex < aFoodCount; mIndex++)
		{
			// The chosen point is removed from the copy and added to mOccupyPosition, so later
			// picks here and in other creators skip it.
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mFood = Instantiate(mCandyPrefab);
			mFood.transform.parent = mCandyParent.transform;
			// Scale 0 and inactive keep the food invisible until ShowSnakeFood scales it to 1 and
			// activates it.
			mFood.transform.localScale = new Vector3(0, 0, 0);
			mFood.transform.position = mSureCandyPositionDemo[mPositionIndex];
			// Orients the item toward the sphere centre so it sits on the surface.
			mFood.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			// mCreateSnakeFood holds food not yet revealed and loses entries in ShowSnakeFood;
			// mCreateSnakeGameObjects keeps every created item.
			GamePref.sInstance.mCreateSnakeFood.Add(mFood);
			GamePref.sInstance.mCreateSnakeGameObjects.Add(mFood);
			mFood.SetActive(false);
		}
	}
	/// <summary>
	/// Keeps a candidate point only when it is farther than 0.9 from every recorded obstacle
	/// position; with no positions recorded, every point is kept.
	/// </summary>
	private List<Vector3> GetSureCandyPosition()
	{
		bool mGoing = false;
		List<Vector3> mCandySurePositionDemo = new List<Vector3>();
		if (mObstacleCreatePosition.Count > 0)
		{
			for (int i = 0; i < mCandyPosition.Count; i++)
			{
				for (int j = 0; j < mObstacleCreatePosition.Count; j++)
				{
					// The inner loop stops at the first obstacle within 0.9, so mGoing is true
					// only when every distance check passed.
					if (Vector3.Distance(mCandyPosition[i], mObstacleCreatePosition[j]) > 0.9f)
					{
						mGoing = true;
					}
					else
					{
						mGoing = false;
						break;
					}
				}
				if (mGoing)
				{
					mCandySurePositionDemo.Add(mCandyPosition[i]);
				}
			}
		}
		else
		{
			for (int i = 0; i < mCandyPosition.Count; i++)
			{
				mCandySurePositionDemo.Add(mCandyPosition[i]);
			}
		}

		return mCandySurePositionDemo;
	}
	//初始化特效
	public void InitEffect()
	{
		GameObject mEffectGameObject = Instantiate(mEffect);
		mEffectGameObject.transform.parent = GameObject.Find("GameSceneCanvas").transform;
		mEffectGameObject.transform.localPosition = new Vector3(0, 0, 880);
		mEffectGameObject.transform.localScale = new Vector3(1, 1, 1);
		mGroundBackEffect = mEffectGameObject;
	}
	//删除背景特效
	public void DestoryGroundBackEffect()
	{
		if (mGroundBackEffect != null)
		{
			Destroy(mGroundBackEffect);
			mGroundBackEffect = null;
		}
	}
	//重生游戏
	public void GameResurrection()
	{
		GamePref.sInstance.mSnakeBodyCount = 2;
		// Hiding then showing rebuilds the body from the new mSnakeBodyCount of 2.
		mSnakeScript.HideSnakeBody();
		mSnakeScript.ShowSnakeBody();
		mIsRotateLeft = false;
		mIsRotateRight = false;
		mSnakeScript.gameObject.GetComponent<SphereCollider>().enabled = true;
		GamePref.sInstance.mInvincibleState = true;
		mInvincibleStateEffect.SetActive(true);
		// The callback handed to DelayCall with 5 ends invincibility and hides its effect.
		this.DelayCall(5, () =>
		{
			GamePref.sInstance.mInvincibleState = false;
			mInvincibleStateEffect.SetActive(false);
		});
		mSnakeScript.DestroyMagnetEffectGameObject();

		// Obstacle state is reset first, then movement, snake speed and obstacle play are
		// restarted.
		DDEvent.SendEvent(GameEventType.InitObstacleState_初始化障碍的状态);
		DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动);
		DDEvent.SendEvent(GameEventType.SnakeInitSpeed_蛇开始的速度);
		DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放);
		
		// Lets the snake check whether new food should be created before play continues.
		mSnakeScript.CheckIsCreateFood();
		GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetGameSceneSettingBuutonEnabled(true);
	}
	//复活游戏
	public void Resurrection()
	{
		InitEffect();
		mCamera.SetActive(true);
		mSnakeParent.transform.rotation = Quaternion.identity;
		// The start distance depends on this object's name: GameType1 uses z -170, GameType2 -220
		// and GameType3 -270; any other name keeps the current position.
		switch (gameObject.name)
		{
			case "GameType1":
				mSnake.transform.localPosition = new Vector3(0, 0, -170);
				break;
			case "GameType2":
				mSnake.transform.localPosition = new Vector3(0, 0, -220);
				break;
			case "GameType3":
				mSnake.transform.localPosition = new Vector3(0, 0, -270);
				break;
		}

		mSnake.transform.rotation = Quaternion.identity;
		mObstacleParent.SetActive(true);
		mCandyParent.SetActive(true);
		mPropParent.SetActive(true);
		// Collider and unit scale are restored, since the snake object itself is reused.
		mSnakeScript.gameObject.GetComponent<SphereCollider>().enabled = true;
		mSnakeScript.gameObject.transform.localScale = new Vector3(1, 1, 1);

		GamePref.sInstance.mIsRotate = false;
		mSnakeScript.ChangeSnakeBodyTag();
		mSnakeScript.HideSnakeBody();
		mSnakeScript.ShowSnakeBody();
		mIsRotateLeft = false;
		mIsRotateRight = false;

		// The door is shown first and then hidden a tenth of a second later when mSnakeBodyCount
		// is 0.
		mShowDoor.SetActive(true);

		GamePref.sInstance.mInvincibleState = true;
		mInvincibleStateEffect.SetActive(true);
		this.DelayCall(5, () =>
		{
			GamePref.sInstance.mInvincibleState = false;
			mInvincibleStateEffect.SetActive(false);
		});

		DDEvent.SendEvent(GameEventType.InitObstacleState_初始化障碍的状态);
		DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动);
		DDEvent.SendEvent(GameEventType.SnakeInitSpeed_蛇开始的速度);
		DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放);

		if (GamePref.sInstance.mSnakeBodyCount == 0)
		{
			this.DelayCall(0.1f, () =>
			{
				mShowDoor.SetActive(false);
			});
		}

		mSnakeScript.CheckIsCreateFood();
		GameObject.Find("GameSceneCanvas/GameAI").GetComponent<GameAI>().SetGameSceneSettingBuutonEnabled(true);
	}
	//显示蛇的皮肤
	public void ShowSnakeType(object data)
	{
		for (int i = 0; i < mSnakeType.Length; i++)
		{
			mSnakeType[i].SetActive(false);
		}
		// mSkinIndex is 1-based: skin 1 turns on mSnakeType[0]. All entries are turned off first
		// so exactly one stays active.
		mSnakeType[GamePref.sInstance.mSkinIndex - 1].SetActive(true);
	}
	//创建分裂的障碍
	public void CreateDivisionObstacle(GameObject go, int aObstacleCount, int aDivisionIndex, GameObject aPrefab, GameObject aCreatePos)
	{
		// Copies are numbered on from mSubObstacleNumber: with 40 and a count of 2 they are named
		// "40" and "41", and the counter then becomes 42.
		int mObstacleNumber = GamePref.sInstance.mSubObstacleNumber;
		for (int mIndex = 0; mIndex < aObstacleCount; mIndex++)
		{
			GameObject mMoveParent = Instantiate(mObstacleMoveParent);
			mMoveParent.transform.parent = mObstacleParent.transform;
			mMoveParent.transform.localPosition = new Vector3(0, 0, 0);
			mMoveParent.transform.localScale = new Vector3(1, 1, 1);
			mMoveParent.transform.rotation = go.transform.rotation;
			mMoveParent.name = (mObstacleNumber + mIndex) + "";

			GameObject mObstacle = Instantiate(aPrefab);
			mObstacle.transform.parent = mMoveParent.transform;
			mObstacle.transform.position = aCreatePos.transform.position;
			mObstacle.transform.rotation = aCreatePos.transform.rotation;
			// Division 1 shrinks to 0.8 with the child at z 30, division 2 to 0.6 with the child
			// at z 40; any other index keeps the prefab scale and child offset.
			switch (aDivisionIndex)
			{
				case 1:
					mObstacle.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
					mObstacle.GetComponent<ObstacleController>().GetChildObstacle().transform.localPosition = new Vector3(0, 0, 30);
					break;
				case 2:
					mObstacle.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
					mObstacle.GetComponent<ObstacleController>().GetChildObstacle().transform.localPosition = new Vector3(0, 0, 40);
					break;
			}
			// The stored division index is doubled, so a copy made at index 1 reports 2.
			mObstacle.GetComponent<ObstacleController>().SetDivisionIndex(aDivisionIndex * 2);
			GamePref.sInstance.mObstacleParent.Add(mObstacle);
			GamePref.sInstance.mShowObstacleParent.Add(mObstacle);

			// The world position is saved before reparenting into the follow parent and set again
			// afterwards, so the copy stays at aCreatePos.
			Vector3 mPosition = mObstacle.transform.position;
			GameObject mFollowParent = mObstacle.GetComponent<ObstacleController>().CreateFollowParent(mObstacle, mMoveParent.transform);
			mObstacle.transform.parent = mFollowParent.transform;
			mObstacle.transform.position = mPosition;
			mObstacle.transform.localEulerAngles = new Vector3(0, -180, 0);
			mObstacle.GetComponent<ObstacleController>().SetHp();
			mFollowParent.name = mMoveParent.name;

			// The move AI is configured and started right away, so copies move without waiting for
			// the ObstacleStartMove event.
			mMoveParent.GetComponent<ObstacleMoveAIController>().SetObstacleFuncType(false, true, false);
			mMoveParent.GetComponent<ObstacleMoveAIController>().ObstacleStartMove(null);
		}
		GamePref.sInstance.mSubObstacleNumber += aObstacleCount;
	}
	/// <summary>
	/// Returns mObstaclePosition without points whose x lies strictly between -1 and 1; points
	/// outside that band are kept in their original order.
	/// </summary>
	private List<Vector3> GetSureObstaclePosition()
	{
		List<Vector3> mSureObstaclePositionDemo = new List<Vector3>();
		for (int i = 0; i < mObstaclePosition.Count; i++)
		{
			mSureObstaclePositionDemo.Add(mObstaclePosition[i]);
		}
		for (int i = 0; i < mObstaclePosition.Count; i++)
		{
			if (mObstaclePosition[i].x > -1 && mObstaclePosition[i].x < 1 && mSureObstaclePositionDemo.Contains(mObstaclePosition[i]))
			{
				mSureObstaclePositionDemo.Remove(mObstaclePosition[i]);
			}
		}
		return mSureObstaclePositionDemo;
	}
	//创建特殊障碍
	private void CreateSpecialObstacle()
	{
		if (mSpecialObstaclePrefab != null && mSpecialObstaclePrefab.Length > 0)
		{
			int mIndex = UnityEngine.Random.Range(0, mSpecialObstaclePrefab.Length);
			GameObject mSpecialObstacle = Instantiate(mSpecialObstaclePrefab[mIndex]);
			mSpecialObstacle.transform.parent = mObstacleParent.transform;
			mSpecialObstacle.transform.localScale = new Vector3(1, 1, 1);
			mSpecialObstacle.transform.localPosition = new Vector3(0, 0, 0);
			List<Vector3> mPositions = mSpecialObstacle.GetComponent<SpecialObstacle>().GetSpecialObstaclePosition();
			for (int i = 0; i < mPositions.Count; i++)
			{
				mObstacleCreatePosition.Add(mPositions[i]);
			}
		}
	}
	//显示金币
	private void CreateCoin(int aCoinCount)
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}
		for (int mIndex = 0; mIndex < aCoinCount; mIndex++)
		{
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mCoin = Instantiate(mCoinPrefab);
			mCoin.transform.parent = mPropParent.transform;
			mCoin.transform.localScale = new Vector3(0, 0, 0);
			mCoin.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mCoin.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mCoin.name = "Coin";
			mPorpCoin.Add(mCoin);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mCoin.SetActive(false);
		}
	}
	//显示火箭
	private void CreateRocket()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mRocketPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示无敌碗
	private void CreatePassThrounghProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mBowl = Instantiate(mPassThrounghProp);
			mBowl.transform.parent = mPropParent.transform;
			mBowl.transform.localScale = new Vector3(0, 0, 0);
			mBowl.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mBowl.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mBowl);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mBowl.SetActive(false);
		}
	}
	//显示炸弹
	private void CreateBomb()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mProp = Instantiate(mBombPrefasb);
			mProp.transform.parent = mPropParent.transform;
			mProp.transform.localScale = new Vector3(0, 0, 0);
			mProp.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mProp.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mProp);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mProp.SetActive(false);
		}
	}
	//显示磁铁
	private void CreateMagnet()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mMagnet = Instantiate(mMagnetPrefab);
			mMagnet.transform.parent = mPropParent.transform;
			mMagnet.transform.localScale = new Vector3(0, 0, 0);
			mMagnet.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mMagnet.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mMagnet);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mMagnet.SetActive(false);
		}
	}
	//显示弱化道具
	private void CreateWeakeningProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mWeakeningPropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示强化射速道具
	private void CreateStrengthenFiringRate()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mStrengthenFiringRatePrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示强化火力道具
	private void CreateStrengthenFire()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mStrengthenFirePrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示激活道具
	private void CreateActivationProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mActivationPropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示钜化道具
	private void CreateJuhuaProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mJuhuaPropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示加速道具
	private void CreateAccelerateProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mAcceleratePropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示石到金道具
	private void CreateTurnToGoldProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mTurnToGoldPropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	//显示呼叫支援道具
	private void CreateCallSupportProp()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		if (mSureCandyPositionDemo.Count > 0)
		{
			//随机创建的道具
			int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
			GameObject mRocket = Instantiate(mCallSupportPropPrefab);
			mRocket.transform.parent = mPropParent.transform;
			mRocket.transform.localScale = new Vector3(0, 0, 0);
			mRocket.transform.position = mSureCandyPositionDemo[mPositionIndex];
			mRocket.transform.LookAt(mPointCenter.transform.position, Vector3.up);
			mPorpCoin.Add(mRocket);
			mOccupyPosition.Add(mSureCandyPositionDemo[mPositionIndex]);
			mSureCandyPositionDemo.RemoveAt(mPositionIndex);
			mRocket.SetActive(false);
		}
	}
	/// <summary>
	/// Frees the point under go so later placements may reuse it. It matches go's current world
	/// position exactly, so an item that has moved since placement frees nothing.
	/// </summary>
	public void DeleteOccupyPosition(GameObject go)
	{
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			if (mOccupyPosition.Contains(go.transform.position))
			{
				mOccupyPosition.Remove(go.transform.position);
			}
		}
		else
		{
			mOccupyPosition.Clear();
		}
	}

	public GameObject GetCandyParent()
	{
		return mCandyParent;
	}

	public GameObject GetObstacleParent()
	{
		return mObstacleParent;
	}

	public GameObject GetPropParent()
	{
		return mPropParent;
	}
	//显示传送门
	private void CreatePassThrounghdoor()
	{
		List<Vector3> mSureCandyPositionDemo = new List<Vector3>();
		for (int i = 0; i < mCandySurePosition.Count; i++)
		{
			mSureCandyPositionDemo.Add(mCandySurePosition[i]);
		}
		if (mOccupyPosition != null && mOccupyPosition.Count > 0)
		{
			for (int i = 0; i < mOccupyPosition.Count; i++)
			{
				if (mSureCandyPositionDemo.Contains(mOccupyPosition[i]))
				{
					mSureCandyPositionDemo.Remove(mOccupyPosition[i]);
				}
			}
		}

		int mPositionIndex = UnityEngine.Random.Range(0, mSureCandyPositionDemo.Count);
		GameObject mBowl = Instantiate(mPassThrounghdoor);
		mBowl.transform.parent = mCandyParent.transform.parent.transform;
		mBowl.transform.localScale = new Vector3(0, 0, 0);
		mBowl.transform.position = mSureCandyPositionDemo[mPositionIndex];
		mBowl.transform.LookAt(mPointCenter.transform.position, Vector3.up);
		mBowl.name = "door";
		mThrounghdoor = mBowl;
		mSureCandyPositionDemo.RemoveAt(mPositionIndex);
		mOccupyPosition.Add(mBowl.transform.position);
		mBowl.SetActive(false);
	}

	public GameObject GetShowDoor()
	{
		return mShowDoor;
	}

	/// <summary>
	/// Reveals the door at double scale with a sound, a one-second light effect and a 0.5 second
	/// camera shake. Its collider and child effect are enabled only in the DelayCall callback, so
	/// the door cannot be touched at the moment it appears. Nothing happens before the door exists.
	/// </summary>
	public void ShowThrounghEffect()
	{
		if (mThrounghdoor != null)
		{
			GamePool.SpawnPlayAudio_落雷的声音(this);
			mThrounghdoor.SetActive(true);
			mThrounghdoor.transform.localScale = new Vector3(2, 2, 2);

			GameObject mLinghgt = Instantiate(mPassThrounghPropEffectLinght);
			mLinghgt.transform.parent = mThrounghdoor.transform;
			mLinghgt.transform.localPosition = new Vector3(0, 0, 0);
			mLinghgt.transform.localScale = new Vector3(1, 1, 1);
			mLinghgt.transform.rotation = mThrounghdoor.transform.rotation;
			Destroy(mLinghgt, 1);

			this.DelayCall(1, () =>
			{
				mThrounghdoor.GetComponent<PassThrounghController>().ShowChilderEffect();
				mThrounghdoor.GetComponent<SphereCollider>().enabled = true;
			});

			// Shake strength per axis is a random int from -20 to 19, since the int upper bound is
			// excluded.
			mCamera.transform.DOShakePosition(0.5f, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20)));
		}
	}

	public GameObject ShowThrounghdoor()
	{
		return mThrounghdoor.GetComponent<PassThrounghController>().ShowChilderDoor();
	}
	public GameObject ShowThrounghdoor1()
	{
		return mThrounghdoor.GetComponent<PassThrounghController>().ShowDoor();
	}
	//显示地上的道具
	public void ShowPorpCoin()
	{
		if (mPorpCoin != null && mPorpCoin.Count > 0)
		{
			if (mPorpCoin.Count > 3)
			{
				int mTemp1 = UnityEngine.Random.Range(1, 4);
				for (int j = 0; j < mTemp1; j++)
				{
					int mTemp = UnityEngine.Random.Range(0, mPorpCoin.Count);
					mPorpCoin[mTemp].SetActive(true);
					mPorpCoin[mTemp].transform.localScale = new Vector3(1, 1, 1);
					if (mPorpCoin[mTemp].tag == "PassThrounghProp")
					{
						GameObject mEffectGameObject = Instantiate(mPassThrounghPropEffect);
						mEffectGameObject.transform.parent = mPorpCoin[mTemp].transform;
						mEffectGameObject.transform.localPosition = new Vector3(0, -3, 13);
						mEffectGameObject.transform.localScale = new Vector3(500f, 500f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[mTemp].transform.rotation;
						mEffectGameObject.transform.localEulerAngles = new Vector3(-180, 0, 0);
					}
					// Effect variants rely on mPropEffect holding at least two entries: index 0
					// for this tag group, index 1 for the next.
					if (mPorpCoin[mTemp].tag == "WeakeningProp"
					|| mPorpCoin[mTemp].tag == "CallSupportProp"
					|| mPorpCoin[mTemp].tag == "StrengthenFire"
					|| mPorpCoin[mTemp].tag == "StrengthenFiringRate"
					|| mPorpCoin[mTemp].tag == "TurnToGoldProp")
					{
						GameObject mEffectGameObject = Instantiate(mPropEffect[0]);
						mEffectGameObject.transform.parent = mPorpCoin[mTemp].transform;
						mEffectGameObject.transform.localPosition = new Vector3(0, 0, 0);
						mEffectGameObject.transform.localScale = new Vector3(100f, 100f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[mTemp].transform.rotation;
					}
					if (
					mPorpCoin[mTemp].tag == "AccelerateProp"
					|| mPorpCoin[mTemp].tag == "ActivationProp"
					|| mPorpCoin[mTemp].tag == "JuhuaProp")
					{
						GameObject mEffectGameObject = Instantiate(mPropEffect[1]);
						mEffectGameObject.transform.parent = mPorpCoin[mTemp].transform;
						mEffectGameObject.transform.localPosition = new Vector3(0, 0, 0);
						mEffectGameObject.transform.localScale = new Vector3(100f, 100f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[mTemp].transform.rotation;
					}
					mPorpCoin.RemoveAt(mTemp);
				}
			}
			else
			{
				for (int i = 0; i < mPorpCoin.Count; i++)
				{
					mPorpCoin[i].SetActive(true);
					mPorpCoin[i].transform.localScale = new Vector3(1, 1, 1);
					if (mPorpCoin[i].tag == "PassThrounghProp")
					{
						GameObject mEffectGameObject = Instantiate(mPassThrounghPropEffect);
						mEffectGameObject.transform.parent = mPorpCoin[i].transform;
						mEffectGameObject.transform.localPosition = new Vector3(0, -3, 13);
						mEffectGameObject.transform.localScale = new Vector3(500f, 500f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[i].transform.rotation;
						mEffectGameObject.transform.localEulerAngles = new Vector3(-180, 0, 0);
					}
					if (mPorpCoin[i].tag == "WeakeningProp"
						|| mPorpCoin[i].tag == "CallSupportProp"
						|| mPorpCoin[i].tag == "StrengthenFire"
						|| mPorpCoin[i].tag == "StrengthenFiringRate"
						|| mPorpCoin[i].tag == "TurnToGoldProp")
					{
						GameObject mEffectGameObject = Instantiate(mPropEffect[0]);
						mEffectGameObject.transform.parent = mPorpCoin[i].transform;
						mEffectGameObject.transform.localPosition = new Vector3(1, 0f, 5);
						mEffectGameObject.transform.localScale = new Vector3(100f, 100f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[i].transform.rotation;
					}
					if (
					mPorpCoin[i].tag == "AccelerateProp"
					|| mPorpCoin[i].tag == "ActivationProp"
					|| mPorpCoin[i].tag == "JuhuaProp")
					{
						GameObject mEffectGameObject = Instantiate(mPropEffect[1]);
						mEffectGameObject.transform.parent = mPorpCoin[i].transform;
						mEffectGameObject.transform.localPosition = new Vector3(1, 0, 5);
						mEffectGameObject.transform.localScale = new Vector3(100f, 100f, 100f);
						mEffectGameObject.transform.rotation = mPorpCoin[i].transform.rotation;
					}
				}
				mPorpCoin.Clear();
			}
		}
	}
	/// <summary>
	/// 显示地上的点
	/// </summary>
	/// <param name="aNumber"></param>
	public void ShowSnakeFood(int aNumber)
	{
		// All or nothing: when fewer than aNumber unrevealed food items remain, none are shown.
		// Each reveal removes the item from the list, so every pick is a different item.
		if(GamePref.sInstance.mCreateSnakeFood.Count >= aNumber)
		{
			for (int i = 0; i < aNumber; i++)
			{
				int mTemp = UnityEngine.Random.Range(0, GamePref.sInstance.mCreateSnakeFood.Count);
				GamePref.sInstance.mCreateSnakeFood[mTemp].SetActive(true);
				GamePref.sInstance.mCreateSnakeFood[mTemp].transform.localScale = new Vector3(1f, 1f, 1f);
				GamePref.sInstance.mCreateSnakeFood[mTemp].GetComponent<CandyController>().StartPlayAnimation();
				GamePref.sInstance.mCreateSnakeFood.RemoveAt(mTemp);
			}
		}
		
	}
	//是否旋转
	public void SetIsRotate(bool aIsRotate)
	{
		mIsRotateLeft = aIsRotate;
		mIsRotateRight = aIsRotate;
	}
	//是否是第二关
	public bool GetIsNotGameType1()
	{
		return mIsNotGameType1;
	}

	public GameObject GetCamera()
	{
		return mCamera;
	}

	public Snake GetSnake()
    {
		return mSnakeScript;
	}

	public GameObject GetPointCenter()
	{
		return mPointCenter;
	}

	//获取蛇朝向的点
	public GameObject GetFollowDir()
	{
		return mFollowDir;
	}
	//创建障碍的个数
	private int CreateObstacleCount()
	{
		int mCount = 0;
		int mIndex = GamePref.sInstance.MaxOpenedLevel;
		
		if(mIndex >= 1 && mIndex <=10)
		{
			if (mIndex == 2 || mIndex % 5 == 0)
			{
				mCount = UnityEngine.Random.Range(30, 50) + UnityEngine.Random.Range(30, 50);
			}
			else
			{
				mCount = UnityEngine.Random.Range(30, 50);
			}
		}
		else if(mIndex >= 11 && mIndex <= 30)
		{
			
			if (mIndex % 5 == 0)
			{
				mCount = UnityEngine.Random.Range(40, 100) + UnityEngine.Random.Range(40, 100);
			}
			else
			{
				mCount = UnityEngine.Random.Range(40, 100);
			}
		}
		else if(mIndex >= 31 && mIndex <= 80)
		{
			if (mIndex % 5 == 0)
			{
				mCount = UnityEngine.Random.Range(50, 110) + UnityEngine.Random.Range(50, 110);
			}
			else
			{
				mCount = UnityEngine.Random.Range(50, 110);
			}
		}
		else if(mIndex >= 81 && mIndex <= 150)
		{
			
			if (mIndex % 5 == 0)
			{
				mCount = UnityEngine.Random.Range(40, 120) + UnityEngine.Random.Range(40, 120);
			}
			else
			{
				mCount = UnityEngine.Random.Range(40, 120);
			}
		}
		else
		{
			if (mIndex % 5 == 0)
			{
				mCount = UnityEngine.Random.Range(50, 150) + UnityEngine.Random.Range(50, 150);
			}
			else
			{
				mCount = UnityEngine.Random.Range(50, 150);
			}
		}

		return mCount;
	}
	//检测障碍发射仪
	private void CheckShowObstacleParent()
	{
		List<GameObject> mCheckShowObstacleParent = new List<GameObject>();
		if (GamePref.sInstance.mShowObstacleParent.Count > 0)
		{
			for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++)
			{
				if (GamePref.sInstance.mShowObstacleParent[i].activeInHierarchy == false)
				{
					mCheckShowObstacleParent.Add(GamePref.sInstance.mShowObstacleParent[i]);
				}
			}
			if (mCheckShowObstacleParent.Count > 0)
			{
				for (int i = 0; i < mCheckShowObstacleParent.Count; i++)
				{
					if (GamePref.sInstance.mShowObstacleParent.Contains(mCheckShowObstacleParent[i]))
					{
						GamePref.sInstance.mShowObstacleParent.Remove(mCheckShowObstacleParent[i]);
					}
					GamePref.sInstance.mHideObstacleParent.Add(mCheckShowObstacleParent[i]);
				}
			}
		}
	}
}
