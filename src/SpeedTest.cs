using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Random = UnityEngine.Random;

public class SpeedTest : MonoBehaviour
{
    [SerializeField]
    private Text[] testTexts;
    [SerializeField]
    private Slider[] testSliders;

    void Start () {
        Show();
    }
	
	// Update is called once per frame
	void Update ()
    {
	    if (Input.GetKeyDown(KeyCode.J))
	    {
	        // The bound is applied only at or below 0.1: 0.15 steps to 0.05, and the next press
	        // sets 0.1.
	        if (GamePref.sInstance.mMoveSpeedTest > 0.1f)
	        {
	            GamePref.sInstance.mMoveSpeedTest = GamePref.sInstance.mMoveSpeedTest - 0.1f;
	        }
	        else
	        {
	            GamePref.sInstance.mMoveSpeedTest = 0.1f;
	        }
	    }
	    if (Input.GetKeyDown(KeyCode.I))
	    {
	        // Likewise, 4.95 steps to 5.05, and the next press sets it to 5.
	        if (GamePref.sInstance.mMoveSpeedTest >= 5f)
	        {
	            GamePref.sInstance.mMoveSpeedTest = 5f;
	        }
	        else
	        {
	            GamePref.sInstance.mMoveSpeedTest = GamePref.sInstance.mMoveSpeedTest + 0.1f;
	        }
        }
	    if (Input.GetKeyDown(KeyCode.K))
	    {
	        if (GamePref.sInstance.mRotateSpeedTest > 0.1f)
	        {
	            GamePref.sInstance.mRotateSpeedTest = GamePref.sInstance.mRotateSpeedTest - 0.1f;
	        }
	        else
	        {
	            GamePref.sInstance.mRotateSpeedTest = 0.1f;
	        }
	    }
	    if (Input.GetKeyDown(KeyCode.L))
	    {
	        if (GamePref.sInstance.mRotateSpeedTest >= 5f)
	        {
	            GamePref.sInstance.mRotateSpeedTest = 5f;
	        }
	        else
	        {
	            GamePref.sInstance.mRotateSpeedTest = GamePref.sInstance.mRotateSpeedTest + 0.1f;
	        }
        }
        Show();
	}


    public void Show()
    {
        testTexts[0].text = GamePref.sInstance.mMoveSpeedTest.ToString();
        testTexts[1].text = 5.ToString();
        testTexts[2].text = GamePref.sInstance.mRotateSpeedTest.ToString();
        testTexts[3].text = 5.ToString();
        //slider的变化
        testSliders[1].value = GamePref.sInstance.mRotateSpeedTest / (5f);
        testSliders[0].value = GamePref.sInstance.mMoveSpeedTest / (5f);
    }
}
