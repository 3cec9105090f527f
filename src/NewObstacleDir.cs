/*
 * Holds an inspector-assigned array of GameObjects and returns that same array reference.
 */
using UnityEngine;

public class NewObstacleDir : MonoBehaviour {
	[SerializeField]
	private GameObject[] mObstacleDirGameObjects;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public GameObject[] GetObstacleDirGameObjects() {
		return mObstacleDirGameObjects;
	}

}
