/*
 * Handles snake body parts entering a portal trigger: each part tagged StartSnakeBody or
 * EndSnakeBody is shrunk to zero scale, and only the arrival of the EndSnakeBody part completes
 * the passage. The object's name picks the portal kind: "door" pushes ThroughScene on top of the
 * game, while "Throughdoor" pops that scene and resumes play.
 */
using UnityEngine;
using DD;

public class DoorController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider collider) 
	{
		//传送门
		if (name == "door") 
		{
			// Each body part disappears on contact, so the snake looks as if it slides into the
			// portal.
			if (collider.gameObject.tag == "StartSnakeBody" || collider.gameObject.tag == "EndSnakeBody") {
				collider.gameObject.transform.localScale = new Vector3 (0, 0, 0);

				if (collider.gameObject.tag == "EndSnakeBody") {
					GamePref.sInstance.mIsRotate = false;
					DDLoadLevel.PushScene ("ThroughScene");
					Destroy (gameObject);
				}
			}
		}
		//通过关卡的时候的传送门
		if (name == "Throughdoor")
		{
			// Props, obstacles and walls touching the exit portal are ignored; only snake body
			// parts go on.
			if (collider.gameObject.tag != "Coin" && collider.gameObject.tag != "Rocket" && collider.gameObject.tag != "Bomb" && collider.gameObject.tag != "Magnet" && collider.gameObject.tag != "PressProp" && collider.gameObject.tag != "StaticProp" && collider.gameObject.tag != "Obstacle" && collider.gameObject.tag != "Wall") {
				if (collider.gameObject.tag == "StartSnakeBody" || collider.gameObject.tag == "EndSnakeBody") {
					collider.gameObject.transform.localScale = new Vector3 (0, 0, 0);

					if (collider.gameObject.tag == "EndSnakeBody") {

						// GameAI and its random voice clips are switched back on before the pushed
						// scene is popped.
						GameObject lGameSceneParent = GameObject.Find ("GameSceneCanvas/GameAI").gameObject;
						if (lGameSceneParent != null) {
							lGameSceneParent.GetComponent<GameAI> ().enabled = true;
							lGameSceneParent.GetComponent<GameAI> ().SetIsPlayAudio (true);
						}

						DDLoadLevel.PopScene (1);

						// After the pop, the snake is revived through GameController, background
						// music restarts if audio is enabled, and play state is restored last.
						GameObject lGameSceneParentObject = GameObject.Find ("GameSceneCanvas/GameSceneParent").gameObject;
						if (lGameSceneParentObject != null) {
							lGameSceneParentObject.GetComponentInChildren<GameController> ().Resurrection ();
						}

						if (GamePref.sInstance.mIsPlayAudio) {
							GamePool.PlayBackGroundAudio背景音乐 ();
						}
						GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
					}
				}
			}
		}
	}

}
