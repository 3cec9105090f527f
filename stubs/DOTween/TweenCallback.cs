// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the
// callback type of OnComplete.
namespace DG.Tweening
{
    /// <summary>
    /// A callback a tween invokes, such as OnComplete.
    /// </summary>
    public delegate void TweenCallback();
}
