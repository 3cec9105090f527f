using System.Collections.Generic;
using UnityEngine;

public class SnakeParent : MonoBehaviour {

    [SerializeField]
    private GameObject[] mSnakeBody;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Returns a fresh list on every call, so changes made by the caller never reach mSnakeBody.
    /// </summary>
    public List<GameObject>GetSnakeBody()
    {
        List<GameObject> tempSnakeBody = new List<GameObject>();
        for (int i = 0; i < mSnakeBody.Length; i++)
        {
            tempSnakeBody.Add(mSnakeBody[i]);
        }
        return tempSnakeBody;
    }
}
