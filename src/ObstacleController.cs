/*
 * Tracks an obstacle's health, drives its timed behaviours (spinning, regeneration,
 * self-detonation, splitting, periodic growing) and tears it down when it is destroyed. Maximum HP
 * is (MaxOpenedLevel + mWeaponCurrentDamageValue) * 5 / mDivisionIndex, and the z scale of the mHp
 * bar shows the fraction left. Awake subscribes to the game events, and the play and stop handlers
 * set GamePref.mIsStartPlay, which gates every per-tick behaviour in FixedUpdate. Tweens are
 * grouped by DOTween ids 4000, 5000 and 6000 so these handlers can pause or resume a group across
 * all obstacles at once. The code expects a fixed hierarchy: the parent may hold FollowObstacle,
 * the grandparent holds ObstacleMoveAIController and is the object hidden on destruction, and the
 * great-grandparent receives spawned effects.
 */
using System;
using System.Collections.Generic;
using DD;
using DG.Tweening;
using UnityEngine;

public class ObstacleController : MonoBehaviour
{
	[SerializeField]
	private float mMaxHp = 3f;

	[SerializeField]
	private float mCurrentHp = 3f;

	/// <summary>
	/// Health bar whose local z scale is set to mMaxSizeZ * (mCurrentHp / mMaxHp) after every HP
	/// change.
	/// </summary>
	[SerializeField]
	private GameObject mHp;

	[SerializeField]
	private GameObject mChildObstacle;

	/// <summary>
	/// Split generation of this obstacle; it divides maximum HP and only generations below 3 can
	/// split again.
	/// </summary>
	[SerializeField]
	private int mDivisionIndex = 1;

	/// <summary>
	/// Degrees added to the child's z rotation on every fixed step while self-rotating.
	/// </summary>
	private float mRotateZ;

	/// <summary>
	/// Full-health z scale of the health bar.
	/// </summary>
	private float mMaxSizeZ;

	public bool mIsStandsTill;

	public bool mIsFreeMove;

	public bool mIsSelfRotation;

	public bool mIsMagnified;

	public bool mIsAddBlood;

	/// <summary>
	/// Counts fixed steps between regeneration ticks.
	/// </summary>
	private int mAddBloodTimer;

	public bool mIsSelfDetonate;

	/// <summary>
	/// Counts fixed steps until self-detonation starts.
	/// </summary>
	private int mSelfDetonateTimer;

	[SerializeField]
	private GameObject mSelfDetonate;

	/// <summary>
	/// Makes the detonation sequence start only once.
	/// </summary>
	private bool mSelfDetonated;

	public bool mIsDivision;

	[SerializeField]
	private GameObject mDivisionGameObject;

	/// <summary>
	/// Set once a split has happened, whether by the timer or on destruction, so the obstacle
	/// splits at most once.
	/// </summary>
	private bool mIsDivisioned;

	[SerializeField]
	private GameObject mDivisionedPos;

	private int mDivisionTimer;

	public bool mIsFollow;

	[SerializeField]
	private GameObject mFollowPrefab;

	/// <summary>
	/// Keeps the grow-and-shrink loop from being started again by later start events.
	/// </summary>
	private bool mIsPlayed;

	[SerializeField]
	private GameObject mLine;

	/// <summary>
	/// Target read by the delayed callback in ObstacleTriggerChargedBolt, so a second hit within
	/// 0.5 s changes the target the first callback passes.
	/// </summary>
	private GameObject mTempTarget;

	/// <summary>
	/// Registers the handlers in Awake, so events sent before Start still reach this obstacle.
	/// </summary>
	private void Awake()
	{
		DDEvent.AddListener(this, GameEventType.ObstacleStartPlay_障碍开始播放, ObstacleStartPlay, null);
		DDEvent.AddListener(this, GameEventType.ObstacleStopPlay_障碍停止播放, ObstacleStopPlay, null);
		DDEvent.AddListener(this, GameEventType.JuhuaProp_巨化病毒道具, ObstacleJuhuaProp, null);
		DDEvent.AddListener(this, GameEventType.NoJuhuaProp_没有巨化病毒道具, ObstacleNoJuhuaProp, null);
		DDEvent.AddListener(this, GameEventType.InitObstacleState_初始化障碍的状态, InitObstacleState, null);
	}

