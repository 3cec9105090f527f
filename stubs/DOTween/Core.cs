// Replaces the DOTween tweening library (namespace DG.Tweening.Core) for this project: the
// getter and setter a DOTween.To reads its start value with and writes its value through.
namespace DG.Tweening.Core
{
    /// <summary>
    /// Reads the value a DOTween.To tween starts from.
    /// </summary>
    public delegate T DOGetter<out T>();

    /// <summary>
    /// Writes the value of a DOTween.To tween each frame.
    /// </summary>
    public delegate void DOSetter<in T>(T pNewValue);
}
