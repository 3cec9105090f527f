using UnityEngine;
using DD;

/// <summary>
/// Bullet that orbits a centre point each physics step and ends the run on touching a snake head.
/// </summary>
public class BatteryBullet : MonoBehaviour {

    private float mRotateSpeed = 1;
    private GameObject mPointCenter;
    private GameObject mPointDir;
    private bool mIsRotate;
    // Use this for initialization
    void Start () {
		
	}
	
	void FixedUpdate () {
        if (mIsRotate)
        {
            // The axis is the negated world position of the axis object, not a direction between
            // the two points; the step is mRotateSpeed degrees per FixedUpdate.
            transform.RotateAround(mPointCenter.transform.position, -mPointDir.transform.position, mRotateSpeed);
        }
    }

    /// <summary>
    /// Must be called right after spawning: until then the centre is null and the bullet does not
    /// move. aTimer is the lifetime in seconds.
    /// </summary>
    public void InitMove(bool aIsRotate,GameObject aPointCenter,GameObject aPointDir,float aTimer)
    {
        this.mPointCenter = aPointCenter;
        this.mPointDir = aPointDir;
        this.mIsRotate = aIsRotate;
        Destroy(this.gameObject,aTimer);
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "SnakeHead")
        {
            // Vibrates for 50 ms when the setting allows, then shows game over on the snake head that was hit.
            if (GamePref.sInstance.mIsEarthquakeDong) DD.DDVibrator.Vibrate毫秒(50);
            collider.gameObject.GetComponent<Snake>().GameOverShow();
            Destroy(this.gameObject);
        }
    }
}