	private void Start()
	{
		// Example: MaxOpenedLevel 4 and mWeaponCurrentDamageValue 2 give (4 + 2) * 5 / 1 = 30 HP
		// for the first generation and 15 for generation 2.
		mMaxHp = (float)(GamePref.sInstance.MaxOpenedLevel + GamePref.sInstance.mWeaponCurrentDamageValue) * 5f / (float)mDivisionIndex;
		// The bar's scale as set in the prefab is taken as full length.
		mMaxSizeZ = mHp.transform.localScale.z;
		mCurrentHp = mMaxHp;
		if (base.transform.parent.parent.GetComponent<ObstacleMoveAIController>() != null)
		{
			base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().SetObstacleFuncType(mIsStandsTill, mIsFreeMove, mIsFollow);
		}
		if (mIsFollow && base.transform.parent.GetComponent<FollowObstacle>() != null)
		{
			base.transform.parent.GetComponent<FollowObstacle>().SetIsFollow(mIsFollow);
		}
		// A spinning obstacle swaps its own collider for a trigger box on the rotating child, so
		// the hit area turns with the visible model.
		if (mIsSelfRotation)
		{
			mRotateZ = UnityEngine.Random.Range(0.5f, 2.5f);
			GetComponent<BoxCollider>().enabled = false;
			BoxCollider boxCollider = mChildObstacle.AddComponent<BoxCollider>();
			boxCollider.isTrigger = true;
			if (mChildObstacle.name == "Obstacle3")
			{
				boxCollider.size = new Vector3(0.4f, 0.4f, 0.5f);
				boxCollider.center = new Vector3(0f, -1.42f, 0.254f);
			}
			else
			{
				boxCollider.size = new Vector3(0.93f, 0.97f, 1.21f);
				boxCollider.center = new Vector3(0f, 2.84f, 0.62f);
			}
			// Renaming the child means this name check only ever sees the prefab's name.
			mChildObstacle.name = "SelfRotation";
		}
		// Obstacles created while play is already running start their loops and resume the paused
		// tween groups right away.
		if (GamePref.sInstance.mIsObstacleMove)
		{
			ObstacleStartPlay(null);
		}
	}

