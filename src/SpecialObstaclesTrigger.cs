/*
 * Moves pairs of doors when named trigger objects enter this collider. This object's own name sets
 * its role: SingleCircularStart handles the TriggerStart colliders, SingleCircularEnd handles the
 * TriggerEnd ones, and SingleCircularStartEnd handles both. Each trigger fires once, marks itself
 * used through its TriggerController, and re-arms one other trigger so that the matching opposite
 * move can happen next.
 */
using DG.Tweening;
using UnityEngine;

public class SpecialObstaclesTrigger : MonoBehaviour
{
    /// <summary>
    /// Needs at least four doors: entries 0 and 1 move as one pair, and entries 2 and 3 as the
    /// other.
    /// </summary>
    [SerializeField]
    private GameObject[] mDoorGameObjects;
    /// <summary>
    /// Entries are addressed by index only, and each branch re-arms a fixed one of the first four.
    /// </summary>
    [SerializeField]
    private GameObject[] mTriggerGameObjects;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider collider)
    {
        if (this.name == "SingleCircularStart" || this.name == "SingleCircularStartEnd")
        {
            // The flag check makes repeated entries do nothing until another branch clears the
            // flag; a collider with a matching name but no TriggerController throws here.
            if (collider.gameObject.name == "TriggerStart1" && collider.gameObject.GetComponent<TriggerController>().GetIsTrigger() == false)
            {
                collider.gameObject.GetComponent<TriggerController>().SetIsTrigger(true);
                mTriggerGameObjects[3].GetComponent<TriggerController>().SetIsTrigger(false);
                // Both doors slide to fixed local y values over half a second; the TriggerEnd1
                // branch sends the same pair to different values.
                mDoorGameObjects[0].transform.DOLocalMoveY(414f, 0.5f);
                mDoorGameObjects[1].transform.DOLocalMoveY(272f, 0.5f);
            }
            else if (collider.gameObject.name == "TriggerStart2" && collider.gameObject.GetComponent<TriggerController>().GetIsTrigger() == false)
            {
                collider.gameObject.GetComponent<TriggerController>().SetIsTrigger(true);
                mTriggerGameObjects[1].GetComponent<TriggerController>().SetIsTrigger(false);
                mDoorGameObjects[2].transform.DOLocalMoveY(-221f, 0.5f);
                mDoorGameObjects[3].transform.DOLocalMoveY(-379f, 0.5f);
            }
        }
        if (this.name == "SingleCircularEnd" || this.name == "SingleCircularStartEnd")
        {
            if (collider.gameObject.name == "TriggerEnd1" && collider.gameObject.GetComponent<TriggerController>().GetIsTrigger() == false)
            {
                collider.gameObject.GetComponent<TriggerController>().SetIsTrigger(true);
                mTriggerGameObjects[0].GetComponent<TriggerController>().SetIsTrigger(false);
                mDoorGameObjects[0].transform.DOLocalMoveY(382f, 0.5f);
                mDoorGameObjects[1].transform.DOLocalMoveY(303f, 0.5f);
            }
            else if (collider.gameObject.name == "TriggerEnd2" && collider.gameObject.GetComponent<TriggerController>().GetIsTrigger() == false)
            {
                collider.gameObject.GetComponent<TriggerController>().SetIsTrigger(true);
                mTriggerGameObjects[2].GetComponent<TriggerController>().SetIsTrigger(false);
                mDoorGameObjects[2].transform.DOLocalMoveY(-259, 0.5f);
                mDoorGameObjects[3].transform.DOLocalMoveY(-339, 0.5f);
            }
        }
    }
}
