/*
 * Localizes a tip screen when it starts by swapping the background and text images to Chinese or
 * non-Chinese sprites, then resizing each image to fit its new sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThroughTipeSceneAI : MonoBehaviour {
	[SerializeField] private GameObject mThroughTipeBackGround;
	/// <summary>
	/// Index 0 holds the non-Chinese sprite and index 1 the Chinese one, so each sprite array needs
	/// at least two entries.
	/// </summary>
	[SerializeField] private Sprite[] mThroughTipeBackGroundSprites;
	[SerializeField] private GameObject mThroughTipeText;
	[SerializeField] private Sprite[] mThroughTipeTextSprites;

	// Use this for initialization
	void Start () {
		InitScene ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void InitScene(){
		if (GamePref.sInstance.mIsShowChinese) {
			mThroughTipeBackGround.GetComponent<Image> ().sprite = mThroughTipeBackGroundSprites [1];
			// SetNativeSize runs after the sprite swap so the Image takes the new sprite's pixel
			// size.
			mThroughTipeBackGround.GetComponent<Image> ().SetNativeSize ();

			mThroughTipeText.GetComponent<Image> ().sprite = mThroughTipeTextSprites [1];
			mThroughTipeText.GetComponent<Image> ().SetNativeSize ();
		} else {
			mThroughTipeBackGround.GetComponent<Image> ().sprite = mThroughTipeBackGroundSprites [0];
			mThroughTipeBackGround.GetComponent<Image> ().SetNativeSize ();

			mThroughTipeText.GetComponent<Image> ().sprite = mThroughTipeTextSprites [0];
			mThroughTipeText.GetComponent<Image> ().SetNativeSize ();
		}
	}
}
