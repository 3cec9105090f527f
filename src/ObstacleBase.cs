using UnityEngine;

public class ObstacleBase : MonoBehaviour
{
    /// <summary>
    /// Fixed spacing value shared by obstacle code; changing it affects every user of this
    /// constant.
    /// </summary>
    public const float IntervalDistance = 10f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
