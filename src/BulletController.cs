/*
 * Runs one projectile against obstacles. Start picks a damage value from GamePref based on the
 * parent object's name. SetBulletType, SetFlameBullet and SetSubWeaponMaterial set the bullet's
 * behaviour, collider and look before it flies. On touching an object tagged "Obstacle" during
 * PlayGame, OnTriggerEnter and OnTriggerStay may spawn a coin effect, then run the reaction for
 * the bullet's type. Next they destroy the bullet, or its whole parent group when it is the last
 * BulletController there, and apply damage through NewObstacleController. OnDestroy then spawns
 * the type's pooled sound and effect. Shared game state is read from GamePref.sInstance
 * throughout.
 */
using UnityEngine;

public class BulletController: MonoBehaviour
{

	/// <summary>
	/// Set once in Start and passed to SufferAttack, unless the max-level sub-weapon rule replaces
	/// it with a multiple of obstacle HP.
	/// </summary>
	private float mDamageValue;
	/// <summary>
	/// Stays at default(BulletType) unless SetBulletType is called. The default value is handled as
	/// the main-weapon case: a skin-based explosion and no max-level override.
	/// </summary>
	private BulletType mBulletType;

	/// <summary>
	/// Indexed directly by SetSubWeaponMaterial, so callers must pass an index inside this array.
	/// </summary>
	[SerializeField]
	private Material[] mSubWeaponMaterials;

	/// <summary>
	/// Prefab instantiated on a ChargedBolt contact and handed to nearby NewObstacleParent objects.
	/// </summary>
	[SerializeField]
	private GameObject mSubWeaponChargedBoltBullet;

	/// <summary>
	/// This field and the next five are child visuals. SetFlameBullet enables them for cases 0 to 5
	/// in declaration order: flame, frozen, flying cutter, charged bolt, rebound, water cannon.
	/// </summary>
	[SerializeField]
	private GameObject mFlame;

	[SerializeField]
	private GameObject mFrozen;

	[SerializeField]
	private GameObject mFlyingCutter;

	[SerializeField]
	private GameObject mChargedBolt;

	[SerializeField]
	private GameObject mRebound;

	[SerializeField]
	private GameObject mWaterCannon;

	/// <summary>
	/// How many obstacle trigger callbacks a Rebound bullet survives. Both Enter and every Stay
	/// step decrement it, so starting from 3 the third callback destroys the bullet.
	/// </summary>
	private int mTriggerTimer = 3;

	/// <summary>
	/// Pooled object registered through SetSpawnBulletObect. It is despawned back to GamePool when
	/// the final branch of a trigger handler runs, then cleared so a later callback cannot despawn
	/// it twice.
	/// </summary>
	private GameObject mSpawnBulletObect;

	/// <summary>
	/// The parent named "Bullet" gets the current weapon damage, doubled under mIsStrengthenFire (5
	/// becomes 10). "SubWeaponBullet" picks one of eight values by mSBDUSTypeIndex. Any other
	/// parent gets a flat 2. A parent transform is required.
	/// </summary>
	void Start ()
	{
		if (transform.parent.gameObject.name == "Bullet") {
			if (GamePref.sInstance.mIsStrengthenFire) {
				mDamageValue = GamePref.sInstance.mWeaponCurrentDamageValue * 2;
			} else {
				mDamageValue = GamePref.sInstance.mWeaponCurrentDamageValue;
			}
		} else if (transform.parent.gameObject.name == "SubWeaponBullet") {
			// Only indices 0 to 7 are matched. Any other index leaves mDamageValue at its field
			// default of 0.
			switch (GamePref.sInstance.mSBDUSTypeIndex) {
			case 0:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue1;
				break;
			case 1:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue2;
				break;
			case 2:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue3;
				break;
			case 3:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue4;
				break;
			case 4:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue5;
				break;
			case 5:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue6;
				break;
			case 6:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue7;
				break;
			case 7:
				mDamageValue = GamePref.sInstance.mSubWeaponDamageValue8;
				break;
			}
		} else {
			mDamageValue = 2;
		}
	}

	void Update ()
	{

	}

