using UnityEngine;

/// <summary>
/// Child objects are looked up by index in the inspector array, so the order of the array must
/// match the getters below.
/// </summary>
public class PassThrounghController : MonoBehaviour {

	[SerializeField]
	//穿越门的子物体 Through the door of the child object
	private GameObject[] mChilderGameObject;

	void Start () {}

	void Update () {}

	/// <summary>
	/// 显示光柱效果的
	/// The light column effect
	/// </summary>
	public void ShowChilderEffect()
	{
		//获取指定光柱并显示
		//Gets the specified column and display
		mChilderGameObject[0].SetActive(true);
	}

	/// <summary>
	/// 显示穿越门的场景
	/// Show door scene through
	/// </summary>
	public GameObject ShowChilderDoor()
	{
		//获取穿越门场景
		//Get through the door scene
		return mChilderGameObject[1];
	}

	/// <summary>
	/// 显示。。。门
	/// Door.
	/// </summary>
	/// <returns>The door.</returns>
	public GameObject ShowDoor()
	{
		// The array needs at least four entries, because index 3 is read by GetTipeArrow.
		return mChilderGameObject[2];
	}

	/// <summary>
	/// 得到提示箭头
	/// Computes a prompt arrow
	/// </summary>
	public GameObject GetTipeArrow()
	{
		//返回提示箭头
		//Return prompt arrow
		return mChilderGameObject[3];
	}
}
