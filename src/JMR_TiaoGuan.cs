/*
 * Reads arrow keys each frame: right adds 1 to MaxOpenedLevel, up adds 10, down adds 20 and left
 * subtracts 10, then each reloads the "main" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DD;

public class JMR_TiaoGuan : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.RightArrow))
			{
				GamePref.sInstance.MaxOpenedLevel ++;
				SceneManager.LoadScene("main");
			}

		if(Input.GetKeyDown(KeyCode.UpArrow))
		{
			GamePref.sInstance.MaxOpenedLevel += 10;
			SceneManager.LoadScene("main");
		}

		if(Input.GetKeyDown(KeyCode.DownArrow))
		{
			GamePref.sInstance.MaxOpenedLevel += 20;
			SceneManager.LoadScene("main");
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			GamePref.sInstance.MaxOpenedLevel -= 10;
			SceneManager.LoadScene("main");
		}

	}
}