	/// <summary>
	/// Reacts only while the game is in PlayGame and only to colliders tagged "Obstacle".
	/// </summary>
	void OnTriggerEnter (Collider collider)
	{
		if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame && collider.gameObject.tag == "Obstacle") {

			// Taken before any Destroy call. Because Unity defers Destroy to the end of the frame,
			// the count includes this bullet, so Length == 1 means it is the last sibling and the
			// whole parent group is removed.
			BulletController[] allBullets = transform.parent.GetComponentsInChildren<BulletController> ();

			if (GamePref.sInstance.mIsTurnToGoldProp) {

				// With the gold prop active, the hit point is converted from the game camera's
				// viewport into the world space of the Main Camera under "GameSceneCanvas (1)" to
				// place a coin effect there.
				GameController[] mGC = GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController> ();

				if (mGC.Length > 0) {

					Vector3 vector3 = mGC [0].GetCamera ().GetComponent<Camera> ().WorldToViewportPoint (transform.position);

					Vector3 mVector3 = GameObject.Find ("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera> ().ViewportToWorldPoint (vector3);

					// x and y are scaled up here and back down in the call below, so they reach
					// CreateShowCoin at their world value while z is replaced with -1.
					mVector3 *= 100;

					GameObject.Find ("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent> ().CreateShowCoin (CoinType.RGCoin, new Vector3 (mVector3.x / 100, mVector3.y / 100, -1), 1);
				}
			}

			// A Rebound bullet survives until mTriggerTimer drops below 1. It tells the obstacle's
			// parent to ChangeIsReverse on each contact, including the one that destroys it.
			if (mBulletType == BulletType.Rebound) {

				mTriggerTimer--;
				if (mTriggerTimer < 1) {
					if (allBullets.Length == 1)
						Destroy (transform.parent.gameObject);
					else
						Destroy (gameObject);
				}
				// Reads the collider's parent transform, so obstacles are expected to sit under a
				// parent object.
				if (collider.transform.parent.GetComponent<NewObstacleParent> () != null) 
				{
					collider.transform.parent.GetComponent<NewObstacleParent> ().ChangeIsReverse ();
				}

			} else if (mBulletType == BulletType.WaterCannon) {

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.Frozen) {
                
				// Frozen freezes the obstacle's parent through NewObstacleParent, then the bullet
				// is used up.
				if (collider.transform.parent.GetComponent<NewObstacleParent> () != null) 
				{
					collider.transform.parent.GetComponent<NewObstacleParent> ().ObstacleFrozen();
				}
				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.ChargedBolt) {

				// Creates a named copy of the charged-bolt prefab under the bullet's grandparent
				// at the hit point. It then hands this copy to every obstacle parent in
				// mShowObstacleParent closer than 0.5 units to the bullet.
				GameObject go = Instantiate (mSubWeaponChargedBoltBullet);
				go.transform.parent = transform.parent.parent.transform;
				go.transform.localScale = new Vector3 (1, 1, 1);
				go.transform.position = transform.position;
				go.name = "SubWeaponChargedBoltBullet";

				GameObject cubeGo = null;
				for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++) {

					cubeGo = GamePref.sInstance.mShowObstacleParent [i];
					if (Vector3.Distance (this.gameObject.transform.position, cubeGo.transform.position) < 0.5f &&
					    cubeGo.GetComponent<NewObstacleParent> () != null) {
						cubeGo.GetComponent<NewObstacleParent> ().SetChargedBolt (go);
					}
				}

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.Flame) {

				// Spawns a pooled hit effect here. OnDestroy later spawns the same pooled effect
				// again together with a sound when this object goes away.
				GameObject explosion = GamePool.Spawn火箭碰撞到障碍的特效_yanhuahit (this).gameObject;
				explosion.transform.parent = transform.parent.parent.transform;
				explosion.transform.localScale = new Vector3 (1, 1, 1);
				explosion.transform.position = transform.position;

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.FlyingCutter) {

				// FlyingCutter only plays a pooled sound. OnDestroy has no FlyingCutter branch, so
				// this is its whole feedback.
				GamePool.SpawnPlayAudio_骨头碰撞的声音 (this);

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else {

				// Reached by the default type and by any type not matched above.
				if (mSpawnBulletObect != null) {
					GamePool.Despawn (mSpawnBulletObect);
					mSpawnBulletObect = null;
				}

				// Explosion choice: the gold prop wins first, then strengthened fire, then
				// mSkinIndex 1 to 14. Each case spawns a differently coloured pooled effect.
				if (mBulletType == default(BulletType)) {

					GameObject explosion = null;
					if (GamePref.sInstance.mIsTurnToGoldProp) {
						explosion = GamePool.Spawn点石成金的子弹的爆炸特效_IceExplosionGolden (this).gameObject;
					} else if (GamePref.sInstance.mIsStrengthenFire) {
						explosion = GamePool.Spawn加强火力的子弹的爆炸特效_IceExplosionViolet (this).gameObject;
					} else {
						switch (GamePref.sInstance.mSkinIndex) {
						case 1:
							explosion = GamePool.Spawn蛇皮肤1发射子弹的爆炸特效_BulletExplosionBlue (this).gameObject;
							break;
						case 2:
							explosion = GamePool.Spawn蛇皮肤2发射子弹的爆炸特效_BulletExplosionGreen (this).gameObject;
							break;
						case 3:
							explosion = GamePool.Spawn蛇皮肤3发射子弹的爆炸特效_BulletExplosionPink (this).gameObject;
							break;
						case 4:
							explosion = GamePool.Spawn蛇皮肤4发射子弹的爆炸特效_BulletExplosionPurple (this).gameObject;
							break;
						case 5:
							explosion = GamePool.Spawn蛇皮肤5发射子弹的爆炸特效_BulletExplosionRed (this).gameObject;
							break;
						case 6:
							explosion = GamePool.Spawn蛇皮肤6发射子弹的爆炸特效_BulletExplosionYellow (this).gameObject;
							break;
						case 7:
							explosion = GamePool.Spawn蛇皮肤7发射子弹的爆炸特效_LaserExplosionBlue (this).gameObject;
							break;
						case 8:
							explosion = GamePool.Spawn蛇皮肤8发射子弹的爆炸特效_LaserExplosionGreen (this).gameObject;
							break;
						case 9:
							explosion = GamePool.Spawn蛇皮肤9发射子弹的爆炸特效_LaserExplosionPink (this).gameObject;
							break;
						case 10:
							explosion = GamePool.Spawn蛇皮肤10发射子弹的爆炸特效_LaserExplosionPurple (this).gameObject;
							break;
						case 11:
							explosion = GamePool.Spawn蛇皮肤11发射子弹的爆炸特效_LaserExplosionRed (this).gameObject;
							break;
						case 12:
							explosion = GamePool.Spawn蛇皮肤12发射子弹的爆炸特效_LaserExplosionYellow (this).gameObject;
							break;
						case 13:
							explosion = GamePool.Spawn蛇皮肤13发射子弹的爆炸特效_BulletExplosionCyan (this).gameObject;
							break;
						case 14:
							explosion = GamePool.Spawn蛇皮肤14发射子弹的爆炸特效_LaserExplosionCyan (this).gameObject;
							break;
						}
					}
					
					// Placed at the parent group's position rather than the bullet's, and scaled
					// by 100 under the grandparent.
					explosion.transform.parent = transform.parent.parent.transform;
					explosion.transform.position = transform.parent.transform.position;
					explosion.transform.localEulerAngles = new Vector3 (0, 0, 0);
					explosion.transform.localScale = new Vector3 (100, 100, 100);
				}

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);
			}

			// Runs after Destroy has been requested. The deferred destruction lets this damage
			// step still execute in the same callback.
			if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame) {
				if (collider.gameObject.GetComponent<NewObstacleController>() != null) 
				{
					// With a max-level sub-weapon, any non-default type deals three times
					// mCurrentObstacleHp (HP 40 gives 120). Main-weapon bullets still use
					// mDamageValue.
					if (GamePref.sInstance.mIsMaxLevelSubWeapon) {
						if (mBulletType != default(BulletType)) {
							collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);
						} else {
							collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(mDamageValue);
						}
					} else {
						collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(mDamageValue);
					}
				}
			}
		}
	}

	/// <summary>
	/// Repeats the Enter handling on each physics step the overlap lasts. A bullet that survives
	/// Enter, such as Rebound, therefore keeps counting down, spawning coins and dealing damage.
	/// There are no Flame or FlyingCutter branches here, so those types fall into the final branch
	/// below.
	/// </summary>
	void OnTriggerStay (Collider collider)
	{
		if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame && collider.gameObject.tag == "Obstacle") {

			BulletController[] allBullets = transform.parent.GetComponentsInChildren<BulletController> ();

			if (GamePref.sInstance.mIsTurnToGoldProp) {
				
				GameController[] mGC = GameObject.Find ("/GameSceneCanvas/GameSceneParent").GetComponentsInChildren<GameController> ();

				if (mGC.Length > 0) {
					
					Vector3 vector3 = mGC [0].GetCamera ().GetComponent<Camera> ().WorldToViewportPoint (transform.position);
					
					Vector3 mVector3 = GameObject.Find ("/GameSceneCanvas (1)/Main Camera").GetComponent<Camera> ().ViewportToWorldPoint (vector3);
					
					mVector3 *= 100;
					
					GameObject.Find ("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").GetComponent<ShowCoinEffectParent> ().CreateShowCoin (CoinType.RGCoin, new Vector3 (mVector3.x / 100, mVector3.y / 100, -1), 1);
				}
			}
			
			if (mBulletType == BulletType.Rebound) {
			
				// Each Stay step also uses up a trigger, so a Rebound bullet resting inside an
				// obstacle for three steps is destroyed.
				mTriggerTimer--;
				if (mTriggerTimer < 1) {
					if (allBullets.Length == 1)
						Destroy (transform.parent.gameObject);
					else
						Destroy (gameObject);
				}
			if (collider.transform.parent.GetComponent<NewObstacleParent> () != null) 
				{
					collider.transform.parent.GetComponent<NewObstacleParent> ().ChangeIsReverse ();
				}

			} else if (mBulletType == BulletType.WaterCannon) {
			
				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.Frozen) {

		if (collider.transform.parent.GetComponent<NewObstacleParent> () != null) 
		{
			collider.transform.parent.GetComponent<NewObstacleParent> ().ObstacleFrozen();
		}
				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);

			} else if (mBulletType == BulletType.ChargedBolt) {

				GameObject go = Instantiate (mSubWeaponChargedBoltBullet);
				go.transform.parent = transform.parent.parent.transform;
				go.transform.localScale = new Vector3 (1, 1, 1);
				go.transform.position = transform.position;
				go.name = "SubWeaponChargedBoltBullet";

				GameObject cubeGo = null;
				for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++) {
					
					cubeGo = GamePref.sInstance.mShowObstacleParent [i];
					if (Vector3.Distance (this.gameObject.transform.position, cubeGo.transform.position) < 0.5f &&
					    cubeGo.GetComponent<NewObstacleParent> () != null) {
						cubeGo.GetComponent<NewObstacleParent> ().SetChargedBolt (go);
					}
				}

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);
			
			} else {

				// In this handler, Flame and FlyingCutter bullets also arrive here. They despawn
				// the pooled object and are destroyed without the extra effect or sound they get
				// in OnTriggerEnter.
				if (mSpawnBulletObect != null) {
					GamePool.Despawn (mSpawnBulletObect);
					mSpawnBulletObect = null;
				}

				if (mBulletType == default(BulletType)) {

					GameObject explosion = null;
					if (GamePref.sInstance.mIsTurnToGoldProp) {
						explosion = GamePool.Spawn点石成金的子弹的爆炸特效_IceExplosionGolden (this).gameObject;
					} else if (GamePref.sInstance.mIsStrengthenFire) {
						explosion = GamePool.Spawn加强火力的子弹的爆炸特效_IceExplosionViolet (this).gameObject;
					} else {
						switch (GamePref.sInstance.mSkinIndex) {
						case 1:
							explosion = GamePool.Spawn蛇皮肤1发射子弹的爆炸特效_BulletExplosionBlue (this).gameObject;
							break;
						case 2:
							explosion = GamePool.Spawn蛇皮肤2发射子弹的爆炸特效_BulletExplosionGreen (this).gameObject;
							break;
						case 3:
							explosion = GamePool.Spawn蛇皮肤3发射子弹的爆炸特效_BulletExplosionPink (this).gameObject;
							break;
						case 4:
							explosion = GamePool.Spawn蛇皮肤4发射子弹的爆炸特效_BulletExplosionPurple (this).gameObject;
							break;
						case 5:
							explosion = GamePool.Spawn蛇皮肤5发射子弹的爆炸特效_BulletExplosionRed (this).gameObject;
							break;
						case 6:
							explosion = GamePool.Spawn蛇皮肤6发射子弹的爆炸特效_BulletExplosionYellow (this).gameObject;
							break;
						case 7:
							explosion = GamePool.Spawn蛇皮肤7发射子弹的爆炸特效_LaserExplosionBlue (this).gameObject;
							break;
						case 8:
							explosion = GamePool.Spawn蛇皮肤8发射子弹的爆炸特效_LaserExplosionGreen (this).gameObject;
							break;
						case 9:
							explosion = GamePool.Spawn蛇皮肤9发射子弹的爆炸特效_LaserExplosionPink (this).gameObject;
							break;
						case 10:
							explosion = GamePool.Spawn蛇皮肤10发射子弹的爆炸特效_LaserExplosionPurple (this).gameObject;
							break;
						case 11:
							explosion = GamePool.Spawn蛇皮肤11发射子弹的爆炸特效_LaserExplosionRed (this).gameObject;
							break;
						case 12:
							explosion = GamePool.Spawn蛇皮肤12发射子弹的爆炸特效_LaserExplosionYellow (this).gameObject;
							break;
						case 13:
							explosion = GamePool.Spawn蛇皮肤13发射子弹的爆炸特效_BulletExplosionCyan (this).gameObject;
							break;
						case 14:
							explosion = GamePool.Spawn蛇皮肤14发射子弹的爆炸特效_LaserExplosionCyan (this).gameObject;
							break;
						}
					}

					explosion.transform.parent = transform.parent.parent.transform;
					explosion.transform.position = transform.parent.transform.position;
					explosion.transform.localEulerAngles = new Vector3 (0, 0, 0);
					explosion.transform.localScale = new Vector3 (100, 100, 100);
				}

				if (allBullets.Length == 1)
					Destroy (transform.parent.gameObject);
				else
					Destroy (gameObject);
			}
			
			// Same damage rule as in OnTriggerEnter: three times obstacle HP for non-default types
			// at max sub-weapon level, otherwise mDamageValue.
			if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame) {
				if (collider.gameObject.GetComponent<NewObstacleController>() != null) 
				{
					if (GamePref.sInstance.mIsMaxLevelSubWeapon) {
						if (mBulletType != default(BulletType)) {
							collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);
						} else {
							collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(mDamageValue);
						}
					} else {
						collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(mDamageValue);
					}
				}
			}
		}
	}

	/// <summary>
	/// Must be called before the first contact. Until then the bullet is handled as a main-weapon
	/// bullet, both in the trigger handlers and in OnDestroy.
	/// </summary>
	public void SetBulletType (BulletType aBulletType)

	{
		mBulletType = aBulletType;
	}

	/// <summary>
	/// Replaces the renderer's material with the chosen entry from mSubWeaponMaterials.
	/// </summary>
	public void SetSubWeaponMaterial (int index)
	{

		GetComponent<Renderer> ().material = mSubWeaponMaterials [index];
	}

	/// <summary>
	/// Indices 0 to 5 hide the mesh renderer, resize the capsule collider and enable one child
	/// visual. Other indices change nothing. This method does not set mBulletType, so callers pair
	/// it with SetBulletType.
	/// </summary>
	public void SetFlameBullet (int index)
	{

		switch (index) {
		case 0:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 1.3f;
			GetComponent<CapsuleCollider> ().height = 5.64f;

			mFlame.SetActive (true);

			break;

		case 1:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 1.0f;
			GetComponent<CapsuleCollider> ().height = 2f;

			mFrozen.SetActive (true);

			break;

		case 2:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 0.5f;
			GetComponent<CapsuleCollider> ().height = 2f;

			mFlyingCutter.SetActive (true);

			break;

		case 3:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 2f;
			GetComponent<CapsuleCollider> ().height = 2f;

			mChargedBolt.SetActive (true);

			// The size tier is the level divided by 10 using integer division. Level 27 gives tier
			// 2 and size 0.48. Tier 4 and above, or a max-level sub-weapon, uses 0.6.
			int chargedBoltIndex = GamePref.sInstance.mSBSUSLevel3 / 10;
			if (GamePref.sInstance.mIsMaxLevelSubWeapon) {
				chargedBoltIndex = 4;
			}
			switch (chargedBoltIndex) {
			case 0:
				mChargedBolt.GetComponent<ParticleSystem> ().startSize = 0.4f;
				break;
			case 1:
				mChargedBolt.GetComponent<ParticleSystem> ().startSize = 0.44f;
				break;
			case 2:
				mChargedBolt.GetComponent<ParticleSystem> ().startSize = 0.48f;
				break;
			case 3:
				mChargedBolt.GetComponent<ParticleSystem> ().startSize = 0.52f;
				break;
			default:
				mChargedBolt.GetComponent<ParticleSystem> ().startSize = 0.6f;
				break;
			}


			break;

		case 4:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 2f;
			GetComponent<CapsuleCollider> ().height = 2f;

			mRebound.SetActive (true);

			break;

		case 5:

			GetComponent<Renderer> ().enabled = false;
			GetComponent<CapsuleCollider> ().radius = 2f;
			GetComponent<CapsuleCollider> ().height = 2f;

			mWaterCannon.SetActive (true);

			// Same tiering from mSBSUSLevel4, applied to the first ParticleSystem found in the
			// children. Level 35 gives tier 3 and size 0.65.
			int waterCannonIndex = GamePref.sInstance.mSBSUSLevel4 / 10;
			if (GamePref.sInstance.mIsMaxLevelSubWeapon) {
				waterCannonIndex = 4;
			}
			switch (waterCannonIndex) {
			case 0:
				mWaterCannon.GetComponentInChildren<ParticleSystem> ().startSize = 0.5f;
				break;
			case 1:
				mWaterCannon.GetComponentInChildren<ParticleSystem> ().startSize = 0.55f;
				break;
			case 2:
				mWaterCannon.GetComponentInChildren<ParticleSystem> ().startSize = 0.6f;
				break;
			case 3:
				mWaterCannon.GetComponentInChildren<ParticleSystem> ().startSize = 0.65f;
				break;
			default:
				mWaterCannon.GetComponentInChildren<ParticleSystem> ().startSize = 0.75f;
				break;
			}

			break;
		}

	}

	/// <summary>
	/// Runs for any destruction, including when the whole parent group is destroyed. It spawns the
	/// type's pooled sound and effect at the bullet's position under its grandparent. Default and
	/// FlyingCutter bullets get nothing here.
	/// </summary>
	void OnDestroy ()
	{
		if (mBulletType == BulletType.Rebound) {
			GamePool.SpawnPlayAudio_泡泡炸的声音 (this);
			// Unlike the other branches, Rebound passes the grandparent transform to the spawn
			// call instead of this component.
			var explosion = GamePool.Spawn泡泡炸的特效_paopao (this.transform.parent.parent.GetComponent<Transform> ()).gameObject;
			explosion.transform.parent = transform.parent.parent.transform;
			explosion.transform.localScale = new Vector3 (1, 1, 1);
			explosion.transform.position = transform.position;
		}
		if (mBulletType == BulletType.Flame) {	
			GamePool.SpawnPlayAudio_烟花炸的声音 (this);

			GameObject explosion = GamePool.Spawn火箭碰撞到障碍的特效_yanhuahit (this).gameObject;
			explosion.transform.parent = transform.parent.parent.transform;
			explosion.transform.localScale = new Vector3 (1, 1, 1);
			explosion.transform.position = transform.position;
		}
		if (mBulletType == BulletType.WaterCannon) {
			GamePool.SpawnPlayAudio_海藻炸的声音 (this);
			GameObject explosion = GamePool.Spawn水泡特效_seaweed_hit (this).gameObject;
			explosion.transform.parent = transform.parent.parent.transform;
			explosion.transform.localScale = new Vector3 (1, 1, 1);
			explosion.transform.position = transform.position;
		}
		if (mBulletType == BulletType.ChargedBolt) {
			GamePool.SpawnPlayAudio_闪电炸的声音 (this);
			GameObject explosion = GamePool.Spawn闪电散开的特效_shandianqiusankai (this).gameObject;
			explosion.transform.parent = transform.parent.parent.transform;
			explosion.transform.localScale = new Vector3 (1, 1, 1);
			explosion.transform.position = transform.position;
		}
		if (mBulletType == BulletType.Frozen) {
			GamePool.SpawnPlayAudio_雪球炸的声音 (this);
			GameObject explosion = GamePool.Spawn雪球散开的特效_FrostImpact (this).gameObject;
			explosion.transform.parent = transform.parent.parent.transform;		
			explosion.transform.localScale = new Vector3 (1, 1, 1);
			explosion.transform.position = transform.position;
		}
	}

	/// <summary>
	/// Stores the object that the final branch of the trigger handlers despawns on hit.
	/// </summary>
	public void SetSpawnBulletObect (GameObject aGo)
	{
		mSpawnBulletObect = aGo;
	}
}
