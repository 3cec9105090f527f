/*
 * Builds a new list of the world positions of the Obstacle objects assigned in the inspector, in
 * array order, on each call to GetSpecialObstaclePosition.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class SpecialObstacle : MonoBehaviour
{
    [SerializeField]
    private GameObject[] Obstacle;

    void Start()
    {

    }

    // Update is called once per frame  
    void Update()
    {

    }



    public List<Vector3> GetSpecialObstaclePosition()
    {
        List<Vector3> mpos = new List<Vector3>();
        for (int i = 0; i < Obstacle.Length; i++)
        {
            mpos.Add(Obstacle[i].transform.position);
        }
        return mpos;
    }
}
