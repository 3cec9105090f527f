/*
 * Sets the head renderer's material to mSnakeMaterials[1] when the flag is true and to
 * mSnakeMaterials[0] otherwise; with an empty array the head is left unchanged.
 */
using UnityEngine;

public class SnakeMaterials : MonoBehaviour {

    [SerializeField]
    private GameObject mSnakeHead;

    [SerializeField]
    private Material[] mSnakeMaterials;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}



    public void SetSnakeMaterials(bool aIsChangeMaterials) {
        if (mSnakeMaterials.Length > 0)
        {
            if (aIsChangeMaterials)
            {
                this.mSnakeHead.GetComponent<Renderer>().material = mSnakeMaterials[1];
            }
            else
            {
                this.mSnakeHead.GetComponent<Renderer>().material = mSnakeMaterials[0];
            }
        }
    }
}
