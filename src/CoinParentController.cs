/*
 * Scatters coins on start with random rotations and pushes, enables their gravity after half a
 * second, then destroys itself after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;

/// <summary>
/// コインをランダムなところに飛ばすクラス
/// </summary>
public class CoinParentController : MonoBehaviour
{

	[SerializeField] private GameObject[] mCoin;


	private void Start()
	{
		SetCoin();

		Destroy(gameObject, 2.0f);
	}

	private void Update()
	{

	}


	/// <summary>
	/// コインのアニメーションやランダムな方向へ飛ばす処理
	/// </summary>
	private void SetCoin()
	{

		for (int i = 0; i < mCoin.Length; i++)
		{
			mCoin[i].transform.localEulerAngles = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
			// Integer Random.Range excludes its maximum, so the Z push is always -25 to -1 and the
			// upward push 0 to 69.
			mCoin[i].GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-30, 30), Random.Range(0, 70), Random.Range(-25, 0)));
		}

		this.DelayCall(0.5f, () =>
		{
			for (int i = 0; i < mCoin.Length; i++)
			{
				mCoin[i].GetComponent<Rigidbody>().useGravity = true;
			}
		});
	}

}
