/*
 * Credits the player's coins when a tagged coin object is destroyed. The owner sets the coin type
 * and the destroy flag first. OnDestroy then checks the object's name and the coin type, adds the
 * matching value to GamePref's coin total and sends a ChangeCoin event so listeners can refresh.
 */
using UnityEngine;
using DD;

public class CoinTypeController : MonoBehaviour {

	CoinType mCoinType;
	bool mIsDestroy;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public void SetCoinType(CoinType aCoinType) {
		mCoinType = aCoinType;
	}

	void OnDestroy() {
		// If the flag was never set, destruction credits nothing.
		if (mIsDestroy) {
			if (gameObject.name == "Coin" && mCoinType == CoinType.ETGCoin) {
				// This value depends on the upgrade level and is cast to int before it is added,
				// so a value of 2.9 adds 2.
				float mCoinValue = UpgradeSystem.GetETGCUSEatCoin (GamePref.sInstance.mETGCUSLevel);
				GamePref.sInstance.mCoin += (int)mCoinValue;

				DDEvent.SendEvent (GameEventType.ChangeCoin_修改金币的个数);

				// Clearing the flag makes the later checks in this call fail, so a single
				// destruction credits at most once.
				mIsDestroy = false;
			}
			// The remaining three types credit only from an object named ShowCoinEffect, each
			// using a preset GamePref value that is added without truncation.
			if (gameObject.name == "ShowCoinEffect" && mCoinType == CoinType.GCDICoin) {
				float mCoinValue = GamePref.sInstance.mDailyIncomeCoinValue;
				GamePref.sInstance.mCoin += mCoinValue;

				DDEvent.SendEvent (GameEventType.ChangeCoin_修改金币的个数);

				mIsDestroy = false;
			}
			if (gameObject.name == "ShowCoinEffect" && mCoinType == CoinType.GCoin) {
				float mCoinValue = GamePref.sInstance.mSnakeBodyCoinValue;
				GamePref.sInstance.mCoin += mCoinValue;

				DDEvent.SendEvent (GameEventType.ChangeCoin_修改金币的个数);

				mIsDestroy = false;
			}
			if (gameObject.name == "ShowCoinEffect" && mCoinType == CoinType.RGCoin) {
				float mCoinValue = GamePref.sInstance.mObstacleCoinValue;
				GamePref.sInstance.mCoin += mCoinValue;

				DDEvent.SendEvent (GameEventType.ChangeCoin_修改金币的个数);

				mIsDestroy = false;
			}
		}
	}

	public void SetIsDestroy(bool aIsDestroy) {
		mIsDestroy = aIsDestroy;
	}

	public CoinType GetCoinType() {
		return mCoinType;
	}
}
