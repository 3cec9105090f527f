/*
 * Bobs the object up and down around its starting local position on a cosine wave, and scales it
 * up above that point and down below it.
 */
using UnityEngine;

public class Floating : MonoBehaviour
{
    Vector3 oldPos;

    public float radian = 1f;
    float perRadian = 0.03f;
    public float radius = 2.2f;

    //旋转速度
    float mSpeed = 60f;

    void Start()
    {
        oldPos = transform.localPosition;
    }

    void Update()
    {
        // The angle advances 0.03 * 60 = 1.8 radians per second, so the offset swings between -2.2
        // and 2.2 and the scale between 0.78 and 1.22.
        radian += perRadian * mSpeed * Time.deltaTime;
        float y = Mathf.Cos(radian) * radius;

        transform.localPosition = oldPos + new Vector3(0f, y, 0f);

        if (y > 0)
        {
            transform.localScale = new Vector3(1f + y * 0.1f, 1f + y * 0.1f, 1f + y * 0.1f);
        }
        else
        {
            transform.localScale = new Vector3(1f + y * 0.1f, 1f + y * 0.1f, 1f + y * 0.1f);
        }
    }
}
