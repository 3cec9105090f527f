using UnityEngine;
using DG.Tweening;
public class ChildMovePath : MonoBehaviour {
    #region 字段/属性
    [SerializeField] private Transform[] mMoveToPosition;
    #endregion
    #region MonoBehavior方法/协程
    // Use this for initialization
    void Start () 
    {
		
	}
	// Update is called once per frame
	void Update ()
    {
		
	}
    #endregion
    #region 自定义方法
    /// <summary>
    /// 子游戏物体按时间移动到指定位置
    /// </summary>
    /// <param name="aTime">移动时间</param>
    public void MoveToTargetPosition(int aIndex, float aTime)
    {
        // Tweens in local space to the target's localPosition, so targets should share this
        // object's parent; aIndex must be within mMoveToPosition.
        this.transform.DOLocalMove(mMoveToPosition[aIndex].localPosition, aTime);
    }
    #endregion
}
