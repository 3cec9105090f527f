/*
 * Lets a rocket fly upward until it touches an obstacle, then clears that obstacle and every
 * obstacle within 1.5 units of the impact point. Each cleared obstacle gets a blast effect taken
 * from its RocketEffect component, placed under the shared obstacle parent found in Start. Before
 * an obstacle is removed, DestroySnake renames its neighbours in a circular chain so the chain
 * keeps a start and an end. The rocket then destroys itself.
 */
using System;
using System.Collections.Generic;
using DD;
using UnityEngine;

public class CreateRocket : MonoBehaviour
{
	private GameObject mObstacleParent;

	private float mMoveSpeed = 10f;

	private bool mIsMove = true;

	private void Start()
	{
		mObstacleParent = GameObject.Find("ThroughSceneCanvas/ThroughParent/ObstacleParent").gameObject;
	}

	/// <summary>
	/// Only an object named exactly "CreateRocket" moves, and it stops for good once mIsMove is
	/// cleared on impact.
	/// </summary>
	private void Update()
	{
		if (mIsMove && base.gameObject.name == "CreateRocket")
		{
			base.transform.Translate(Vector3.up * mMoveSpeed * Time.deltaTime);
		}
	}

	private void OnTriggerEnter(Collider collider)
	{
		// Proceeds only when this object is named "CreateRocket" and the other collider is tagged
		// "Obstacle".
		if (!(base.gameObject.name != "CreateRocket") && !(collider.gameObject.tag != "Obstacle"))
		{
			mIsMove = false;
			GamePool.SpawnPlayAudio_导弹炸的声音(this);
			// Turning off the collider keeps further trigger events from repeating the blast
			// before the deferred Destroy at the end runs.
			GetComponent<BoxCollider>().enabled = false;
			List<GameObject> blastObstacles = new List<GameObject>();
			Vector3 position = base.transform.position;
			// With special obstacles on, only the first SpecialObstaclesType under the parent is
			// searched, not every obstacle under it.
			if (GamePref.sInstance.mCreateSpecialObstacles)
			{
				Obstacles[] candidates = mObstacleParent.GetComponentInChildren<SpecialObstaclesType>().GetComponentsInChildren<Obstacles>();
				foreach (Obstacles obstacle in candidates)
				{
					if (Vector3.Distance(position, obstacle.gameObject.transform.position) < 1.5f)
					{
						blastObstacles.Add(obstacle.gameObject);
					}
				}
			}
			else
			{
				Obstacles[] candidates = mObstacleParent.GetComponentsInChildren<Obstacles>();
				foreach (Obstacles obstacle in candidates)
				{
					if (Vector3.Distance(position, obstacle.gameObject.transform.position) < 1.5f)
					{
						blastObstacles.Add(obstacle.gameObject);
					}
				}
			}
			// Each pass handles element 0 and then removes it, so the loop drains the list, and an
			// empty list skips it entirely.
			while (blastObstacles != null && blastObstacles.Count > 0)
			{
				// Renaming has to happen while the obstacle still sits in its chain, before its
				// destruction is queued below.
				DestroySnake(blastObstacles[0]);
				GameObject rocketEffect = blastObstacles[0].gameObject.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial = blastObstacles[0].gameObject.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale = blastObstacles[0].gameObject.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect != null)
				{
					Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
					for (int j = 0; j < showTransforms.Length; j++)
					{
						// The layer is set on the source effect's transforms before Instantiate,
						// so the copy already carries the collider's layer.
						showTransforms[j].gameObject.layer = collider.gameObject.layer;
					}
					GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
					showEffect.transform.parent = mObstacleParent.transform;
					// Assigning a parent keeps the world scale, so the local scale is reset to one
					// afterwards.
					showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
					showEffect.transform.position = blastObstacles[0].gameObject.transform.position;
					CandyEffect[] candyEffects = showEffect.GetComponentsInChildren<CandyEffect>();
					for (int k = 0; k < candyEffects.Length; k++)
					{
						// Each scale is multiplied rather than replaced; for example a scale of
						// (2,2,2) with mRocketEffectScale 0.5 becomes (1,1,1).
						candyEffects[k].transform.localScale = candyEffects[k].transform.localScale * mRocketEffectScale;
					}
					if (showMaterial != null)
					{
						Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
						for (int l = 0; l < showRenderers.Length; l++)
						{
							showRenderers[l].material = showMaterial;
						}
					}
				}
				UnityEngine.Object.Destroy(blastObstacles[0].gameObject);
				blastObstacles.RemoveAt(0);
			}
			// A collider carrying Obstacles is itself the obstacle; otherwise it is treated as a
			// child, and its parent supplies the effect and is the object destroyed.
			if (collider.gameObject.GetComponent<Obstacles>() != null)
			{
				DestroySnake(collider.gameObject);
				GameObject rocketEffect = collider.gameObject.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial = collider.gameObject.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale = collider.gameObject.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect != null)
				{
				Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
				for (int k = 0; k < showTransforms.Length; k++)
				{
					showTransforms[k].gameObject.layer = collider.gameObject.layer;
				}
				GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
				showEffect.transform.parent = mObstacleParent.transform;
				showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
				showEffect.transform.position = collider.transform.position;
				CandyEffect[] candyEffects = showEffect.GetComponentsInChildren<CandyEffect>();
				for (int l = 0; l < candyEffects.Length; l++)
				{
					candyEffects[l].transform.localScale = candyEffects[l].transform.localScale * mRocketEffectScale;
				}
				if (showMaterial != null)
				{
					Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
					for (int m = 0; m < showRenderers.Length; m++)
					{
						showRenderers[m].material = showMaterial;
					}
				}
				}
				UnityEngine.Object.Destroy(collider.gameObject);
			}
			else
			{
				GameObject rocketEffect = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().GetRocketEffect();
				Material showMaterial = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().GetShowMaterial();
				float mRocketEffectScale = collider.gameObject.transform.parent.GetComponentInChildren<RocketEffect>().mRocketEffectScale;
				if (rocketEffect != null)
				{
				Transform[] showTransforms = rocketEffect.GetComponentsInChildren<Transform>();
				for (int n = 0; n < showTransforms.Length; n++)
				{
					showTransforms[n].gameObject.layer = collider.gameObject.layer;
				}
				GameObject showEffect = UnityEngine.Object.Instantiate(rocketEffect);
				showEffect.transform.parent = mObstacleParent.transform;
				showEffect.transform.localScale = new Vector3(1f, 1f, 1f);
				showEffect.transform.position = collider.gameObject.transform.parent.transform.position;
				CandyEffect[] candyEffects = showEffect.GetComponentsInChildren<CandyEffect>();
				for (int n = 0; n < candyEffects.Length; n++)
				{
					candyEffects[n].transform.localScale = candyEffects[n].transform.localScale * mRocketEffectScale;
				}
				if (showMaterial != null)
				{
					Renderer[] showRenderers = showEffect.GetComponentsInChildren<Renderer>();
					for (int l = 0; l < showRenderers.Length; l++)
					{
						showRenderers[l].material = showMaterial;
					}
				}
				}
				UnityEngine.Object.Destroy(collider.gameObject.transform.parent.gameObject);
			}
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	/// <summary>
	/// Expects go's parent to hold a SpecialObstaclesType whose child array has at least 14 slots,
	/// since index 13 is read.
	/// </summary>
	private void DestroySnake(GameObject go)
	{
		// The removed start passes its role to the first non-null entry in slots 1 to 12; for
		// example, with slot 1 null and slot 2 named "A", slot 2 becomes "SingleCircularStart".
		if (go.name == "SingleCircularStart")
		{
			GameObject[] startChain = go.transform.parent.gameObject.GetComponent<SpecialObstaclesType>().getchildObstacles();
			for (int i = 1; i < 13; i++)
			{
				if (!(startChain[i] != null))
				{
					continue;
				}
				// An entry that was already the end becomes both start and end.
				if (startChain[i].name == "SingleCircularEnd")
				{
					startChain[i].name = "SingleCircularStartEnd";
					break;
				}
				startChain[i].name = "SingleCircularStart";
				break;
			}
		}
		if (!(go.name == "SingleCircularEnd"))
		{
			return;
		}
		GameObject[] endChain = go.transform.parent.gameObject.GetComponent<SpecialObstaclesType>().getchildObstacles();
		// Scans backward from slot 13 to slot 1, skipping empty slots and the removed object, and
		// hands the end role to the first entry found.
		for (int slot = 13; slot > 0; slot--)
		{
			if (!(endChain[slot] != null) || endChain[slot] == go)
			{
				continue;
			}
			if (endChain[slot].name == "SingleCircularStart")
			{
				endChain[slot].name = "SingleCircularStartEnd";
				break;
			}
			endChain[slot].name = "SingleCircularEnd";
			break;
		}
	}
}
