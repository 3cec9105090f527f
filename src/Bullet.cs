/*
 * Spreads registered child bullets into a fan and can orbit this object around a center object.
 * Bullets are added with AddBullet, then SetIsDivergence(true) makes the next FixedUpdate place
 * each bullet once, based on its name. Name 0 or a non-numeric name goes to the local origin.
 * Other bullets tween over 0.2s to a sideways offset, even names to the right and odd names to the
 * left. Move sets the orbit and an optional lifetime, and FixedUpdate then rotates this object
 * every physics step while orbiting is on.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Bullet : MonoBehaviour
{
    private bool mIsRocketRotateAround;
    private float mRocketRotateSpeed = 2;
    private GameObject mPointCenter;
    private Vector3 mRocketDir = Vector3.zero;

    // 分岐
    private bool mIsDivergence = false;
    private List<GameObject> mBullet = new List<GameObject>();

    void Start()
    {
    }

    void FixedUpdate()
    {
        if (mIsDivergence)
        {
            // Reset first, so the layout runs once per request.
            mIsDivergence = false;

            // An odd count keeps bullet 0 at the center with pairs at offsets 12, 24 and so on. An
            // even count uses offsets 6, 18 and so on, so the pairs straddle the center. For
            // example, tIdx 3 gives ceil(1.5)=2, which is offset 24 here or 6+12=18 in the even
            // branch.
            if (mBullet.Count % 2 == 1)
            {
                for (int i = 0; i < mBullet.Count; i++)
                {
                    if (mBullet[i] != null)
                    {
                        int tIdx = 0;
                        // If parsing fails, tIdx stays 0, so that bullet is treated as the center
                        // one.
                        Int32.TryParse(mBullet[i].name, out tIdx);
                        if (tIdx != 0)
                        {
                            Vector2 tPos = GetCorrectPos(12 * Mathf.CeilToInt((tIdx * 1.0f / 2)), 270);
                            if (tIdx % 2 == 0)
                            {
                                mBullet[i].transform.DOLocalMove(new Vector3(tPos.x, tPos.y - 270.0f, 0), 0.2f);
                            }
                            else
                            {
                                mBullet[i].transform.DOLocalMove(new Vector3(-tPos.x, tPos.y - 270.0f, 0), 0.2f);
                            }
                        }
                        else
                        {
                            mBullet[i].transform.localPosition = new Vector3(0, 0, 0);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < mBullet.Count; i++)
                {
                    if (mBullet[i] != null)
                    {
                        int tIdx = 0;
                        Int32.TryParse(mBullet[i].name, out tIdx);
                        if (tIdx != 0)
                        {
                            Vector2 tPos = GetCorrectPos(6 + (12 * (Mathf.CeilToInt((tIdx * 1.0f / 2)) - 1)), 270);
                            if (tIdx % 2 == 0)
                            {
                                mBullet[i].transform.DOLocalMove(new Vector3(tPos.x, tPos.y - 270.0f, 0), 0.2f);
                            }
                            else
                            {
                                mBullet[i].transform.DOLocalMove(new Vector3(-tPos.x, tPos.y - 270.0f, 0), 0.2f);
                            }
                        }
                        else
                        {
                            mBullet[i].transform.localPosition = new Vector3(0, 0, 0);
                        }
                    }
                }
            }
        }

        if (mIsRocketRotateAround)
        {
            // The axis runs from the center toward mRocketDir, and the angle is mRocketRotateSpeed
            // degrees per physics step.
            transform.RotateAround(mPointCenter.transform.position, mRocketDir - mPointCenter.transform.position, mRocketRotateSpeed);
        }
    }

    public void Move(bool aIsRocketRotateAround, GameObject aPointCenter, Vector3 aRocketDir, float aTimer, float aRocketRotateSpeed)
    {
        mIsRocketRotateAround = aIsRocketRotateAround;
        mPointCenter = aPointCenter;
        mRocketDir = aRocketDir;
        mRocketRotateSpeed = aRocketRotateSpeed;
        // With zero or negative aTimer, the object is never destroyed here.
        if (aTimer > 0)
        {
            Destroy(gameObject, aTimer);
        }
    }

    public void AddBullet(GameObject go)
    {
        mBullet.Add(go);
    }


    public void SetIsDivergence(bool aIsDivergence)
    {
        mIsDivergence = aIsDivergence;
    }

    /// <summary>
    /// Returns the point on a circle of this radius whose tangent angle is aLength/radius. For
    /// aLength 12 and radius 270, x≈11.99 and y≈269.73, so callers subtracting 270 get a small drop
    /// of about -0.27.
    /// </summary>
    Vector2 GetCorrectPos(float aLength, float radius)
    {
        float degree = Mathf.Atan2(aLength, radius) * Mathf.Rad2Deg;
        float tY = radius * Mathf.Cos(degree * 3.1415926f / 180.0f);
        float tX = radius * Mathf.Sin(degree * 3.1415926f / 180.0f);

        return new Vector2(tX, tY);
    }
}
