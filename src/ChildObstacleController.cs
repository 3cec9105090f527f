/*
 * Gives a child obstacle piece its motion. Start picks a random spin speed and calls
 * OnRepeatedCalls, which chooses endless DOTween yoyo scale or move loops by the object's own
 * name. Update then spins the transform about each axis whose flag is set. The flags add up, so
 * setting both the first and fourth flags doubles the Z spin.
 */
using UnityEngine;
using DG.Tweening;

public class ChildObstacleController : MonoBehaviour
{
    public  bool mIsPlayAnimation1;
    public  bool mIsPlayAnimation2;
    public  bool mIsPlayAnimation3;
    private float mRotateSpeed = 50;
    public  bool mIsPlayAnimation4;
    // Start is called before the first frame update
    void Start()
    {
        // The integer overload excludes the upper bound, so the speed is a whole number of degrees
        // per second from 30 to 69.
        mRotateSpeed = Random.Range(30, 70);
        // The parent name is parsed only when the first flag is set. For example, parent "3" with
        // speed 40 gives -40, so odd-numbered parents spin the other way.
        if(mIsPlayAnimation1 && int.Parse(transform.parent.gameObject.name) % 2 != 0)
        {
            mRotateSpeed = -mRotateSpeed;
        }

        OnRepeatedCalls();
    }

    #region 重复调用特效
    public void OnRepeatedCalls()
    {
        // Each branch first fixes the start scale or position, so the loop swings between that
        // value and the target. For example, Z scale goes from 0.35 to 0.15 and back every 0.5
        // seconds, and -1 loops never end.
        if (gameObject.name == "Divison4")
        {
            //0.35 0.35 0.35
            this.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
            this.transform.DOScaleZ(0.15f, 0.5f).SetLoops(-1, LoopType.Yoyo);
        }
        if (gameObject.name == "Pyramid001")
        {
            this.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
            this.transform.localPosition = new Vector3(0,0.017f, 0.3f);
            this.transform.DOScale(new Vector3(1f, 1f, 1f), 0.5f).SetLoops(-1, LoopType.Yoyo);
            this.transform.DOLocalMoveZ(0.5f, 0.5f).SetLoops(-1, LoopType.Yoyo);
        }
        if (gameObject.name == "Sphere001")
        {
            this.transform.localPosition = new Vector3(0, 0f, 0.5f);
            this.transform.DOLocalMoveZ(0.621f, 0.5f).SetLoops(-1, LoopType.Yoyo);
        }
        if (gameObject.name == "Cylinder001")
        {
            this.transform.localScale = new Vector3(1f, 1f, 1f);
            this.transform.DOScale(new Vector3(0.35f, 0.35f, 1f), 1f).SetLoops(-1, LoopType.Yoyo);
        }
        if (gameObject.name == "Cylinder003")
        {
            this.transform.localScale = new Vector3(1f, 1f, 1f);
            this.transform.DOScale(new Vector3(3f, 3f, 1f), 1f).SetLoops(-1, LoopType.Yoyo);
        }
    }
    #endregion

    // Update is called once per frame
    void Update()
    {
        if (mIsPlayAnimation1)
        {
            this.transform.Rotate(new Vector3(0f, 0f, mRotateSpeed * Time.deltaTime));
        }
        if (mIsPlayAnimation2)
        {
            this.transform.Rotate(new Vector3(- mRotateSpeed * Time.deltaTime, 0f , 0f ));
        }
        if (mIsPlayAnimation3)
        {
            this.transform.Rotate(new Vector3(0f, - mRotateSpeed * Time.deltaTime, 0f ));
        }
        if (mIsPlayAnimation4)
        {
            this.transform.Rotate(new Vector3(0f, 0f, mRotateSpeed * Time.deltaTime));
        }
    }
}
