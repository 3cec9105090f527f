/*
 * Each frame it aims at the first snake object and casts a ray up to 600 units against layer 16
 * only. The ray length stretches Line's Y scale, and FXef is moved to the hit point or hidden on a
 * miss.
 */
using UnityEngine;

public class XLine : MonoBehaviour
{
    public GameObject Line;
    public GameObject FXef;
    private GameObject mTarget;
    // Use this for initialization
    void Start()
    {
        // The target is fixed once, taken from the grandparent's NewObstacleParent.
        mTarget = transform.parent.parent.GetComponent<NewObstacleParent>().GetSnakeGameObject()[0];
    }

    // Update is called once per frame
    void Update()
    {

        transform.LookAt(mTarget.transform.position);

        RaycastHit hi;

        var target = Vector3.zero;
        // X and Z stay at 100, and only Y tracks the ray length.
        target.x = 100;
        target.z = 100;

        if (Physics.Raycast(transform.position, transform.forward, out hi, 600, 1 << 16))
        {
            Debug.DrawLine(transform.position, hi.point);

            target.y = hi.distance;

            FXef.transform.position = hi.point;
            FXef.SetActive(true);

        }
        else
        {
            target.y = 600;

            FXef.SetActive(false);
        }

        Line.transform.localScale = target;

    }
}
