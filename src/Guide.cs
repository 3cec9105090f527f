using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial mask of the main menu: it darkens the screen except for the one button the player
/// is shown next.
/// </summary>
public class Guide : MonoBehaviour
{
    private Image mTarget;

    /// <summary>
    /// Sets the button image the mask leaves uncovered.
    /// </summary>
    public void Settarget(Image aTarget)
    {
        mTarget = aTarget;
    }
}
