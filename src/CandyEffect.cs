/*
 * Plays a short burst for one debris piece. Start calls Explosion, which acts according to the
 * object's name. Explosion turns off gravity, centres the piece in its parent, pushes it with a
 * random force and tweens its scale to zero. One second after start, the parent is destroyed, and
 * this object goes with it.
 */
using UnityEngine;
using DG.Tweening;

public class CandyEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Explosion ();
		// This needs a parent to exist; destroying the parent also removes this object and its
		// siblings.
		Destroy (gameObject.transform.parent.gameObject, 1f);
	}

	// Update is called once per frame
	void Update () {

	}

	public void Explosion() {
		// The branch is chosen by name only. An object with any other name gets no force and no
		// shrink.
		if (name == "Candy") {
			transform.localPosition = Vector3.zero;
			transform.GetComponent<Rigidbody> ().useGravity = false;

			GetComponent<Rigidbody> ().AddForce (new Vector3 (Random.Range (-60f, 60f), Random.Range (-60f, 60f), Random.Range (-60f, 60f)));
			transform.DOScale (new Vector3 (0, 0, 0), Random.Range (0.5f, 0.8f));
		}

		// Obstacle pieces get forces of up to ±200 instead of ±60, a random tilt and a slower
		// shrink.
		if (name == "Obstacle") {
			transform.GetComponent<Rigidbody> ().useGravity = false;
			transform.localPosition = Vector3.zero;

			GetComponent<Rigidbody> ().AddForce (new Vector3 (Random.Range (-200f, 200f), Random.Range (-200f, 200f), Random.Range (-200f, 200f)));
			transform.Rotate (new Vector3(Random.Range (-180, 180), Random.Range (-360, 360), Random.Range (-360, 360)));
			transform.DOScale (new Vector3(0, 0, 0), Random.Range (0.8f, 1.2f));
		}

		if (name == "Sphere") {
			transform.localPosition = Vector3.zero;
			transform.GetComponent<Rigidbody> ().useGravity = false;

			// Sphere pieces spread wider along z (±150) than along x and y (±60).
			GetComponent<Rigidbody> ().AddForce (new Vector3 (Random.Range (-60f, 60f), Random.Range (-60f, 60f), Random.Range (-150f, 150f)));
			transform.DOScale (new Vector3 (0, 0, 0), Random.Range (0.5f, 0.8f));
		}
	}
}
