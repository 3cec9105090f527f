/*
 * Turret that reacts when an object tagged SnakeHead enters its trigger. It turns its child barrel
 * by the angle between the barrel and the head, then fires a bullet that orbits a center point.
 * Start moves the orbit center and direction points to depth 10.5 when the first GameController is
 * named GameType3, so it runs before any shot that uses them.
 */
using UnityEngine;
using DD;

public class Battery : MonoBehaviour {
    [SerializeField]
    private GameObject mChildBattery;
    [SerializeField]
    private GameObject mPointCenter;
    [SerializeField]
    private GameObject mPointDir;
    [SerializeField]
    private GameObject mBulletSpawn;
    [SerializeField]
    private GameObject mBullet;
    // Use this for initialization
    void Start () {
        // The scene root is found by absolute path, and only the name of the object carrying the
        // first GameController below it is checked.
        GameObject Parent = GameObject.Find("/GameSceneCanvas/GameSceneParent").gameObject;
        if (Parent.GetComponentInChildren<GameController>().gameObject.name == "GameType3")
        {
            mPointCenter.transform.localPosition = new Vector3(mPointCenter.transform.localPosition.x, mPointCenter.transform.localPosition.y, 10.5f);
            mPointDir.transform.localPosition = new Vector3(-10.5f, mPointDir.transform.localPosition.y, 10.5f);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "SnakeHead")
        {
            Vector3 targetDir = mChildBattery.transform.localPosition;
            // Both vectors are in the turret's local space, so Vector3.Angle compares them
            // directly and returns an unsigned angle from 0 to 180 degrees.
            Vector3 targetDir2 = transform.InverseTransformPoint(collider.gameObject.transform.position);
            float ret = Vector3.Angle(targetDir2, targetDir);
            // The integer Range excludes its maximum and yields 0 or 1, which picks one of two
            // mirrored turns. For ret = 30, case 0 sets Z to 150 and case 1 sets it to -150.
            switch (UnityEngine.Random.Range(0,2))
            {
                case 0:
                    mChildBattery.transform.localEulerAngles = new Vector3(0, 0, -ret+180);
                    break;
                case 1:
                    mChildBattery.transform.localEulerAngles = new Vector3(0, 0, ret - 180);
                    break;
                default:
                    break;
            }

            GameObject go = GameObject.Instantiate(mBullet);
            // The bullet is parented to the spawn point's parent, so copying the spawn's local
            // position places it exactly at the spawn.
            go.transform.parent = mBulletSpawn.transform.parent.transform;
            go.transform.localPosition = mBulletSpawn.transform.localPosition;
            go.transform.localEulerAngles = new Vector3(0, 0, 0);
            go.transform.localScale = new Vector3(1, 1, 1);
            // A timer of 1 makes InitMove destroy the bullet after one second, whether or not it
            // hits anything.
            go.GetComponent<BatteryBullet>().InitMove(true,mPointCenter,mPointDir,1);
        }
    }
}
