// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the enums
// the game passes to its tweens, with only the members the game's files name.
namespace DG.Tweening
{
    /// <summary>
    /// Curve that maps a tween's elapsed fraction to its value's fraction. Tweens that set none
    /// use OutQuad.
    /// </summary>
    public enum Ease
    {
        Linear,
        OutQuad,
        OutBack,
        InOutBack,
        OutExpo
    }

    /// <summary>
    /// How a looping tween starts its next loop: over again from the start, or back the way it
    /// came.
    /// </summary>
    public enum LoopType
    {
        Restart,
        Yoyo
    }

    /// <summary>
    /// How DORotate reaches its end angles. Fast turns each axis the short way round.
    /// </summary>
    public enum RotateMode
    {
        Fast
    }

    /// <summary>
    /// How the points of a path are joined. Linear goes straight from point to point.
    /// </summary>
    public enum PathType
    {
        Linear
    }

    /// <summary>
    /// The space a path lies in. Full3D follows it in all three axes.
    /// </summary>
    public enum PathMode
    {
        Full3D
    }

    /// <summary>
    /// What DOText shows in place of the characters not yet revealed. None shows nothing.
    /// </summary>
    public enum ScrambleMode
    {
        None
    }
}
