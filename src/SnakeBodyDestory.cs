using DD;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds serialized references only; its Start and Update are empty, so it does nothing at runtime
/// on its own.
/// </summary>
public class SnakeBodyDestory : MonoBehaviour {



    #region  变量
    //预制体上的

    [SerializeField]
    private GameObject mSnakeParent;

    [SerializeField]
    private GameObject[] mSnakeBodyEffect;

    private List<GameObject> mSnakeBody = new List<GameObject>();

    private bool mIsTrigger = false;

    #endregion


    // Use this for initialization
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {

    }
}
