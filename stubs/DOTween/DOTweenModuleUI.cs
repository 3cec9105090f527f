// Replaces the DOTween tweening library (namespace DG.Tweening) for this project: the tweens
// of the UI's colours and texts.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Tweens of UI Images and Texts, started by calling them on one.
    /// </summary>
    public static class DOTweenModuleUI
    {
        /// <summary>
        /// Fades the Image's colour to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOColor(this Image aTarget, Color aEndValue, float aDuration)
        {
            Color start = aEndValue;
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.color,
                t => aTarget.color = Lerp(start, aEndValue, t));
        }

        /// <summary>
        /// Fades the Text's colour to aEndValue in aDuration seconds.
        /// </summary>
        public static Tweener DOColor(this Text aTarget, Color aEndValue, float aDuration)
        {
            Color start = aEndValue;
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.color,
                t => aTarget.color = Lerp(start, aEndValue, t));
        }

        /// <summary>
        /// Types aEndValue over the Text in aDuration seconds: each frame shows as many of its
        /// characters as the time played calls for, followed by the rest of the text it had.
        /// The text is plain, so rich text tags are not treated apart, and no scramble mode
        /// but None is used.
        /// </summary>
        public static Tweener DOText(this Text aTarget, string aEndValue, float aDuration, bool aRichTextEnabled = true, ScrambleMode aScrambleMode = ScrambleMode.None, string aScrambleChars = null)
        {
            string end = aEndValue ?? "";
            string start = "";
            return new Tweener(aTarget, aDuration,
                () => start = aTarget.text ?? "",
                t =>
                {
                    int shown = System.Math.Clamp((int)System.Math.Round(t * end.Length), 0, end.Length);
                    aTarget.text = end.Substring(0, shown) + (start.Length > shown ? start.Substring(shown) : "");
                });
        }

        // The colour aTime of the way from aFrom to aTo.
        private static Color Lerp(Color aFrom, Color aTo, float aTime)
        {
            return new Color(aFrom.r + (aTo.r - aFrom.r) * aTime, aFrom.g + (aTo.g - aFrom.g) * aTime,
                aFrom.b + (aTo.b - aFrom.b) * aTime, aFrom.a + (aTo.a - aFrom.a) * aTime);
        }
    }
}
