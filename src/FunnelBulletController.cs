/*
 * Spins a child visual at a random rate. On touching an obstacle, it unregisters its parent from
 * GamePref's funnel list, plays a sound, destroys the parent and deals sub-weapon damage.
 */
using UnityEngine;

public class FunnelBulletController: MonoBehaviour
{
	[SerializeField]
	private GameObject mBullet;

	private float mRotateSpeed;

	void Start ()
	{
		// The integer overload of Random.Range returns a value from -50 to 49, used as degrees per
		// second.
		mRotateSpeed = Random.Range (-50, 50);
	}

	void Update ()
	{
		mBullet.transform.Rotate (new Vector3 (0, 0, mRotateSpeed * Time.deltaTime));
	}

	void OnTriggerEnter (Collider collider)
	{

		if (collider.gameObject.tag == "Obstacle") {
			if (GamePref.sInstance.mFunnelBulletParentList.Contains (transform.parent.gameObject)) {
				GamePref.sInstance.mFunnelBulletParentList.Remove (transform.parent.gameObject);
			}

			GamePool.SpawnPlayAudio_花朵碰撞的声音 (this);

			Destroy (transform.parent.gameObject);

			if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver && GamePref.sInstance.mGameState != GamePref.GameState.PauseGame) {
				if (collider.gameObject.GetComponent<NewObstacleController>() != null) 
				{
					// Max level deals three times the obstacle's HP; otherwise the seventh
					// sub-weapon damage value applies.
					if (GamePref.sInstance.mIsMaxLevelSubWeapon) {
						collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mCurrentObstacleHp * 3);

					} else {
						collider.gameObject.GetComponent<NewObstacleController>().SufferAttack(GamePref.sInstance.mSubWeaponDamageValue7);
					}
				}
			}
		}
	}
}
