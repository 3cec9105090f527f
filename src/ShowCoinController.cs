/*
 * Runs a coin display effect whose behavior depends on its own GameObject name and its
 * grandparent's name. Start uses the grandparent's name to pick the game-scene or main-scene
 * effect parent. A "ShowCoinEffect" whose parent holds an ETGCoin moves that parent to the scene's
 * coin icon over 0.5 seconds, then destroys it. While alive, a "ShowCoinEffect" spins each frame.
 * When a "Coin" flagged through SetIsDestroy is destroyed, it spawns a new mShowCoin copy under
 * the effect parent found in Start.
 */
using UnityEngine;
using DG.Tweening;

public class ShowCoinController : MonoBehaviour
{
	public float mRotateSpeed;

	private Vector3 mTargetPosition;

	[SerializeField]
    private GameObject mShowCoin;

    /// <summary>
    /// Only SetIsDestroy sets this, so destroying a "Coin" any other way spawns nothing.
    /// </summary>
    private bool mIsDestroy = false;

	/// <summary>
	/// Start assigns this only when the grandparent has one of the two expected names; OnDestroy
	/// and CreateShowCoin read it.
	/// </summary>
	private GameObject mShowCoinEffectParent;

    // Start is called before the first frame update
    void Start()
    {
	      if (transform.parent.parent.gameObject.name == "GameSceneShowCoinEffectParent")
	      {
		        mShowCoinEffectParent = GameObject.Find("/GameSceneCanvas (1)/GameSceneShowCoinEffectParent").gameObject;
		        if (gameObject.name == "ShowCoinEffect" && transform.parent.GetComponent<CoinTypeController>().GetCoinType() == CoinType.ETGCoin)
		        {
			          mTargetPosition = GameObject.Find("/GameSceneCanvas/GameSceneCoinIcon").transform.position;
			          // The tween moves the parent rather than this object, so the whole coin
			          // travels, and this effect is destroyed along with the parent.
			          transform.parent.gameObject.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f).OnComplete(()=>{
				            Destroy(transform.parent.gameObject);
			          });
		        }
	      }else if (transform.parent.parent.gameObject.name == "ShowCoinEffectParent")
	      {
		        mShowCoinEffectParent = GameObject.Find("/MainSceneCanvas (1)/ShowCoinEffectParent").gameObject;
		        if (gameObject.name == "ShowCoinEffect" && transform.parent.GetComponent<CoinTypeController>().GetCoinType() == CoinType.ETGCoin)
		        {
			          mTargetPosition = GameObject.Find("/MainSceneCanvas/MainSceneCoinIcon").transform.position;
			          transform.parent.gameObject.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f).OnComplete(()=>{
				            Destroy(transform.parent.gameObject);
			          });
		        }
	      }
    }

    // Update is called once per frame
    void Update()
    {
	      if (gameObject.name == "ShowCoinEffect")
	      {
		        // Multiplying by deltaTime makes mRotateSpeed degrees per second around z, so 90
		        // turns a quarter circle each second.
		        transform.Rotate(new Vector3(0,0,mRotateSpeed*Time.deltaTime));
	      }
    }

    private void OnDestroy() {
	      if (mIsDestroy && gameObject.name == "Coin")
	      {
		        mShowCoinEffectParent.transform.localPosition = new Vector3(0,0,0);
		        CreateShowCoin();
	      }
    }
    private void CreateShowCoin()
    {
        GameObject lShowCoinObject = Instantiate(mShowCoin);
        // Setting parent this way keeps the world transform, so local scale and position are set
        // afterwards.
        lShowCoinObject.transform.parent = mShowCoinEffectParent.transform;
        lShowCoinObject.transform.localScale= new Vector3(1f, 1f, 1f);
        lShowCoinObject.transform.localPosition= new Vector3(0f, 37f, 0f);
        lShowCoinObject.GetComponent<CoinTypeController>().SetCoinType(CoinType.ETGCoin);
    }

    public void SetIsDestroy(bool aIsDestroy)
    {
        mIsDestroy = aIsDestroy;
    }
}
