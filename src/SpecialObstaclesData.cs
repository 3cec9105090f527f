/*
 * Builds a collision area for one obstacle when it wakes. It copies the type and state from the
 * Obstacles component on the same object, then, by mAreaType, stores either nothing, a centre and
 * radius, or four rotated corner points in the parent's space. Everything is computed once in
 * Awake, so later moves, rotations or changes to mScale are not reflected.
 */
using System;
using UnityEngine;

public class SpecialObstaclesData : MonoBehaviour
{
    public ObstaclesTypes mObstaclesTypes;

    public ObstaclesStateType mObstaclesStateType;

    public ObstacleAreaType mAreaType;

    public Vector3 mCenterPosition;

    public float mAreaRadius;

    public Vector3 mCurrLeftUpPosition;

    public Vector3 mCurrRightUpPosition;

    public Vector3 mCurrLeftDownPosition;

    public Vector3 mCurrRightDownPosition;

    public float mAngle;       //  角度

    /// <summary>
    /// Multiplier for the obstacle's radius or half extents; it must be set before Awake runs and
    /// is ignored for the Default area.
    /// </summary>
    public float mScale;   //  缩放比例

    /// <summary>
    /// When both this and mEllipseLeight are 0, the corners fall back to half the Obstacles width
    /// and length; otherwise these values are used without halving.
    /// </summary>
    public float mEllipseWidth;

    public float mEllipseLeight;

    void Awake()
    {
        InitData();
    }

    void Start()
    {

    }

    void Update()
    {

    }

    private void InitData()
    {
        // Requires an Obstacles component on this GameObject; Awake runs before that component's
        // Start, so only its serialized values are copied.
        mObstaclesTypes = this.GetComponent<Obstacles>().mObstaclesTypes;
        mObstaclesStateType = this.GetComponent<Obstacles>().mObstaclesStateType;
        if (mAreaType == ObstacleAreaType.Default)
        {
            mAngle = 0;
            mAreaRadius = 0;
            mCenterPosition = Vector3.zero;
            mCurrLeftUpPosition = Vector3.zero;
            mCurrLeftDownPosition = Vector3.zero;
            mCurrRightUpPosition = Vector3.zero;
            mCurrRightDownPosition = Vector3.zero;
        }
        else if (mAreaType == ObstacleAreaType.Circular)
        {
            mAngle = this.transform.eulerAngles.z;
            mCenterPosition = this.transform.localPosition;
            float aHalfWidth = this.GetComponent<Obstacles>().mObstacleRadius;
            // A fixed margin of 10 is added before scaling: radius 20 with mScale 1.5 gives 1.5 ×
            // 30 = 45.
            mAreaRadius = mScale * (10 + aHalfWidth);
            mCurrLeftUpPosition = Vector3.zero;
            mCurrLeftDownPosition = Vector3.zero;
            mCurrRightUpPosition = Vector3.zero;
            mCurrRightDownPosition = Vector3.zero;
        }
        else if (mAreaType == ObstacleAreaType.Rectangle)
        {
            // eulerAngles.z lies in 0–360; the corners are turned by it counter-clockwise around
            // the origin and then shifted to the centre.
            mAngle = this.transform.eulerAngles.z;
            mCenterPosition = this.transform.localPosition;
            Vector3[] aCurrPosition = GetEllipseerticeSymmetryPosition(mScale, mAngle, 10, mEllipseWidth, mEllipseLeight);
            mCurrLeftUpPosition = aCurrPosition[0] + mCenterPosition;
            mCurrRightUpPosition = aCurrPosition[1] + mCenterPosition;
            mCurrLeftDownPosition = aCurrPosition[2] + mCenterPosition;
            mCurrRightDownPosition = aCurrPosition[3] + mCenterPosition;
        }
    }

    private Vector3[] GetEllipseerticeSymmetryPosition(float aIndexScale, float aAngle, float aDistance, float aEllipseWidth, float aEllipseLeight)
    {
        Vector3[] aCurrPosition = new Vector3[4];
        float aCurrWidth = 0;
        float aCurrLeight = 0;
        // Example with both ellipse values 0, scale 1, width 20 and length 40: the half sizes 10
        // and 20 plus the margin of 10 give 20 and 30, so the unrotated corners are (−30, 20),
        // (30, 20), (−30, −20) and (30, −20).
        if (aEllipseWidth == 0 && aEllipseLeight == 0)
        {
            aCurrWidth = aIndexScale * (this.GetComponent<Obstacles>().mObstacleWidth / 2) + aDistance;
            aCurrLeight = aIndexScale * (this.GetComponent<Obstacles>().mObstacleLenght / 2) + aDistance;
        }
        else
        {
            aCurrWidth = aIndexScale * aEllipseWidth + aDistance;
            aCurrLeight = aIndexScale * aEllipseLeight + aDistance;
        }
        float aCurrAngle = aAngle;
        // The array order is left-up, right-up, left-down, right-down before rotation, which
        // matches the fields InitData fills.
        aCurrPosition[0] = new Vector3(-aCurrLeight, aCurrWidth, 0);
        aCurrPosition[0] = PointRotate(new Vector3(0, 0, 0), aCurrPosition[0], aCurrAngle);
        aCurrPosition[1] = new Vector3(aCurrLeight, aCurrWidth, 0);
        aCurrPosition[1] = PointRotate(new Vector3(0, 0, 0), aCurrPosition[1], aCurrAngle);
        aCurrPosition[2] = new Vector3(-aCurrLeight, -aCurrWidth, 0);
        aCurrPosition[2] = PointRotate(new Vector3(0, 0, 0), aCurrPosition[2], aCurrAngle);
        aCurrPosition[3] = new Vector3(aCurrLeight, -aCurrWidth, 0);
        aCurrPosition[3] = PointRotate(new Vector3(0, 0, 0), aCurrPosition[3], aCurrAngle);
        return aCurrPosition;
    }

    //  r坐标点绕l坐标点逆时针旋转q角度
    private Vector3 PointRotate(Vector3 aCenter, Vector3 aPoint, double angle)
    {
        // This is the same formula as in Obstacles: the negated angle gives a counter-clockwise
        // turn, and z passes through unchanged.
        double newAngle = -angle * Mathf.Deg2Rad;//  角度转换为符合公式的弧度
        float x = (float)((aPoint.x - aCenter.x) * Math.Cos(newAngle) + (aPoint.y - aCenter.y) * Math.Sin(newAngle) + aCenter.x);
        float y = (float)(-(aPoint.x - aCenter.x) * Math.Sin(newAngle) + (aPoint.y - aCenter.y) * Math.Cos(newAngle) + aCenter.y);
        Vector3 aVector3 = new Vector3(x, y, aPoint.z);
        return aVector3;
    }
}
