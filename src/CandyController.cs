/*
 * Controls one candy's trigger and what happens when it is destroyed. Enlarge and narrow events
 * scale its sphere collider's radius up or down by seven, measured against the radius read in
 * Start. A flag set through SetIsDestroy decides whether destruction spawns an effect under the
 * scene canvas. StartPlayAnimation switches the Animator on after a random delay.
 */
using UnityEngine;
using DD;

public class CandyController : MonoBehaviour {

	[SerializeField]
	GameObject mCandyEffect;

	bool mIsDestroy;
	GameObject mCandyParent;
	bool mIsEnlargeTrigger;
	float mTriggerRadius;

	void Awake() {
		DDEvent.AddListener (this, GameEventType.EnlargeTrigger_放大触发器, EnlargeTrigger);
		DDEvent.AddListener (this, GameEventType.NarrowTrigger_缩小触发器, NarrowTrigger);
	}

	// Use this for initialization
	void Start () {
		mTriggerRadius = GetComponent<SphereCollider> ().radius;

		mCandyParent = GameObject.Find ("GameSceneCanvas (1)");
	}

	// Update is called once per frame
	void Update () {

	}

	public void EnlargeTrigger(object data) {
		mIsEnlargeTrigger = true;
		float radius = GetComponent<SphereCollider>().radius;
		// This check stops enlargements from stacking. With an original radius of 1, the first
		// enlarge sets the radius to 7. A second enlarge sees that 7 is not below 1.5 and leaves
		// it unchanged.
		if (radius < mTriggerRadius * 1.5f) {
			GetComponent<SphereCollider> ().radius = radius * 7;
		}
	}

	public void NarrowTrigger(object data) {
		mIsEnlargeTrigger = false;
		float radius = GetComponent<SphereCollider>().radius;
		// Shrinks only while above 1.5 times the original, so 7 returns to 1 and 1 is left alone.
		if (radius > mTriggerRadius * 1.5f) {
			GetComponent<SphereCollider> ().radius = radius / 7;
		}
	}

	void OnDestroy() {
		// The effect is spawned only when SetIsDestroy(true) was called first, so any other
		// destruction of this object shows no effect.
		if (mIsDestroy) {
			if (mCandyParent != null) {
				GameObject mCandyEffectS = Instantiate (mCandyEffect);

				mCandyEffectS.transform.parent = mCandyParent.transform;
				mCandyEffectS.transform.localScale = new Vector3 (1f, 1f, 1f);
				mCandyEffectS.transform.Rotate (90f, 0f, 0f);
				mCandyEffectS.transform.localPosition =new Vector3 (0f, -78, -174);
			}
		}
	}

	public void SetIsDestroy(bool aIsDestroy) {
		mIsDestroy = aIsDestroy;
	}

	public void StartPlayAnimation() {
		// Each candy gets its own delay between 0 and 1 second, so candies started together do not
		// animate in step.
		float timer = Random.Range (0f, 1f);
		this.DelayCall (timer, () => {
			GetComponent<Animator>().enabled = true;
		});
	}

	public bool GetIsEnlargeTrigger() {
		return mIsEnlargeTrigger;
	}
}
