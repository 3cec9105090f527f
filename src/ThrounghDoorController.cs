using UnityEngine;

public class ThrounghDoorController : MonoBehaviour {

    /// <summary>
    /// Set to true by SnakeController.DestroyBomb.
    /// </summary>
    private bool mIsUseTrigger;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public bool GetIsUseTrigger()
    {
        return mIsUseTrigger;
    }
    public void SetIsUseTrigger(bool aIsUseTrigger)
    {
        mIsUseTrigger = aIsUseTrigger;
    }
}
