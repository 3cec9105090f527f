/*
 * Spins a child object around its own Y axis every frame once SetIsRotate is called, and grows or
 * shrinks the coin's sphere trigger radius when the global enlarge and narrow events arrive.
 */
using UnityEngine;
using DG.Tweening;
public class CoinController : MonoBehaviour
{
    #region MonoBehavior方法/协程
    [SerializeField] GameObject mChildGameObject;//控制旋转的子物体
    private bool mIsRotate;//是否旋转
    public float mRotateSpeed;//旋转速度

    // Use this for initialization
    void Start ()
    {
        DD.DDEvent.AddListener(this, GameEventType.EnlargeCoinTrigger_放大触发器, new DD.DDEventCallback(EnlargeCoinTrigger));
        DD.DDEvent.AddListener(this, GameEventType.NarrowCoinTrigger_缩小触发器, new DD.DDEventCallback(NarrowCoinTrigger));
    }

    // Update is called once per frame
    void Update () {
        if (mIsRotate)
        {
            // The speed is in degrees per second because it is scaled by frame time; 90 gives a
            // quarter turn each second.
            mChildGameObject.transform.Rotate(new Vector3(0, mRotateSpeed * Time.deltaTime, 0));
        }
    }
    #endregion
    #region 自定义方法
    public void EnlargeCoinTrigger(object data)
    {
        float a = GetComponent<SphereCollider>().radius;
        // An enlarge makes a radius of 0.5 into 1.5 and a narrow returns it to 0.5, but two
        // enlarges in a row compound to 4.5.
        GetComponent<SphereCollider>().radius = a * 3;
    }
    public void NarrowCoinTrigger(object data)
    {
        float a = GetComponent<SphereCollider>().radius;
        GetComponent<SphereCollider>().radius = a / 3;
    }
    /// <summary>
    /// Rotation can only be switched on; nothing here turns it off.
    /// </summary>
    public void SetIsRotate()
    {
        mIsRotate = true;
    }
    /// <summary>
    /// 获取金币内部的子物体
    /// </summary>
    /// <returns>子物体</returns>
    public GameObject GetChildGameObject()
    {
        return mChildGameObject;
    }
    #endregion
}
