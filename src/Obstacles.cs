/*
 * Drives one obstacle in a Unity scene. At Start it lays out or randomly thins its child objects.
 * Each frame while play is running it spins either the whole obstacle or its second child, and its
 * public methods start looping DOTween scale and move tweens. Every public method first checks
 * mObstaclesStateType, and most also check mObstaclesTypes, so a caller can invoke several of them
 * and only the ones matching this obstacle's setup do anything. Looping tweens are tagged with id
 * 100, or 200 for Z-axis scaling, and Update kills both ids once GamePref reports the EndThrough
 * state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DD;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;

public class Obstacles : MonoBehaviour
{

    /// <summary>
    /// Radius used by SingleCircularCenterPivot to offset child 0 and the capsule collider, and
    /// read by SpecialObstaclesData to size a circular area.
    /// </summary>
    public float mObstacleRadius;
    /// <summary>
    /// Full length of the long side; it is halved for the elliptical pivot offset and for the
    /// default rectangle corners in SpecialObstaclesData.
    /// </summary>
    public float mObstacleLenght;
    /// <summary>
    /// Full width; SpecialObstaclesData halves it for the default rectangle corners.
    /// </summary>
    public float mObstacleWidth;
    /// <summary>
    /// Degrees per second for every rotation in Update; the default of 10 turns one full circle in
    /// 36 seconds.
    /// </summary>
    public float mRotateSpeed = 10f;
    public float mMoveSpeed = 10f;

    /// <summary>
    /// Entries are used by position: index 0 is the anchor or pivot child and is never hidden by
    /// the random thinning, index 1 is the part that turns for the two-part types, and FourCourners
    /// needs four entries.
    /// </summary>
    [SerializeField]
    private GameObject[] mChildGameObjects;

    /// <summary>
    /// Together with mObstaclesTypes this picks which Update branch and which public tween method
    /// applies; SpecialObstaclesData copies both in its Awake.
    /// </summary>
    public ObstaclesStateType mObstaclesStateType;

    public ObstaclesTypes mObstaclesTypes;

    void Start()
    {
        InitPosition();
    }
    void Update()
    {
        // Motion only runs after the first touch, before the EndThrough state and while
        // mIsHaveStatic is false. The branches are tested in order and exclude each other, so each
        // type and state pair gets at most one rotation per frame.
        if (GamePref.sInstance.mIsStartTouch && GamePref.sInstance.mGameState != GamePref.GameState.EndThrough && !GamePref.sInstance.mIsHaveStatic)
        {
            //  钢管，并且是轴心旋转
            if (mObstaclesTypes == ObstaclesTypes.TwoCircular && mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                // Child 1 orbits child 0's world position about child 0's forward axis, turning as
                // it goes; at the default speed and 60 frames per second each step is 10/60, about
                // 0.17 degrees.
                mChildGameObjects[1].transform.RotateAround(mChildGameObjects[0].transform.position, mChildGameObjects[0].transform.forward, mRotateSpeed * Time.deltaTime);
            }
            else if (mObstaclesTypes == ObstaclesTypes.TwoElliptical && mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                // Rotate without a Space argument works in child 1's local space, so the child
                // spins in place around its own z axis instead of orbiting.
                mChildGameObjects[1].transform.Rotate(new Vector3(0, 0, -mRotateSpeed * Time.deltaTime));
            }
            //  柱包椭
            else if (mObstaclesTypes == ObstaclesTypes.EllipseCylinder && mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                mChildGameObjects[1].transform.Rotate(new Vector3(0, 0, -mRotateSpeed * Time.deltaTime));
            }
            //  椭包柱
            else if (mObstaclesTypes == ObstaclesTypes.CylinderEllipse && mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                mChildGameObjects[1].transform.Rotate(new Vector3(0, 0, -mRotateSpeed * Time.deltaTime));
            }
            //  单个钢管是轴心旋转，单个动态椭圆钢管，是轴心旋转
            else if (mObstaclesTypes == ObstaclesTypes.SingleCircular && mObstaclesStateType == ObstaclesStateType.CenterPivot || mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                // Because && binds tighter than ||, this branch takes SingleCircular or
                // SingleElliptical, each only in CenterPivot. It spins the whole object, so a
                // child moved off-centre by the CenterPivot setup methods swings around this
                // object's origin.
                transform.Rotate(new Vector3(0, 0, -mRotateSpeed * Time.deltaTime));
            }
            //  动态单个旋转
            else if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.RotateSelf)
            {
                // This is the same spin as above, but for SingleElliptical in RotateSelf, where
                // SingleEllipticalCenterPivot does not move child 0.
                transform.Rotate(new Vector3(0, 0, -mRotateSpeed * Time.deltaTime));
            }
        }
        // This runs every frame while in EndThrough, whatever the touch state, and stops all
        // tweens tagged 100 or 200; the four-corner tweens and ZScaleOnce carry no id and keep
        // going.
        if (GamePref.sInstance.mGameState == GamePref.GameState.EndThrough)
        {
            DOTween.Kill(100);
            DOTween.Kill(200);
        }

    }

    //  r坐标点绕l坐标点逆时针旋转q角度
    private Vector3 PointRotate(Vector3 aCenter, Vector3 aPoint, double angle)
    {
        // Negating the angle lets the clockwise formula produce a counter-clockwise turn. For
        // example, rotating (1,0) about the origin by 90 gives newAngle −π/2, so x = 1·cos(−π/2) =
        // 0 and y = −1·sin(−π/2) = 1, which is (0,1). The z component passes through unchanged.
        double newAngle = -angle * Mathf.Deg2Rad;//  角度转换为符合公式的弧度
        float x = (float)((aPoint.x - aCenter.x) * Math.Cos(newAngle) + (aPoint.y - aCenter.y) * Math.Sin(newAngle) + aCenter.x);
        float y = (float)(-(aPoint.x - aCenter.x) * Math.Sin(newAngle) + (aPoint.y - aCenter.y) * Math.Cos(newAngle) + aCenter.y);
        /*
		 *  旋转就是顺序时针 两倍的角度 （x2-x1）cosα+(y2-y1)sinα+x1
			顺时针旋转，角度为α的计算公式如下：
			　   X0=（X1-X2）*cosα+（Y1-Y2）*sinα＋X2；
			　   Y0=-（X1-X2）*sinα+（Y1-Y2）*cosα＋Y2；

			逆时针旋转，角度为α的计算公式如下：
			　   X0=（X1-X2）*cosα-（Y1-Y2）*sinα＋X2；
			　   Y0=（X1-X2）*sinα+（Y1-Y2）*cosα＋Y2；
		 */
        Vector3 aVector3 = new Vector3(x, y, aPoint.z);
        return aVector3;
    }

    /// <summary>
    /// Maps a 0–100 percentage pair to a position centred on the screen middle. The reference space
    /// has a fixed short side (720 wide in portrait, 1280 tall in landscape), and its long side
    /// follows the real screen ratio. On a 1080×1920 portrait screen, height = 720·1920/1080 =
    /// 1280, and (0, 100) gives x = 720·(0−50)/100 = −360 and y = 1280·50/100 = 640, the top-left
    /// corner.
    /// </summary>
    public static Vector2 GetPositionAtFullScreen(float x_0_100, float y_0_100)
    {
        float width, height;
        // Values below 1 take the portrait branch; a value of exactly 1 falls to the landscape
        // branch.
        if (DDPositionCenter.GetScreenAspect1() < 1f)//竖屏
        {
            width = 720f;
            height = width * ((Screen.height * 1.0f) / Screen.width);
        }
        else//横屏
        {
            height = 1280f;
            width = height * ((Screen.width * 1.0f) / Screen.height);
        }
        //  这里如果不减去50就是以左下角(-width / 2, -height / 2)为中心旋转
        float x = width * (x_0_100 - 50f);
        float y = height * (y_0_100 - 50f);
        // Dividing by 100 after the subtraction keeps the percentage scale, so 50 on either axis
        // always lands on 0.
        return new Vector2(x, y) / 100f;
    }

    /*  初始化位置  */
    private void InitPosition()
    {
        /*  四角移动  */
        if (mObstaclesTypes == ObstaclesTypes.FourCourners)
        {
            //  右上
            float halfWidth = -GetPositionAtFullScreen(0, 100).x;
            // Negating the x of the (0, 100) corner turns it into a positive half width; the
            // 1080×1920 example gives halfWidth 360 and halfHeight 640.
            float halfHeight = GetPositionAtFullScreen(0, 100).y;
            float curLocalPositionX1 = 0;
            float curLocalPositionY1 = 0;
            float curLocalPositionX2 = 0;
            float curLocalPositionY2 = 0;
            float curLocalPositionX3 = 0;
            float curLocalPositionY3 = 0;
            float curLocalPositionX4 = 0;
            float curLocalPositionY4 = 0;
            // Child 0 goes near the top-left corner, inset 25 units on each axis at z −100, and
            // its tween moves it 25 inward and 33 down. Each later child mirrors this for its own
            // corner, with the bottom two inset by 34 instead of 25.
            mChildGameObjects[0].transform.localPosition = new Vector3(-halfWidth + 25, halfHeight - 25, -100);
            curLocalPositionX1 = mChildGameObjects[0].transform.localPosition.x;
            curLocalPositionY1 = mChildGameObjects[0].transform.localPosition.y;
            // Yoyo with −1 loops bounces between the start and the target endlessly, with each leg
            // lasting 1 second.
            mChildGameObjects[0].transform.DOLocalMove(new Vector3(curLocalPositionX1 + 25, curLocalPositionY1 - 33, -100), 1).SetLoops(-1, LoopType.Yoyo);
            mChildGameObjects[1].transform.localPosition = new Vector3(halfWidth - 25, halfHeight - 25, -100);
            curLocalPositionX2 = mChildGameObjects[1].transform.localPosition.x;
            curLocalPositionY2 = mChildGameObjects[1].transform.localPosition.y;
            mChildGameObjects[1].transform.DOLocalMove(new Vector3(curLocalPositionX2 - 25, curLocalPositionY2 - 33, -100), 1).SetLoops(-1, LoopType.Yoyo);
            mChildGameObjects[2].transform.localPosition = new Vector3(-halfWidth + 34, -halfHeight + 34, -100);
            curLocalPositionX3 = mChildGameObjects[2].transform.localPosition.x;
            curLocalPositionY3 = mChildGameObjects[2].transform.localPosition.y;
            mChildGameObjects[2].transform.DOLocalMove(new Vector3(curLocalPositionX3 + 25, curLocalPositionY3 + 33, -100), 1).SetLoops(-1, LoopType.Yoyo);
            mChildGameObjects[3].transform.localPosition = new Vector3(halfWidth - 34, -halfHeight + 34, -100);
            curLocalPositionX4 = mChildGameObjects[3].transform.localPosition.x;
            curLocalPositionY4 = mChildGameObjects[3].transform.localPosition.y;
            mChildGameObjects[3].transform.DOLocalMove(new Vector3(curLocalPositionX4 - 25, curLocalPositionY4 + 33, -100), 1).SetLoops(-1, LoopType.Yoyo);
        }
        /*  柱包多个  */
        else if (mObstaclesTypes == ObstaclesTypes.MultipleCylinder)
        {
            // Random.Range with int arguments excludes the upper bound, so this picks 1 to 4 and
            // the default case never runs; case n hides n children.
            switch (UnityEngine.Random.Range(1, 5))
            {
                //  随机去掉一个
                case 1:
                    //  先正常关闭子物体
                    int aRandomFor1 = UnityEngine.Random.Range(1, mChildGameObjects.Length);
                    mChildGameObjects[aRandomFor1].SetActive(false);
                    break;
                //  随机去掉两个
                case 2:
                    // Children are hidden without repeats by removing each chosen one from the
                    // working list. Case n therefore needs at least n+1 entries in
                    // mChildGameObjects; with fewer, Random.Range(0, 0) returns 0 and indexing the
                    // empty list throws.
                    List<GameObject> temp1For2 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For2.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        //  在1-7个中随机一个数字
                        int aRandom = UnityEngine.Random.Range(0, temp1For2.Count);
                        temp1For2[aRandom].SetActive(false);
                        temp1For2.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉三个
                case 3:
                    List<GameObject> temp1For3 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For3.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For3.Count);
                        temp1For3[aRandom].SetActive(false);
                        temp1For3.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉四个
                case 4:
                    List<GameObject> temp1For4 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For4.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For4.Count);
                        temp1For4[aRandom].SetActive(false);
                        temp1For4.RemoveAt(aRandom);
                    }
                    break;
                default:
                    break;
            }
        }
        /*  椭圆包多个  */
        else if (mObstaclesTypes == ObstaclesTypes.EllipseCenter)
        {
            // Range(1, 8) gives 1 to 7, so up to seven children can be hidden. Case 7 needs at
            // least eight entries, and with exactly eight only child 0 stays visible.
            switch (UnityEngine.Random.Range(1, 8))
            {
                //  随机去掉一个
                case 1:
                    //  先正常关闭子物体
                    int aRandomFor1 = UnityEngine.Random.Range(1, mChildGameObjects.Length);
                    mChildGameObjects[aRandomFor1].SetActive(false);
                    break;
                //  随机去掉两个
                case 2:
                    // This uses the same draw-without-repeats pattern as the cylinder cases: each
                    // removal shrinks the pool, so no child is chosen twice.
                    List<GameObject> temp1For2 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For2.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        //  在七个中随机一个数字
                        int aRandom = UnityEngine.Random.Range(0, temp1For2.Count);
                        temp1For2[aRandom].SetActive(false);
                        temp1For2.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉三个
                case 3:
                    List<GameObject> temp1For3 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For3.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        //  在五个中随机一个数字
                        int aRandom = UnityEngine.Random.Range(0, temp1For3.Count);
                        temp1For3[aRandom].SetActive(false);
                        temp1For3.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉四个
                case 4:
                    List<GameObject> temp1For4 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For4.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 4; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For4.Count);
                        temp1For4[aRandom].SetActive(false);
                        temp1For4.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉五个
                case 5:
                    List<GameObject> temp1For5 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For5.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For5.Count);
                        temp1For5[aRandom].SetActive(false);
                        temp1For5.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉六个
                case 6:
                    List<GameObject> temp1For6 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For6.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 6; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For6.Count);
                        temp1For6[aRandom].SetActive(false);
                        temp1For6.RemoveAt(aRandom);
                    }
                    break;
                //  随机去掉七个
                case 7:
                    // The largest cut: seven draws from the pool of children after index 0.
                    List<GameObject> temp1For7 = new List<GameObject>();
                    for (int aIndex = 1; aIndex < mChildGameObjects.Length; aIndex++)
                    {
                        temp1For7.Add(mChildGameObjects[aIndex]);
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        int aRandom = UnityEngine.Random.Range(0, temp1For7.Count);
                        temp1For7[aRandom].SetActive(false);
                        temp1For7.RemoveAt(aRandom);
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /*  圆形缩放  */
    /*  中心缩放  */
    public void SingleCircularScale(float aMaxScale)
    {
        // Scales uniformly from the current scale to aMaxScale and back, one second per leg,
        // forever; only a SingleCircular in CenterScale starts it.
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular && mObstaclesStateType == ObstaclesStateType.CenterScale)
        {
            transform.DOScale(new Vector3(aMaxScale, aMaxScale, aMaxScale), 1).SetLoops(-1, LoopType.Yoyo).SetId(100);
        }
    }
    /*  缩放  */
    public void SingleCircularZScale(float aMaxScale)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular && mObstaclesStateType == ObstaclesStateType.ZScale)
        {
            // Only the z axis changes here, and the tween takes id 200 rather than 100, as every
            // Z-axis scale tween in this class does.
            transform.DOScaleZ(aMaxScale, 1).SetLoops(-1, LoopType.Yoyo).SetId(200);
        }
    }

    /*  单个圆钢管机关中轴心旋转  */
    public void SingleCircularCenterPivot()
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular && mObstaclesStateType == ObstaclesStateType.CenterPivot)
        {
            // Moves child 0 sideways by 1.5 radii (radius 20 puts it at x = 30), and the capsule
            // collider's centre follows it, so the whole-object spin in Update swings both around
            // this object's origin. This needs a CapsuleCollider on this object, or GetComponent
            // returns null and the assignment throws.
            mChildGameObjects[0].transform.localPosition = new Vector3(mObstacleRadius * 1.5f, 0, -30);
            this.GetComponent<CapsuleCollider>().center = new Vector3(mObstacleRadius * 1.5f, 0, -27.5f);
        }
    }

    /*  左右移动  */
    public void SingleCircularMoveLeftRight(float targetX)
    {
        // Either single type qualifies, but only in the MoveLeftRight state.
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular || mObstaclesTypes == ObstaclesTypes.SingleElliptical)
        {
            if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
            {
                // Child 0 is recentred first so an earlier pivot offset doesn't shift the moving
                // obstacle; the object's own local x then bounces between its start and targetX,
                // one second per leg.
                mChildGameObjects[0].transform.localPosition = new Vector3(0, 0, -30);
                transform.DOLocalMoveX(targetX, 1).SetLoops(-1, LoopType.Yoyo).SetId(100);
            }
        }
    }

    /*  上下移动  */
    public void SingleCircularMoveUpDown(float targetY)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular || mObstaclesTypes == ObstaclesTypes.SingleElliptical)
        {
            if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
            {
                // Each leg of this vertical bounce takes 4 seconds, four times the sideways move.
                transform.DOLocalMoveY(targetY, 4).SetLoops(-1, LoopType.Yoyo).SetId(100);
            }
        }
    }

    /*  椭圆钢管机关  */
    /*  中心缩放  */
    public void SingleEllipticalScale(float aMaxScale)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.CenterScale)
        {
            transform.DOScale(new Vector3(aMaxScale, aMaxScale, aMaxScale), 1).SetLoops(-1, LoopType.Yoyo).SetId(100);
        }
    }

    public void SingleEllipticalXScale(float aMaxScale)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.XScale)
        {
            // Stretches only the x axis; like the uniform scale, this tween uses id 100.
            transform.DOScaleX(aMaxScale, 1).SetLoops(-1, LoopType.Yoyo).SetId(100);
        }
    }

    public void SingleEllipticalYScale(float aMaxScale)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.YScale)
        {
            transform.DOScaleY(aMaxScale, 1).SetLoops(-1, LoopType.Yoyo).SetId(100);
        }
    }

    public void SingleEllipticalZScale(float aMaxScale)
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.ZScale)
        {
            // As in the circular version, the Z-axis tween uses id 200.
            transform.DOScaleZ(aMaxScale, 1).SetLoops(-1, LoopType.Yoyo).SetId(200);
        }
    }

    /*  单个椭圆钢管机关中轴心旋转  */
    public void SingleEllipticalCenterPivot()
    {
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical && mObstaclesStateType == ObstaclesStateType.CenterPivot)
        {
            // Offsets child 0 by 1.5 half-lengths (length 40 gives x = 30), and the box collider's
            // centre follows it; this requires a BoxCollider on this object.
            mChildGameObjects[0].transform.localPosition = new Vector3((mObstacleLenght / 2) * 1.5f, 0, -60);
            this.GetComponent<BoxCollider>().center = new Vector3((mObstacleLenght / 2) * 1.5f, 0, -47.5f);
        }
    }

    /*  通用属性  */
    /*  中心缩放  */
    public void CenterZScale(float aMaxScale, float aTime)
    {
        // These general methods check only the state, not the type, and take the duration of each
        // leg from aTime. The CenterZScale state starts a uniform three-axis scale, the same tween
        // that CenterScale starts for its own state.
        if (mObstaclesStateType == ObstaclesStateType.CenterZScale)
            transform.DOScale(new Vector3(aMaxScale, aMaxScale, aMaxScale), aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);
    }
    public void CenterScale(float aMaxScale, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.CenterScale)
            transform.DOScale(new Vector3(aMaxScale, aMaxScale, aMaxScale), aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);
    }

    public void ZScale(float aMaxScale, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.ZScale)
            transform.DOScaleZ(aMaxScale, aTime).SetLoops(-1, LoopType.Yoyo).SetId(200);
    }

    /// <summary>
    /// Runs once forward with no loops and no id, so the obstacle stays at aMaxScale on z and the
    /// EndThrough kills do not touch it.
    /// </summary>
    public void ZScaleOnce(float aMaxScale, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.ZScale)
            transform.DOScaleZ(aMaxScale, aTime);
    }

    public void XScale(float aMaxScale, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.XScale)
            transform.DOScaleX(aMaxScale, aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);

    }

    /// <summary>
    /// Bounces local x between its current value and targetX, each leg taking aTime seconds.
    /// </summary>
    public void MoveToX(float targetX, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
            transform.DOLocalMoveX(targetX, aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);
    }

    public void MoveToY(float targetY, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
            transform.DOLocalMoveY(targetY, aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);
    }

    /// <summary>
    /// Moves in a straight line in local space to aTarget and back, repeating forever.
    /// </summary>
    public void MoveToTargetPosition(Vector3 aTarget, float aTime)
    {
        if (mObstaclesStateType == ObstaclesStateType.MoveToTarget)
            transform.DOLocalMove(aTarget, aTime).SetLoops(-1, LoopType.Yoyo).SetId(100);
    }

    public void MovePath(Vector3[] aPath, float aTime)
    {
        // Follows the waypoints in local space along straight segments at constant speed, and 10
        // is the path resolution. SetLoops(-1) uses DOTween's default Restart loop, so after the
        // last point the object jumps back to the start unless the path ends where it began.
        if (mObstaclesStateType == ObstaclesStateType.MovePath)
            transform.DOLocalPath(aPath, aTime, PathType.Linear, PathMode.Full3D, 10, null).SetLoops(-1).SetId(100).SetEase(Ease.Linear);
    }

}