	private void FixedUpdate()
	{
		if (GamePref.sInstance.mIsStartPlay && mIsSelfRotation)
		{
			mChildObstacle.transform.Rotate(new Vector3(0f, 0f, mRotateZ));
		}
		if (GamePref.sInstance.mIsStartPlay && mIsAddBlood)
		{
			mAddBloodTimer++;
			// The counter reaches 8 on the eighth fixed step, so one HP is restored every 8 steps
			// while below maximum.
			if (mAddBloodTimer > 7)
			{
				if (mCurrentHp < mMaxHp)
				{
					mCurrentHp += 1f;
					mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
				}
				mAddBloodTimer = 0;
			}
		}
		if (GamePref.sInstance.mIsStartPlay && mIsSelfDetonate && !mSelfDetonated)
		{
			mSelfDetonateTimer++;
			// Runs on the 201st fixed step of play; the flag set below keeps it from repeating.
			if (mSelfDetonateTimer > 200)
			{
				mSelfDetonateTimer = 0;
				mSelfDetonated = true;
				// The child grows to 150 over 0.5 s and then shrinks to 50 over 1 s; both tweens
				// use id 5000, so ObstacleStopPlay freezes the sequence midway.
				mChildObstacle.transform.DOScale(new Vector3(150f, 150f, 150f), 0.5f).OnComplete(delegate
				{
					mChildObstacle.transform.DOScale(new Vector3(50f, 50f, 50f), 1f).OnComplete(delegate
					{
						// At the end the blast object is shown, the child is hidden by zero scale
						// and the capsule collider is turned off so the spent obstacle stops
						// colliding.
						mSelfDetonate.SetActive(true);
						mChildObstacle.transform.localScale = new Vector3(0f, 0f, 0f);
						GetComponent<CapsuleCollider>().enabled = false;
						mSelfDetonate.tag = "ObstacleEffect";
						GamePool.SpawnPlayAudio_障碍被消失的声音(this);
						GameObject rocketEffect = GetComponent<RocketEffect>().GetRocketEffect();
						base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().enabled = false;
						if (rocketEffect != null)
						{
						Material showMaterial = GetComponent<RocketEffect>().GetShowMaterial();
						Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
						int i = 0;
						for (int transformCount = showTransforms.Length; i < transformCount; i++)
						{
							// Layers are set on the template before it is copied, so the copy is
							// drawn on this obstacle's layer.
							showTransforms[i].gameObject.layer = base.gameObject.layer;
						}
						GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
						// Parented above the grandparent, so hiding the grandparent later does not
						// hide the effect.
						showEffect.transform.parent = base.transform.parent.parent.parent.transform;
						showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
						showEffect.transform.position = GetComponent<RocketEffect>().GetPosition().position;
						if (showMaterial != null)
						{
							Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
							int j = 0;
							for (int rendererCount = showRenderers.Length; j < rendererCount; j++)
							{
								showRenderers[j].material = showMaterial;
							}
						}
						}
						// mSelfDetonate was tagged just above, so this only returns early when the
						// blast object is missing.
						if (!(mSelfDetonate != null) || !(mSelfDetonate.tag == "ObstacleEffect"))
						{
							return;
						}
						// After 1.5 s the obstacle is counted as cleared and hidden, and the level
						// is checked, unless the game has already ended.
						this.DelayCall(1.5f, delegate
						{
							if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver)
							{
								GamePref.sInstance.mObstacleNumber++;
								if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
								{
									GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
								}
								base.transform.parent.parent.gameObject.SetActive(false);
								GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
								GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
							}
						});
					}).SetId(5000);
				}).SetId(5000);
			}
		}
		// The split block runs last because the early return ends FixedUpdate.
		if (!GamePref.sInstance.mIsStartPlay || !mIsDivision || mIsDivisioned)
		{
			return;
		}
		mDivisionTimer++;
		if (mDivisionTimer > 200)
		{
			mDivisionTimer = 0;
			mIsDivisioned = true;
			// Generations 1 and 2 split into Random.Range(2, 4) pieces, which is 2 or 3, while
			// generation 3 only sets the flag.
			if (mDivisionIndex < 3)
			{
				GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().CreateDivisionObstacle(base.transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
			}
		}
	}

