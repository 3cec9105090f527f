/*
 * Shrinks a snake model to zero or grows it to a per-name size with a DOTween scale tween, and
 * moves a set of configured objects onto a chosen layer. ShowSnakeAnimation flips the shared
 * mIsShowSnake flag and GetIsShowSnake reports it, so callers can tell whether the last call
 * showed or shrank the snake. The full-size scale is chosen from the GameObject's name.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class SkinSnake : MonoBehaviour
{
	/// <summary>
	/// Objects assigned in the Inspector whose layer ChangeSkinSnake overwrites; every entry must
	/// be set, or the loop throws when it reaches an empty slot.
	/// </summary>
	[SerializeField]
	private GameObject[] mSkinSnake;
	/// <summary>
	/// Starts false, so the first ShowSnakeAnimation call on a listed name grows the snake, and
	/// each later call alternates between shrinking and growing.
	/// </summary>
	private bool mIsShowSnake;

	// Use this for initialization
	void Start ()
	{

	}
	// Update is called once per frame
	void Update ()
	{

	}
	/// <summary>
	/// Only the listed objects change layer, not their children, because GameObject.layer applies
	/// to a single object.
	/// </summary>
	public void ChangeSkinSnake (int aLayer)
	{
		for (int i = 0; i < mSkinSnake.Length; i++) {
			mSkinSnake [i].layer = aLayer;
		}
	}
	public void ShowSnakeAnimation ()
	{
		// The name picks the full-size scale of 1.5, 1.8 or 2. A name not listed falls to default,
		// which neither tweens nor flips mIsShowSnake.
		switch (gameObject.name) {
		case "Snake":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				// Example: a fresh "Snake" object has mIsShowSnake false, so the first call sets
				// it true and tweens from its current scale to 1.5 over 0.3 seconds; the next call
				// sets it false and tweens back to zero.
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 1":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.3f);
			}
			break;
		case "Snake 2":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.3f);
			}
			break;
		case "Snake 3":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 4":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.3f);
			}
			break;
		case "Snake 5":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 6":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 7":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				// "Snake 7" is the only name that grows to 2.
				transform.DOScale (new Vector3 (2f, 2f, 2f), 0.3f);
			}
			break;
		case "Snake 8":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 9":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 10":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.3f);
			}
			break;
		case "Snake 11":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.8f, 1.8f, 1.8f), 0.3f);
			}
			break;
		case "Snake 12":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		case "Snake 13":
			if (mIsShowSnake) {
				mIsShowSnake = false;
				transform.DOScale (new Vector3 (0, 0, 0), 0.3f);
			} else {
				mIsShowSnake = true;
				transform.DOScale (new Vector3 (1.5f, 1.5f, 1.5f), 0.3f);
			}
			break;
		default:
			break;
		}

	}
	/// <summary>
	/// The flag changes as soon as a toggle starts, so this can read true while the 0.3-second
	/// tween is still running.
	/// </summary>
	public bool GetIsShowSnake ()
	{
		return mIsShowSnake;
	}
	static Dictionary<string, int> ps;
}
