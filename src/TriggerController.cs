using UnityEngine;


/// <summary>
/// This only holds a flag that other components set and read. It has no behaviour of its own.
/// </summary>
public class TriggerController : MonoBehaviour {
    public bool mIsTrigger = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        


    }

    public void SetIsTrigger(bool aIsTrigger)
    {
        mIsTrigger = aIsTrigger;
    }

    public bool GetIsTrigger()
    {
        return mIsTrigger;
    }
}
