using UnityEngine;
using DG.Tweening;

public class CoinRotate : MonoBehaviour {

	public float mRotateSpeed;

	// Use this for initialization
	void Start () {
		if (name == "Candy") {
			// Integer Random.Range excludes the max, so the bob depth is 4 to 10, looping forever
			// back and forth.
			transform.DOLocalMoveZ (-Random.Range (4, 11), Random.Range (0f, 2f)).SetLoops (-1, LoopType.Yoyo);
		}
	}

	// Update is called once per frame
	void Update () {
		if (name == "Coin") {
			// Spin is scaled by frame time, so mRotateSpeed is degrees per second.
			transform.Rotate (new Vector3 (0, 0, mRotateSpeed * Time.deltaTime));
		}
	}
}
