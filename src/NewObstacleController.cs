/*
 * Runs one obstacle's hit points and timed behaviours while the game is in PlayGame. Start rolls a
 * max HP from GamePref's current obstacle HP times a random factor. Update counts frames to drive
 * healing, spinning, self-detonation and splitting. SufferAttack shortens the HP bar, or on a
 * lethal hit removes the parent from GamePref's lists, marks it dead, destroys it, notifies GameAI
 * and awards coins. Handlers registered in Awake react to global events, and every tween or delay
 * id is built from the parent's name, which must parse as an integer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using DD;

public class NewObstacleController : MonoBehaviour {
	[SerializeField]
	private GameObject mHp;
	[SerializeField]
	private GameObject mHpBackGround;
	[SerializeField]
	private float mMaxHp = 3f;
	[SerializeField]
	private float mCurrentHp = 3f;
	/// <summary>
	/// Full z-length of the HP bar; Start and the HP setters overwrite it with the background's
	/// z-scale, so the 150 only matters before they run.
	/// </summary>
	private float mMaxSizeZ = 150f;
	/// <summary>
	/// Degrees added to the child's z rotation every frame; it is only rolled in Start, so turning
	/// on mIsSelfRotation later leaves it at 0.
	/// </summary>
	private float mRotateZ;
	public bool mIsFollow;
	[SerializeField]
	private GameObject mLine;

	[SerializeField]
	private GameObject mChildObstacle;

	public bool mIsAddBlood;
	/// <summary>
	/// Frame counter for healing; it is reset after each tick, so healing is frame-rate dependent.
	/// </summary>
	private int mAddBloodTimer;
	[SerializeField]
	private GameObject mAddBloodEffect;
	public bool mIsMagnified;
	public bool mIsSelfRotation;
	public bool mIsSelfDetonate;
	/// <summary>
	/// Frames counted toward the start of the detonation sequence.
	/// </summary>
	private int mSelfDetonateTimer;
	[SerializeField]
	private GameObject mSelfDetonate;
	[SerializeField]
	private bool mSelfDetonated;
	public bool mIsDivision;
	[SerializeField]
	private GameObject mDivisionGameObject;
	/// <summary>
	/// Makes the timed split happen once; it also stops a lethal hit from splitting an obstacle
	/// that has already split.
	/// </summary>
	private bool mIsDivisioned;
	[SerializeField]
	private GameObject mDivisionedPos;
	private int mDivisionTimer;
	[SerializeField]
	private int mDivisionIndex = 1;
	[SerializeField]
	private ChildObstacleController[] mChildObstacleControllers;

	void Awake() {
		// Each handler takes the event's data object and ignores it.
		DD.DDEvent.AddListener(this, GameEventType.JuhuaProp_巨化病毒道具, ObstacleJuhuaProp, null);
		DD.DDEvent.AddListener(this, GameEventType.NoJuhuaProp_没有巨化病毒道具, ObstacleNoJuhuaProp, null);
		DD.DDEvent.AddListener(this, GameEventType.HideLine_隐藏激光, HideLine, null);
		DD.DDEvent.AddListener(this, GameEventType.DeleteSelfDetonated_删除自爆过的障碍, DeleteSelfDetonated, null);
	}
	
	void Start() {
		// The cast truncates: base 10 × 1.23 = 12.3 gives 12, and a small base can give 0, which
		// SufferAttack later replaces.
		mMaxHp = (int)(GamePref.sInstance.mCurrentObstacleHp * UnityEngine.Random.Range(0.6f, 1.4f));
		// The bar's full length follows the prefab's background scale.
		mMaxSizeZ = mHpBackGround.transform.localScale.z;
		mCurrentHp = mMaxHp;
		if(mIsSelfRotation) {
			mRotateZ = UnityEngine.Random.Range(0.5f, 2.5f);
		}
	}

	void Update() {
		if(GamePref.sInstance.mGameState == GamePref.GameState.PlayGame) {
			if(mIsAddBlood) {
				mAddBloodTimer++;
				// The counter passes 7 on its 8th increment, so a heal tick happens every 8
				// frames.
				if(mAddBloodTimer > 7) {
					if(mCurrentHp < mMaxHp) {
						// Heals one sixth of the current weapon damage, truncated: damage 20 gives
						// 3 HP per tick. The check above stops further ticks only once HP reaches
						// the maximum.
						mCurrentHp = mCurrentHp + (int)(GamePref.sInstance.mWeaponCurrentDamageValue / 6d);
						mAddBloodEffect.SetActive(true);
						// Bar length is the full length times the HP fraction: 150 × (6 / 12) =
						// 75.
						mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
					} else {
						mAddBloodEffect.SetActive(false);
					}
					mAddBloodTimer = 0;
				}
			}
			if(mIsSelfRotation && mChildObstacle != null) {
				mChildObstacle.transform.Rotate(new Vector3(0, 0, mRotateZ));
			}
			if(mIsSelfDetonate && !mSelfDetonated) {
				mSelfDetonateTimer++;
				// The sequence starts on the 201st counted frame, and mSelfDetonated is set first
				// so it starts only once.
				if(mSelfDetonateTimer > 200) {
					mSelfDetonateTimer = 0;
					mSelfDetonated = true;
					// Swells to 150 over 0.5 s, shrinks to 50 over 1 s, then explodes. Both tweens
					// carry id 5000 + the parent's number, so SufferAttack and DeleteSelfDetonated
					// can kill the chain.
					mChildObstacle.transform.DOScale(new Vector3(150, 150, 150), 0.5f).OnComplete(delegate() {
						mChildObstacle.transform.DOScale(new Vector3(50, 50, 50), 1f).OnComplete(delegate() {
							// Turns off the collider, hides the child by zero scale and stops the
							// parent's NewObstacleParent. The ObstacleEffect tag is also the
							// condition checked further down.
							GetComponent<CapsuleCollider>().enabled = false;
							mSelfDetonate.SetActive(true);
							mChildObstacle.transform.localScale = new Vector3(0, 0, 0);
							transform.parent.GetComponent<NewObstacleParent>().enabled = false;
							mSelfDetonate.tag = "ObstacleEffect";
							// A pooled explosion effect is parented under mSelfDetonate at a fixed
							// local offset, rotation and scale.
							GameObject obj = GamePool.Spawn自爆特效_zibao(this).gameObject;
							obj.transform.parent = mSelfDetonate.transform;
							obj.transform.localPosition = new Vector3(0, 0, 33);
							obj.transform.localEulerAngles = new Vector3(-180, 0, 0);
							obj.transform.localScale = new Vector3(100, 100, 100);
							GamePool.SpawnPlayAudio_障碍被消失的声音(this);
							// The rocket effect's transforms take this obstacle's layer before
							// cloning, so the clone inherits it. The clone is parented to the
							// grandparent, so it outlives the parent being destroyed.
							GameObject rocketEffect = GetComponent<RocketEffect>().GetRocketEffect();
							if(rocketEffect != null) {
							Material showMaterial = GetComponent<RocketEffect>().GetShowMaterial();
							Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
							for(int i = 0; i < showTransforms.Length; i++) {
								showTransforms[i].gameObject.layer = gameObject.layer;
							}
							transform.parent.GetComponent<NewObstacleParent>().enabled = false;
							GameObject showEffect = Instantiate(rocketEffect);
							showEffect.transform.parent = transform.parent.parent.transform;
							showEffect.transform.localScale = new Vector3(1, 1, 1);
							showEffect.transform.position = GetComponent<RocketEffect>().GetPosition().position;
							if(showMaterial != null) {
								Renderer[] showMateri = showEffect.GetComponentsInChildren<Renderer>();
								for(int i = 0; i < showMateri.Length; i++) {
									showMateri[i].material = showMaterial;
								}
							}
							}
							if(mSelfDetonate != null && mSelfDetonate.tag == "ObstacleEffect") {
								// The delay name is recorded in GamePref so SufferAttack and
								// DeleteSelfDetonated can cancel the pending removal; a parent
								// named "7" gives "SelfDetonated7".
								GamePref.sInstance.mDelayName.Add("SelfDetonated" + int.Parse(transform.parent.gameObject.name));
								//此方法在1秒后删除自爆过的障碍
								this.DelayCall("SelfDetonated" + int.Parse(transform.parent.gameObject.name), 1f, () => {
									// After one second, unless the game is over, this runs the
									// same teardown as a kill: count it, unlist the parent, spawn
									// a coin, mark Death, destroy it, and ask GameAI to change
									// level and check success.
									if(GamePref.sInstance.mGameState != GamePref.GameState.GameOver) {
										GamePref.sInstance.mObstacleNumber++;
										if(GamePref.sInstance.mObstacleParent.Contains(transform.parent.gameObject)) {
											GamePref.sInstance.mObstacleParent.Remove(transform.parent.gameObject);
										}
										if(GamePref.sInstance.mShowObstacleParent.Contains(transform.parent.gameObject)) {
											GamePref.sInstance.mShowObstacleParent.Remove(transform.parent.gameObject);
										}
										if(transform.parent.GetComponent<NewObstacleParent>() != null) {
											transform.parent.GetComponent<NewObstacleParent>().CheckShowObstacleParent();
										}
										GameController[] gameControllers = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController>();
										if(gameControllers.Length > 0) { //生成金币个数
											// Maps the effect's world position to the viewport of
											// the game camera, then back to world space in the
											// second canvas's camera. The ×100 and /100 cancel
											// out, and z is forced to -1.
											Vector3 v1 = gameControllers[0].GetCamera().GetComponent<Camera>().WorldToViewportPoint(GetComponent<RocketEffect>().GetPosition().position);
											Vector3 v2 = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(v1);
											v2 = v2 * 100;
											GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.RGCoin, new Vector3(v2.x / 100, v2.y / 100, -1), 1);
										}
										transform.parent.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Death;
										transform.parent.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Death;
										mSelfDetonate.tag = "Untagged";
										mSelfDetonate.SetActive(false);
										Destroy(transform.parent.gameObject);
										GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
										GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
									}
								});
							}
						}).SetId(5000 + int.Parse(transform.parent.gameObject.name));
					}).SetId(5000 + int.Parse(transform.parent.gameObject.name));
				}
			}
			if(mIsDivision && !mIsDivisioned) {
				mDivisionTimer++;
				// After 201 counted frames the obstacle splits once, while its generation is below
				// 3. Random.Range(2, 4) on ints excludes 4, so it makes 2 or 3 pieces.
				if(mDivisionTimer > 200) {
					mDivisionTimer = 0;
					mIsDivisioned = true;
					if(mDivisionIndex < 3) {
						GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetObstacleParent().GetComponent<ObstacleParentController>().CreateDivisionObstacle(transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
					}
				}
			}
		}
	}

	/// <summary>
	/// 这个方法中 如果血量为0就死亡
	/// </summary>
	public void SufferAttack(float mDamage) {
		// Strictly greater: damage equal to the remaining HP kills, so HP 5 and damage 5 takes the
		// death branch.
		if(mCurrentHp > mDamage) {
			GamePool.SpawnPlayAudio_子弹碰撞到障碍的声音(this);
			mCurrentHp = mCurrentHp - mDamage;
			// Fallback for a max HP truncated to 0, so the bar fraction below never divides by
			// zero.
			if(mMaxHp == 0) {
				mMaxHp = (GamePref.sInstance.MaxOpenedLevel + GamePref.sInstance.mWeaponCurrentDamageValue) * 5f;
			}
			mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
			// Called on every hit that does not kill.
			transform.parent.GetComponent<NewObstacleParent>().SetCutSpeed();
		} else { //障碍死亡
			// A lethal hit on a self-detonating obstacle kills its swell tweens and marks it
			// detonated, so Update never starts the sequence again.
			if(mIsSelfDetonate) {
				mSelfDetonate.tag = "Untagged";
				mSelfDetonate.SetActive(false);
				DOTween.Kill(5000 + int.Parse(transform.parent.gameObject.name), false);
				mSelfDetonateTimer = 0;
				mSelfDetonated = true;
			}
			// Cancels any pending one-second removal scheduled for this parent.
			List<string> delayNames = GamePref.sInstance.mDelayName;
			if(delayNames != null && delayNames.Count > 0) {
				for(int i = 0; i < delayNames.Count; i++) {
					if(delayNames[i] == "SelfDetonated" + int.Parse(transform.parent.gameObject.name)) {
						this.DelayKill(delayNames[i]);
					}
				}
			}
			GamePool.SpawnPlayAudio_障碍被消失的声音(this);
			mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, 0);
			GameObject rocketEffect = GetComponent<RocketEffect>().GetRocketEffect();
			// The two branches differ only in cloning the rocket effect; the bookkeeping is the
			// same in both.
			if(rocketEffect != null) {
				Material showMaterial = GetComponent<RocketEffect>().GetShowMaterial();
				Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
				for(int i = 0; i < showTransforms.Length; i++) {
					showTransforms[i].gameObject.layer = gameObject.layer;
				}
				// Counts the kill and drops the parent from both GamePref lists before the parent
				// re-checks the shown list.
				GamePref.sInstance.mObstacleNumber++;
				if(GamePref.sInstance.mObstacleParent.Contains(transform.parent.gameObject)) {
					GamePref.sInstance.mObstacleParent.Remove(transform.parent.gameObject);
				}
				if(GamePref.sInstance.mShowObstacleParent.Contains(transform.parent.gameObject)) {
					GamePref.sInstance.mShowObstacleParent.Remove(transform.parent.gameObject);
				}
				if(transform.parent.GetComponent<NewObstacleParent>() != null) {
					transform.parent.GetComponent<NewObstacleParent>().CheckShowObstacleParent();
				}
				//激光的效果 20150417
				if(mIsFollow && transform.parent.GetComponent<NewObstacleParent>().GetIsStartFollow() && GamePref.sInstance.mFollowTimer < 25) {
					GamePref.sInstance.mIsFollowSnake = 0;
					DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
					GamePref.sInstance.mFollowTimer = GamePref.sInstance.mFollowTimer + 1;
				}
				// Dying before the timed split spawns the split pieces at once.
				if(mIsDivision && !mIsDivisioned && mDivisionIndex < 3) {
					GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetObstacleParent().GetComponent<ObstacleParentController>().CreateDivisionObstacle(transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
				}
				transform.parent.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Death;
				transform.parent.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Death;
				// Unity defers Destroy until the end of the frame, so transform.parent is still
				// valid for placing the effect below.
				Destroy(transform.parent.gameObject);
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
				GameObject showEffect = Instantiate(rocketEffect);
				showEffect.transform.parent = transform.parent.parent.transform;
				showEffect.transform.localScale = new Vector3(1, 1, 1);
				showEffect.transform.position = GetComponent<RocketEffect>().GetPosition().position;
				if(showMaterial != null) {
					Renderer[] showMateri = showEffect.GetComponentsInChildren<Renderer>();
					for(int i = 0; i < showMateri.Length; i++) {
						showMateri[i].material = showMaterial;
					}
				}
			} else {
				GamePref.sInstance.mObstacleNumber++;
				if(GamePref.sInstance.mObstacleParent.Contains(transform.parent.gameObject)) {
					GamePref.sInstance.mObstacleParent.Remove(transform.parent.gameObject);
				}
				if(GamePref.sInstance.mShowObstacleParent.Contains(transform.parent.gameObject)) {
					GamePref.sInstance.mShowObstacleParent.Remove(transform.parent.gameObject);
				}
				if(transform.parent.GetComponent<NewObstacleParent>() != null) {
					transform.parent.GetComponent<NewObstacleParent>().CheckShowObstacleParent();
				}
				//激光的效果 20150417
				if(mIsFollow && transform.parent.GetComponent<NewObstacleParent>().GetIsStartFollow() && GamePref.sInstance.mFollowTimer < 25) {
					GamePref.sInstance.mIsFollowSnake = 0;
					DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
					GamePref.sInstance.mFollowTimer = GamePref.sInstance.mFollowTimer + 1;
				}
				if(mIsDivision && !mIsDivisioned && mDivisionIndex < 3) {
					GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetObstacleParent().GetComponent<ObstacleParentController>().CreateDivisionObstacle(transform.parent.gameObject, UnityEngine.Random.Range(2, 4), mDivisionIndex, mDivisionGameObject, mDivisionedPos);
				}
				transform.parent.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Death;
				transform.parent.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Death;
				Destroy(transform.parent.gameObject);
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
			}
			// If the parent reports IsCreateCoin, or has no NewObstacleParent, a flying coin
			// spawns at the effect's position. Otherwise mObstacleCoinValue is added directly and
			// ChangeCoin is sent.
			GameController[] gameControllers = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController>();
			if(gameControllers.Length > 0) { //生成金币个数
				if(transform.parent.GetComponent<NewObstacleParent>() != null) {
					if(transform.parent.GetComponent<NewObstacleParent>().IsCreateCoin()) {
						Vector3 v1 = gameControllers[0].GetCamera().GetComponent<Camera>().WorldToViewportPoint(GetComponent<RocketEffect>().GetPosition().position);
						Vector3 v2 = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(v1);
						v2 = v2 * 100;
						GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.RGCoin, new Vector3(v2.x / 100, v2.y / 100, -1), 1);
					} else {
						float CoinValue = GamePref.sInstance.mObstacleCoinValue;
						GamePref.sInstance.mCurrentCoinNumber = GamePref.sInstance.mCurrentCoinNumber + CoinValue;
						DD.DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
					}
				} else {
					Vector3 v1 = gameControllers[0].GetCamera().GetComponent<Camera>().WorldToViewportPoint(GetComponent<RocketEffect>().GetPosition().position);
					Vector3 v2 = GameObject.Find("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera>().ViewportToWorldPoint(v1);
					v2 = v2 * 100;
					GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent>().CreateShowCoin(CoinType.RGCoin, new Vector3(v2.x / 100, v2.y / 100, -1), 1);
				}
			}
		}
	}

	//单机没格子
	public void SetCurrentHp() {
		// Rerolls max HP but keeps the bar's current fraction: a bar of 75 out of 150 with a new
		// max of 12 gives current HP 6.
		mMaxHp = (int)(GamePref.sInstance.mCurrentObstacleHp * UnityEngine.Random.Range(0.6f, 1.4f));
		mMaxSizeZ = mHpBackGround.transform.localScale.z;
		mCurrentHp = mHp.transform.localScale.z * mMaxHp / mMaxSizeZ;
	}

	//创建障碍时执行的方法
	public void ShowObstacleFunc() {
		//判断障碍是否巨化
		if(mIsMagnified) {
			// Starts the repeating scale pulse.
			MagnifiedFunction();
		}
		//自爆障碍
		if(mIsSelfDetonate) {
			// Resets the countdown so detonation waits a full 201 frames from creation.
			mSelfDetonateTimer = 0;
		}
	}

	//巨化
	private void MagnifiedFunction() {
		if(GamePref.sInstance.mGameState == GamePref.GameState.PlayGame) {
			// Resets to scale 1, waits 3 s, grows to 1.5 over 0.5 s, waits 3 s, shrinks back and
			// repeats. The loop stops only when the game is not in PlayGame at restart. Id 6000 is
			// shared by all obstacles, so pausing it affects every magnified one.
			transform.localScale = new Vector3(1, 1, 1);
			transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.5f).SetDelay(3).OnComplete(delegate() {
				transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetDelay(3).OnComplete(delegate() {
					MagnifiedFunction();
				}).SetId(6000);
			}).SetId(6000);
		}
	}

	public GameObject GetChildObstacle() {
		return mChildObstacle;
	}

	//设置血量
	public void SetDivisionIndex(int aDivisionIndex) {
		mDivisionIndex = aDivisionIndex;
		// The truncated roll is divided by the generation in integer division: a roll of 12 at
		// index 2 gives 6. The bar is then shown full.
		mMaxHp = (int)(GamePref.sInstance.mCurrentObstacleHp * UnityEngine.Random.Range(0.6f, 1.4f)) / mDivisionIndex;
		mMaxSizeZ = mHpBackGround.transform.localScale.z;
		mCurrentHp = mMaxHp;
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ);
	}
	//单机没格子
	public void SetHp() {
		// Same as SetDivisionIndex but keeps the current generation.
		mMaxHp = (int)(GamePref.sInstance.mCurrentObstacleHp * UnityEngine.Random.Range(0.6f, 1.4f)) / mDivisionIndex;
		mMaxSizeZ = mHpBackGround.transform.localScale.z;
		mCurrentHp = mMaxHp;
		mHp.transform.localScale = new Vector3(mHp.transform.localScale.x, mHp.transform.localScale.y, mMaxSizeZ * (mCurrentHp / mMaxHp));
	}

	//获得激光GamteObject
	public GameObject GetLine() {
		return mLine;
	}
	//病毒巨化道具
	public void ObstacleJuhuaProp(object data) {
		// Pausing id 6000 halts every magnified obstacle's pulse. Obstacles that are not
		// self-detonating then grow to 1.5 and shrink back after 4 s under id 4000.
		if(mIsMagnified) { //如果是巨化障碍，暂停之前巨化的6000动画
			DOTween.Pause(6000);
			transform.localScale = new Vector3(1, 1, 1);
		}
		if(!mIsSelfDetonate) {
			transform.DOScale(new Vector3(1.5f, 1.5f, 1.5f), 0.5f).OnComplete(delegate() {
				transform.DOScale(new Vector3(1, 1, 1), 0.5f).SetDelay(4f).SetId(4000);
			}).SetId(4000);
		}
	}
	//没有病毒巨化道具
	public void ObstacleNoJuhuaProp(object data) {
		// Pauses the prop's id-4000 tweens rather than killing them, resets the scale and restarts
		// the pulse loop.
		if(mIsMagnified) { //如果是巨化障碍，暂停巨化道具的4000动画并重新开始巨化
			DOTween.Pause(4000);
			transform.localScale = new Vector3(1, 1, 1);
			MagnifiedFunction();
		}
	}

	/// <summary>
	/// 判断自爆障碍是否自爆过，true表示自爆过，false表示没有自爆过
	/// </summary>
	/// <returns><c>true</c>, if detonated was selfed, <c>false</c> otherwise.</returns>
	public bool GetSelfDetonated() {
		return mSelfDetonated;
	}

	//隐藏激光
	public void HideLine(object data) {
		// Only followed obstacles that have a line hide it.
		if(mIsFollow && mLine != null) {
			mLine.SetActive(false);
		}
	}

	//获取自爆动画
	public GameObject GetSelfDetonateEffect() {
		return mSelfDetonate;
	}

	//清除自爆过的障碍方法，用于激光头取消追踪
	public void DeleteSelfDetonated(object data) {
		// Acts only on obstacles that have already begun detonating. It kills their tweens and
		// pending delay, then does the kill bookkeeping, but deactivates the parent instead of
		// destroying it and awards no coin.
		if(mIsSelfDetonate && mSelfDetonated) {
			if(mIsSelfDetonate) {
				DOTween.Kill(5000 + int.Parse(transform.parent.gameObject.name), false);
			}
			List<string> delayNames = GamePref.sInstance.mDelayName;
			if(delayNames != null && delayNames.Count > 0) {
				for(int i = 0; i < delayNames.Count; i++) {
					if(delayNames[i] == "SelfDetonated" + int.Parse(transform.parent.gameObject.name)) {
						this.DelayKill(delayNames[i]);
					}
				}
			}
			GamePref.sInstance.mObstacleNumber++;
			if(GamePref.sInstance.mObstacleParent.Contains(transform.parent.gameObject)) {
				GamePref.sInstance.mObstacleParent.Remove(transform.parent.gameObject);
			}
			if(GamePref.sInstance.mShowObstacleParent.Contains(transform.parent.gameObject)) {
				GamePref.sInstance.mShowObstacleParent.Remove(transform.parent.gameObject);
			}
			if(transform.parent.GetComponent<NewObstacleParent>() != null) {
				transform.parent.GetComponent<NewObstacleParent>().CheckShowObstacleParent();
			}
			transform.parent.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Death;
			transform.parent.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Death;
			transform.parent.gameObject.SetActive(false);
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();
		}
	}

	public ChildObstacleController[] GetChildObstacleControllers() {
		return mChildObstacleControllers;
	}
}
