using UnityEngine;

//蛇的数据
public class SnakeData : MonoBehaviour {
    /// <summary>
    /// Corner positions kept in pairs, one for the moving state and one for the still state.
    /// </summary>
    public Vector3 mMoveCurrLeftUpPosition;
	public Vector3 mNotMoveCurrLeftUpPosition;

	public Vector3 mMoveCurrRightUpPosition;
	public Vector3 mNotMoveCurrRightUpPosition;

	public Vector3 mMoveCurrLeftDownPosition;
	public Vector3 mNotMoveCurrLeftDownPosition;

	public Vector3 mMoveCurrRightDownPosition;
	public Vector3 mNotMoveCurrRightDownPosition;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
