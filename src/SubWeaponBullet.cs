using UnityEngine;

public class SubWeaponBullet : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Bullets live for 0.8 seconds regardless of hits.
		Destroy (gameObject, 0.8f);
	}

	// Update is called once per frame
	void Update () {

	}
}
