/*
 * Swings the object about its Y axis: one second to -30 degrees, then an endless two-second yoyo
 * between -30 and 30.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// コインアニメーションクラス
/// </summary>
public class CoinAnimation : MonoBehaviour
{
    void Start () {
		//Y軸の角度を-30度まで1秒でアニメーション
		//その後-30度と30度の間をアニメーション
		this.transform.DORotate(new Vector3(0, -30, 0), 1.0f).OnComplete(() =>
			{

				//無限ループで-30度と30度の間を行ったり来たりする
				this.transform.DORotate(new Vector3(0, 30, 0), 2.0f).SetLoops(-1, LoopType.Yoyo);
			});
	}

	void Update () {

	}
}
