/*
 * Decides whether an obstacle's group starts following the snake when this trigger touches an
 * obstacle-tagged collider. Outside the invincible state, an obstacle whose NewObstacleController
 * has mIsFollow set gets a 70% roll. On success, its line is shown and its NewObstacleParent is
 * marked as started. While GamePref mFollowTimer is above 1, that counter also drops by one,
 * mIsFollowSnake becomes 1 and a follow speed event is sent. OnTriggerStay repeats the same check,
 * so an obstacle that failed on entry can still start following on a later physics step.
 */
using UnityEngine;

public class CubeTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider collider)
    {

        if (collider.gameObject.tag == "Obstacle")
        {

            // While invincible, the contact is ignored entirely.
            if (GamePref.sInstance.mInvincibleState)
            { 
            }
            else if(collider.gameObject.GetComponent<NewObstacleController>() != null && collider.gameObject.GetComponent<NewObstacleController>().mIsFollow)
            {
                // Range(0, 100) returns 0 to 99, so values below 70 give a 70% chance on each
                // check.
                int randValue = Random.Range(0, 100);
                if (randValue < 70 && collider.transform.parent.GetComponent<NewObstacleParent>() != null && collider.transform.parent.GetComponent<NewObstacleParent>().GetIsCanFollow() && !collider.transform.parent.GetComponent<NewObstacleParent>().GetIsStartFollow())
                {
                    collider.gameObject.GetComponent<NewObstacleController>().GetLine().SetActive(true);
                    collider.transform.parent.GetComponent<NewObstacleParent>().SetStartFollow();
                    // The counter stops at 1 here, and FollowObstacle only raises it while it is
                    // below 25, so along these paths it stays between 1 and 25.
                    if(GamePref.sInstance.mFollowTimer > 1)
                    {
                        GamePref.sInstance.mFollowTimer--;
                        GamePref.sInstance.mIsFollowSnake = 1;
                        DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
                    }                    
                }
            }
            
        }
    }

    private void OnTriggerStay(Collider collider)
    {
        if (collider.gameObject.tag == "Obstacle")
        {
            if (GamePref.sInstance.mInvincibleState)
            {
            }
            else if (collider.gameObject.GetComponent<NewObstacleController>() != null && collider.gameObject.GetComponent<NewObstacleController>().mIsFollow)
            {
                int randValue = Random.Range(0, 100);
                // The started check means a parent is switched into following at most once, even
                // though this runs on every physics step of contact.
                if (randValue < 70 && collider.transform.parent.GetComponent<NewObstacleParent>() != null && !collider.transform.parent.GetComponent<NewObstacleParent>().GetIsStartFollow() && collider.transform.parent.GetComponent<NewObstacleParent>().GetIsCanFollow())
                {
                    collider.gameObject.GetComponent<NewObstacleController>().GetLine().SetActive(true);
                    collider.transform.parent.GetComponent<NewObstacleParent>().SetStartFollow();
                    if (GamePref.sInstance.mFollowTimer > 1)
                    {
                        GamePref.sInstance.mFollowTimer--;
                        GamePref.sInstance.mIsFollowSnake = 1;
                        DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
                    }                    
                }
            }
        }
    }
}