	/// <summary>
	/// Damage equal to the remaining HP destroys the obstacle: with 3 HP left, a hit of 3 goes to
	/// the destruction path, while a hit of 2 leaves 1 HP and a bar at one third of full length.
	/// </summary>
	public void SufferAttack(float mDamage)
	{
		if (mCurrentHp > mDamage)
		{
			GamePool.SpawnPlayAudio_子弹碰撞到障碍的声音(this);
			mCurrentHp -= mDamage;
			mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
			return;
		}
		GamePool.SpawnPlayAudio_障碍被消失的声音(this);
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, 0f);
		// Both branches do the same bookkeeping; the effect branch also stops the mover (except
		// for following obstacles) and spawns a copy of the effect.
		GameObject rocketEffect = GetComponent<RocketEffect>().GetRocketEffect();
		if (rocketEffect != null)
		{
			Material showMaterial = GetComponent<RocketEffect>().GetShowMaterial();
			Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
			int i = 0;
			for (int transformCount = showTransforms.Length; i < transformCount; i++)
			{
				showTransforms[i].gameObject.layer = base.gameObject.layer;
			}
			if (!mIsFollow)
			{
				base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().enabled = false;
			}
			// Counts the obstacle as cleared and removes it from both GamePref lists before
			// ChangeLevel and CheckIsSuccseeed run.
			GamePref.sInstance.mObstacleNumber++;
			if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
			}
			if (GamePref.sInstance.mShowObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mShowObstacleParent.Remove(base.gameObject);
			}
			// Splitting on death is skipped if the timer has already split this obstacle.
			if (mIsDivision && !mIsDivisioned && mDivisionIndex < 3)
			{
				GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().CreateDivisionObstacle(base.transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
			}
			// Hides the grandparent, which takes this obstacle with it.
			base.transform.parent.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
			// The effect is created after the grandparent is hidden; its position comes from the
			// RocketEffect anchor, not from this transform.
			GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
			showEffect.transform.parent = base.transform.parent.parent.parent.transform;
			showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
			showEffect.transform.position = GetComponent<RocketEffect>().GetPosition().position;
			if (showMaterial != null)
			{
				Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
				int j = 0;
				for (int rendererCount = showRenderers.Length; j < rendererCount; j++)
				{
					showRenderers[j].material = showMaterial;
				}
			}
		}
		else
		{
			GamePref.sInstance.mObstacleNumber++;
			if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
			}
			if (GamePref.sInstance.mShowObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mShowObstacleParent.Remove(base.gameObject);
			}
			if (mIsDivision && !mIsDivisioned && mDivisionIndex < 3)
			{
				GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().CreateDivisionObstacle(base.transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
			}
			base.transform.parent.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
		}
		// A following obstacle that has been triggered resets mIsFollowSnake, announces the speed
		// change and adds one to mFollowTimer.
		if (mIsFollow && base.transform.parent.GetComponent<FollowObstacle>().GetIsTrigger())
		{
			GamePref.sInstance.mIsFollowSnake = 0;
			DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
			GamePref.sInstance.mFollowTimer++;
		}
		// With no GameController under the scene parent, everything above has already run and only
		// the coin is skipped.
		GameController[] gameControllers = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController>();
		if (gameControllers.Length <= 0)
		{
			return;
		}
		// Maps the anchor's world position to viewport coordinates in the gameplay camera, then
		// back to world space through the second canvas's camera, so the coin appears at the same
		// spot on screen with z forced to -1.
		Vector3 position = gameControllers[0].GetCamera().GetComponent<Camera>().WorldToViewportPoint(GetComponent<RocketEffect>().GetPosition().position);
		Vector3 vec = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(position);
		vec *= 100f;
		GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.RGCoin, new Vector3(vec.x / 100f, vec.y / 100f, -1f), 1);
	}

	/// <summary>
	/// Replaces maximum HP with the test value and rescales the bar against the current HP.
	/// </summary>
	public void ShowTestText(object data)
	{
		mMaxHp = GamePref.sInstance.mTestObstacleHp;
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
	}

	/// <summary>
	/// Endless loop: wait 3 s, grow to 1.5 over 0.5 s, wait 3 s, shrink back to 1 over 0.5 s, then
	/// start again, for a 7 s cycle tagged 6000.
	/// </summary>
	private void MagnifiedFunction()
	{
		base.transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.5f).SetDelay(3f).OnComplete(delegate
		{
			base.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetDelay(3f).OnComplete(delegate
			{
				MagnifiedFunction();
			}).SetId(6000);
		}).SetId(6000);
	}

	/// <summary>
	/// Besides starting this obstacle's loop once, it resumes tween groups 5000 and 6000 for every
	/// obstacle, since DOTween id calls are global.
	/// </summary>
	public void ObstacleStartPlay(object data)
	{
		if (!mIsPlayed && mIsMagnified)
		{
			MagnifiedFunction();
		}
		mIsPlayed = true;
		GamePref.sInstance.mIsStartPlay = true;
		DOTween.Play(5000);
		DOTween.Play(6000);
	}

	/// <summary>
	/// Pauses both groups globally and clears the shared start flag, which halts all FixedUpdate
	/// behaviour.
	/// </summary>
	public void ObstacleStopPlay(object data)
	{
		GamePref.sInstance.mIsStartPlay = false;
		DOTween.Pause(5000);
		DOTween.Pause(6000);
	}

	/// <summary>
	/// A growing obstacle has its loop paused and its scale reset before the one-off growth, so the
	/// two scale tweens don't fight.
	/// </summary>
	public void ObstacleJuhuaProp(object data)
	{
		if (mIsMagnified)
		{
			DOTween.Pause(6000);
			base.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// Self-detonating obstacles skip the growth; others grow to 1.5 over 0.5 s, hold 4 s and
		// shrink over 0.5 s, all tagged 4000.
		if (!mIsSelfDetonate)
		{
			base.transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.5f).OnComplete(delegate
			{
				base.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetDelay(4f).SetId(4000);
			}).SetId(4000);
		}
	}

	/// <summary>
	/// Only growing obstacles react: the growth is paused, scale reset to 1, and a fresh loop
	/// replaces the paused one.
	/// </summary>
	public void ObstacleNoJuhuaProp(object data)
	{
		if (mIsMagnified)
		{
			DOTween.Pause(4000);
			base.transform.localScale = new Vector3(1f, 1f, 1f);
			MagnifiedFunction();
		}
	}

	/// <summary>
	/// Used for split pieces; it sets HP to full for the new generation, so index 2 with a base of
	/// 30 gives 15 of 15.
	/// </summary>
	public void SetDivisionIndex(int aDivisionIndex)
	{
		mDivisionIndex = aDivisionIndex;
		mMaxHp = (float)(GamePref.sInstance.MaxOpenedLevel + GamePref.sInstance.mWeaponCurrentDamageValue) * 5f / (float)mDivisionIndex;
		// A fixed full length is used instead of the bar's current z, so a partly shrunk bar is
		// not taken as full; if this runs before Start, Start reads back the 130 because the bar
		// is full.
		mMaxSizeZ = 130f;
		mCurrentHp = (float)(GamePref.sInstance.MaxOpenedLevel + GamePref.sInstance.mWeaponCurrentDamageValue) * 5f / (float)mDivisionIndex;
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
	}

	public int GetDivisionIndex()
	{
		return mDivisionIndex;
	}

	public GameObject GetChildObstacle()
	{
		return mChildObstacle;
	}

	/// <summary>
	/// Creates the follow prefab at local origin and unit scale under the given parent, turned to
	/// face aGo.
	/// </summary>
	public GameObject CreateFollowParent(GameObject aGo, Transform parent)
	{
		GameObject follow = UnityEngine.Object.Instantiate(mFollowPrefab);
		follow.transform.parent = parent;
		follow.transform.localScale = new Vector3(1f, 1f, 1f);
		follow.transform.localPosition = new Vector3(0f, 0f, 0f);
		follow.transform.LookAt(aGo.transform.position);
		return follow;
	}

	/// <summary>
	/// Resets growth and any finished detonation: a growing obstacle returns to scale 1 with groups
	/// 4000 and 6000 paused.
	/// </summary>
	public void InitObstacleState(object data)
	{
		if (mIsMagnified)
		{
			DOTween.Pause(4000);
			DOTween.Pause(6000);
			base.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// Continues only for a self-detonating obstacle whose blast object is currently active.
		if (!mIsSelfDetonate || !(mSelfDetonate != null) || !mSelfDetonate.activeInHierarchy)
		{
			return;
		}
		// A tagged blast means detonation finished, so the obstacle gets the same clearing
		// bookkeeping as the delayed call; otherwise the child's scale is restored to 100.
		if (mSelfDetonate.tag == "ObstacleEffect")
		{
			GamePref.sInstance.mObstacleNumber++;
			if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
			}
			if (GamePref.sInstance.mShowObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mShowObstacleParent.Remove(base.gameObject);
			}
			base.transform.parent.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
		}
		else
		{
			mChildObstacle.transform.localScale = new Vector3(100f, 100f, 100f);
		}
	}

	private List<Vector3> GetObstacleMoveVector()
	{
		List<Vector3> moveVectors = new List<Vector3>();
		float propDistance = Vector3.Distance(base.transform.position, GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetPropParent().transform.position);
		GameObject snake = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetSnake().gameObject;
		float snakeDistance = Vector3.Distance(base.transform.position, snake.transform.position);
		float chordAngle = 2f * (Mathf.Asin(snakeDistance / (2f * propDistance)) * 360f / ((float)Math.PI * 2f));
		DDLog.Log(base.transform.parent.gameObject.name, propDistance, snakeDistance, chordAngle);
		return moveVectors;
	}

	public GameObject GetLine()
	{
		return mLine;
	}

	/// <summary>
	/// Behaves like SufferAttack but plays no hit sound while HP remains and skips the follow-speed
	/// reset after destruction.
	/// </summary>
	public void ObstacleTriggerElectricSaw(float mDamage)
	{
		if (mCurrentHp > mDamage)
		{
			mCurrentHp -= mDamage;
			mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
			return;
		}
		GamePool.SpawnPlayAudio_障碍被消失的声音(this);
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, 0f);
		GameObject rocketEffect = GetComponent<RocketEffect>().GetRocketEffect();
		if (rocketEffect != null)
		{
			Material showMaterial = GetComponent<RocketEffect>().GetShowMaterial();
			Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
			int i = 0;
			for (int transformCount = showTransforms.Length; i < transformCount; i++)
			{
				showTransforms[i].gameObject.layer = base.gameObject.layer;
			}
			if (!mIsFollow)
			{
				base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().enabled = false;
			}
			GamePref.sInstance.mObstacleNumber++;
			if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
			}
			if (GamePref.sInstance.mShowObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mShowObstacleParent.Remove(base.gameObject);
			}
			if (mIsDivision && !mIsDivisioned && mDivisionIndex < 3)
			{
				GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().CreateDivisionObstacle(base.transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
			}
			base.transform.parent.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
			GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
			showEffect.transform.parent = base.transform.parent.parent.parent.transform;
			showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
			showEffect.transform.position = GetComponent<RocketEffect>().GetPosition().position;
			if (showMaterial != null)
			{
				Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
				int j = 0;
				for (int rendererCount = showRenderers.Length; j < rendererCount; j++)
				{
					showRenderers[j].material = showMaterial;
				}
			}
		}
		else
		{
			GamePref.sInstance.mObstacleNumber++;
			if (GamePref.sInstance.mObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mObstacleParent.Remove(base.gameObject);
			}
			if (GamePref.sInstance.mShowObstacleParent.Contains(base.gameObject))
			{
				GamePref.sInstance.mShowObstacleParent.Remove(base.gameObject);
			}
			if (mIsDivision && !mIsDivisioned && mDivisionIndex < 3)
			{
				GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().CreateDivisionObstacle(base.transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
			}
			base.transform.parent.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
		}
		GameController[] gameControllers = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController>();
		if (gameControllers.Length <= 0)
		{
			return;
		}
		Vector3 position = gameControllers[0].GetCamera().GetComponent<Camera>().WorldToViewportPoint(GetComponent<RocketEffect>().GetPosition().position);
		Vector3 vec = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(position);
		vec *= 100f;
		GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.RGCoin, new Vector3(vec.x / 100f, vec.y / 100f, -1f), 1);
	}

	/// <summary>
	/// Halts a free-moving obstacle and flags its FollowObstacle with the target, then undoes both
	/// after 0.5 s.
	/// </summary>
	public void ObstacleTriggerChargedBolt(GameObject mTarget)
	{
		mTempTarget = mTarget;
		if (mIsFreeMove && base.transform.parent.parent.GetComponent<ObstacleMoveAIController>() != null)
		{
			base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().ObstacleStopMove(null);
		}
		if (base.transform.parent.GetComponent<FollowObstacle>() != null)
		{
			base.transform.parent.GetComponent<FollowObstacle>().SetIsHaveChargedBoltFunc(aIsHaveChargedBoltFunc: true, mTarget);
		}
		this.DelayCall(0.5f, delegate
		{
			// The undo runs only if the game is still in PlayGame when the delay ends; otherwise
			// the obstacle stays halted.
			if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame)
			{
				if (mIsFreeMove && base.transform.parent.parent.GetComponent<ObstacleMoveAIController>() != null)
				{
					base.transform.parent.parent.GetComponent<ObstacleMoveAIController>().ObstacleMoveing(null);
				}
				if (base.transform.parent.GetComponent<FollowObstacle>() != null)
				{
					base.transform.parent.GetComponent<FollowObstacle>().SetIsHaveChargedBoltFunc(aIsHaveChargedBoltFunc: false, mTempTarget);
				}
			}
		});
	}

	/// <summary>
	/// Recomputes maximum HP from the current globals, takes the bar's present z as full length and
	/// refills HP.
	/// </summary>
	public void SetHp()
	{
		mMaxHp = (float)(GamePref.sInstance.MaxOpenedLevel + GamePref.sInstance.mWeaponCurrentDamageValue) * 5f / (float)mDivisionIndex;
		mMaxSizeZ = mHp.transform.localScale.z;
		mCurrentHp = mMaxHp;
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
	}
}
