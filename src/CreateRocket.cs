using System;
using System.Collections.Generic;
using DD;
using UnityEngine;

/// <summary>
/// Rocket that flies straight up until it touches an obstacle, then clears every obstacle within
/// 1.5 units of its own position plus the one it hit, spawning an explosion effect for each.
/// </summary>
public class CreateRocket : MonoBehaviour
{
	private GameObject mObstacleParent;

	private float mMoveSpeed = 10f;

	private bool mIsMove = true;

	private void Start()
	{
		mObstacleParent = GameObject.Find("ThroughSceneCanvas/ThroughParent/ObstacleParent").gameObject;
	}

	private void Update()
	{
		// Only the object named exactly "CreateRocket" moves or reacts; a renamed copy stays
		// inert.
		if (mIsMove && base.gameObject.name == "CreateRocket")
		{
			base.transform.Translate(Vector3.up * mMoveSpeed * Time.deltaTime);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (!(base.gameObject.name != "CreateRocket") && !(collider.gameObject.tag != "Obstacle"))
		{
			// Stopping movement and disabling the collider first keeps a second trigger in the
			// same frame from running the blast twice.
			mIsMove = false;
			GamePool.SpawnPlayAudio_导弹炸的声音(this);
			GetComponent<BoxCollider>().enabled = false;
			List<GameObject> list = new List<GameObject>();
			// The blast centre is the rocket's position at contact, not the obstacle's, so
			// obstacles 1.5 units from the rocket are hit even if farther from the struck one.
			Vector3 position = base.transform.position;
			// With special obstacles on, only obstacles under the first SpecialObstaclesType child
			// are searched; others in the scene are never caught by the radius.
			if (GamePref.sInstance.mCreateSpecialObstacles)
			{
				Obstacles[] componentsInChildren = mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().GetComponentsInChildren<Obstacles>();
				foreach (Obstacles obstacles in componentsInChildren)
				{
					if (Vector3.Distance(position, obstacles.gameObject.transform.position) < 1.5f)
					{
						list.Add(obstacles.gameObject);
					}
				}
			}
			else
			{
				Obstacles[] componentsInChildren = mObstacleParent.GetComponentsInChildren<Obstacles>();
				foreach (Obstacles obstacles2 in componentsInChildren)
				{
					if (Vector3.Distance(position, obstacles2.gameObject.transform.position) < 1.5f)
					{
						list.Add(obstacles2.gameObject);
					}
				}
			}
			// The list is consumed from the front: each entry is handled, destroyed and removed
			// until the list is empty.
			while (list != null && list.Count > 0)
			{
				// Renaming neighbours must happen before Destroy so the chain still has a start or
				// end marker after this obstacle goes.
				DestroySnake(list[0]);
				GameObject rocketEffect = list[0].gameObject.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial = list[0].gameObject.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale = list[0].gameObject.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect != null)
				{
					Transform[] componentsInChildren2 = rocketEffect.GetComponentsInChildren<Transform>();
					for (int j = 0; j < componentsInChildren2.Length; j++)
					{
						// Effect children take the struck collider's layer so they render with the
						// obstacles' camera; this writes to the prefab asset itself before it is
						// copied.
						componentsInChildren2[j].gameObject.layer = collider.gameObject.layer;
					}
					GameObject gameObject = UnityEngine.Object.Instantiate(rocketEffect);
					gameObject.transform.parent = mObstacleParent.transform;
					// Scale is reset after parenting so the effect ignores the parent's scale;
					// CandyEffect parts are then scaled by the obstacle's own factor, e.g. 0.5
					// halves them.
					gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
					gameObject.transform.position = list[0].gameObject.transform.position;
					CandyEffect[] componentsInChildren3 = gameObject.GetComponentsInChildren<CandyEffect>();
					for (int k = 0; k < componentsInChildren3.Length; k++)
					{
						componentsInChildren3[k].transform.localScale = componentsInChildren3[k].transform.localScale * mRocketEffectScale;
					}
					if (showMaterial != null)
					{
						Renderer[] componentsInChildren4 = gameObject.GetComponentsInChildren<Renderer>();
						for (int l = 0; l < componentsInChildren4.Length; l++)
						{
							componentsInChildren4[l].material = showMaterial;
						}
					}
				}
				UnityEngine.Object.Destroy(list[0].gameObject);
				list.RemoveAt(0);
			}
			// A collider without Obstacles is taken as a child part, so the effect and destruction
			// go to its parent instead.
			if (collider.gameObject.GetComponent<Obstacles>() != null)
			{
				DestroySnake(collider.gameObject);
				GameObject rocketEffect2 = collider.gameObject.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial2 = collider.gameObject.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale2 = collider.gameObject.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect2 != null)
				{
				Transform[] componentsInChildren5 = rocketEffect2.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren5.Length; k++)
				{
					componentsInChildren5[k].gameObject.layer = collider.gameObject.layer;
				}
				GameObject gameObject2 = UnityEngine.Object.Instantiate(rocketEffect2);
				gameObject2.transform.parent = mObstacleParent.transform;
				gameObject2.transform.localScale = new Vector3(1f, 1f, 1f);
				gameObject2.transform.position = collider.transform.position;
				CandyEffect[] componentsInChildren6 = gameObject2.GetComponentsInChildren<CandyEffect>();
				for (int l = 0; l < componentsInChildren6.Length; l++)
				{
					componentsInChildren6[l].transform.localScale = componentsInChildren6[l].transform.localScale * mRocketEffectScale2;
				}
				if (showMaterial2 != null)
				{
					Renderer[] componentsInChildren7 = gameObject2.GetComponentsInChildren<Renderer>();
					for (int m = 0; m < componentsInChildren7.Length; m++)
					{
						componentsInChildren7[m].material = showMaterial2;
					}
				}
				}
				UnityEngine.Object.Destroy(collider.gameObject);
			}
			else
			{
				GameObject rocketEffect3 = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial3 = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale3 = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect3 != null)
				{
				Transform[] componentsInChildren8 = rocketEffect3.GetComponentsInChildren<Transform>();
				for (int n = 0; n < componentsInChildren8.Length; n++)
				{
					componentsInChildren8[n].gameObject.layer = collider.gameObject.layer;
				}
				GameObject gameObject3 = UnityEngine.Object.Instantiate(rocketEffect3);
				gameObject3.transform.parent = mObstacleParent.transform;
				gameObject3.transform.localScale = new Vector3(1f, 1f, 1f);
				gameObject3.transform.position = collider.gameObject.transform.parent.transform.position;
				CandyEffect[] componentsInChildren9 = gameObject3.GetComponentsInChildren<CandyEffect>();
				for (int n = 0; n < componentsInChildren9.Length; n++)
				{
					componentsInChildren9[n].transform.localScale = componentsInChildren9[n].transform.localScale * mRocketEffectScale3;
				}
				if (showMaterial3 != null)
				{
					Renderer[] componentsInChildren10 = gameObject3.GetComponentsInChildren<Renderer>();
					for (int l = 0; l < componentsInChildren10.Length; l++)
					{
						componentsInChildren10[l].material = showMaterial3;
					}
				}
				}
				UnityEngine.Object.Destroy(collider.gameObject.transform.parent.gameObject);
			}
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Keeps a SingleCircular chain's ends marked when an end piece is destroyed: the next non-null
	/// neighbour inward is renamed to the new start or end, or to "SingleCircularStartEnd" when it
	/// already held the opposite role.
	/// </summary>
	private void DestroySnake(GameObject go)
	{
		if (go.name == "SingleCircularStart")
		{
			GameObject[] array = go.transform.parent.gameObject.GetComponent<SpecialObstaclesType>().getchildObstacles();
			// Searches slots 1 to 12 upward for the new start; the array needs at least 13
			// entries.
			for (int i = 1; i < 13; i++)
			{
				if (!(array[i] != null))
				{
					continue;
				}
				if (array[i].name == "SingleCircularEnd")
				{
					array[i].name = "SingleCircularStartEnd";
					break;
				}
				array[i].name = "SingleCircularStart";
				break;
			}
		}
		if (!(go.name == "SingleCircularEnd"))
		{
			return;
		}
		GameObject[] array2 = go.transform.parent.gameObject.GetComponent<SpecialObstaclesType>().getchildObstacles();
		// Searches slots 13 down to 1 for the new end; the array needs at least 14 entries.
		for (int num = 13; num > 0; num--)
		{
			if (!(array2[num] != null) || array2[num] == go)
			{
				continue;
			}
			if (array2[num].name == "SingleCircularStart")
			{
				array2[num].name = "SingleCircularStartEnd";
				break;
			}
			array2[num].name = "SingleCircularEnd";
			break;
		}
	}
}
