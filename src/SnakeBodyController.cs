/*
 * Moves one body segment of a snake so that it trails the object in front of it. Init picks that
 * target and a spacing: segment "0" follows the SnakeController, and segment n follows body entry
 * n-1. Each frame, while the ThroughSceneAI move flag is set, the segment steps forward once it
 * falls too far behind. Its first step enlarges it and can enable colliders and the door trigger.
 */
using System.Collections.Generic;
using DD;
using DG.Tweening;
using UnityEngine;

public class SnakeBodyController : MonoBehaviour
{
	private SnakeController mSnakeController;

	private float mMaxDis;

	private GameObject mFollowGameObject;

	[SerializeField]
	private GameObject[] mSnakeSkins;

	private GameObject mShowSnakeSkins;

	public bool mIsShow;

	[SerializeField]
	private GameObject mThroughSceneAI;

	private void Start()
	{
		mSnakeController = base.transform.parent.GetComponentInChildren<SnakeController>();
		ShowSnakeType(null);
		Init();
	}

	private void Update()
	{
		// Moves only once the gap passes 1.2 times the spacing; for example, a spacing of 0.5 lets
		// the segment rest until the gap exceeds 0.6.
		if (mThroughSceneAI.GetComponent<ThroughSceneAI>().mIsMoveForThroghScene && Vector2.Distance(mFollowGameObject.transform.position, base.transform.position) > mMaxDis * 1.2f)
		{
			if (!mIsShow)
			{
				int index = int.Parse(base.name);
				// The last segment opens the door's collider and trigger one second after it
				// starts moving.
				if (index == GamePref.sInstance.mSnakeBodyCount - 1)
				{
					this.DelayCall(1f, delegate
					{
						mThroughSceneAI.GetComponent<ThroughSceneAI>().GetShowDoor().GetComponent<SphereCollider>()
							.enabled = true;
						mThroughSceneAI.GetComponent<ThroughSceneAI>().GetShowDoor().GetComponent<ThrounghDoorController>()
							.SetIsUseTrigger(true);
					});
				}
				base.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				if (index > 1)
				{
					GetComponent<SphereCollider>().enabled = true;
				}
				mIsShow = true;
			}
			TurnTo();
			base.transform.Translate(Vector3.up * Time.deltaTime * mThroughSceneAI.GetComponent<ThroughSceneAI>().mThroughSceneSnakeMoveSpeed);
		}
	}

	/// <summary>
	/// Segment names must parse as integers, and indexes past the end of the spacing list reuse its
	/// last value; for example, with 3 spacings segment 5 uses spacings[2].
	/// </summary>
	private void Init()
	{
		List<float> snakeDis = mSnakeController.GetSnakeDis();
		List<float> spacings = new List<float>();
		int count = snakeDis.Count;
		List<GameObject> snakeBody = base.transform.parent.GetComponent<SnakeParent>().GetSnakeBody();
		for (int i = 0; i < snakeDis.Count; i++)
		{
			spacings.Add(snakeDis[i]);
		}
		if (base.name == "0")
		{
			mFollowGameObject = mSnakeController.gameObject;
			mMaxDis = spacings[0];
			return;
		}
		int index = int.Parse(base.gameObject.name);
		if (index > count - 1)
		{
			mMaxDis = spacings[count - 1];
		}
		else
		{
			mMaxDis = spacings[index];
		}
		mFollowGameObject = snakeBody[index - 1];
	}

	public GameObject[] GetSnakeSkins()
	{
		return mSnakeSkins;
	}

	public GameObject GetShowSnakeSkins()
	{
		return mShowSnakeSkins;
	}

	public void BackAnimation()
	{
		this.DelayCall(0.1f, delegate
		{
			mShowSnakeSkins.transform.DOLocalMoveZ(-20f, 0.1f);
		});
	}

	public void ShowSnakeType(object data)
	{
		for (int i = 0; i < mSnakeSkins.Length; i++)
		{
			mSnakeSkins[i].SetActive(false);
		}
		// mSkinIndex counts from 1, so 1 shows the first skin and leaves the others hidden.
		mSnakeSkins[GamePref.sInstance.mSkinIndex - 1].SetActive(true);
		mShowSnakeSkins = mSnakeSkins[GamePref.sInstance.mSkinIndex - 1];
	}

	private void TurnTo()
	{
		Vector3 toFollow = mFollowGameObject.transform.localPosition - base.transform.localPosition;
		// Atan2(x, y) measures the angle from local up toward the target, and negating it about Z
		// turns up to face the target; for example, a direction of (1,0) gives 90, a rotation of
		// -90, and up becomes (1,0).
		float z = Mathf.Atan2(toFollow.x, toFollow.y) * Mathf.Rad2Deg;
		base.transform.rotation = Quaternion.Euler(0f, 0f, 0f - z);
	}
}
