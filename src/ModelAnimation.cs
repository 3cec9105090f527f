/*
 * Shakes the object's position in an endless two-second DOTween loop.
 */
using UnityEngine;
using DG.Tweening;

public class ModelAnimation : MonoBehaviour
{
    void Start()
    {
        
        transform.DOShakePosition(2f, 3, 3, 30).SetLoops(-1);
    }

   
    void Update()
    {
        
    }
}
