// Stand-in for the Unity engine's Mathf.
using System;

namespace UnityEngine
{
    /// <summary>Unity's float math helpers (same semantics as UnityEngine.Mathf, including banker's rounding).</summary>
    public partial struct Mathf
    {
        public const float PI = 3.14159274f;
        public const float Deg2Rad = PI * 2f / 360f;
        public const float Rad2Deg = 1f / Deg2Rad;
        public static readonly float Epsilon = float.Epsilon;

        public static float Sin(float aF) => (float)Math.Sin(aF);
        public static float Cos(float aF) => (float)Math.Cos(aF);
        public static float Asin(float aF) => (float)Math.Asin(aF);
        public static float Acos(float aF) => (float)Math.Acos(aF);
        public static float Atan(float aF) => (float)Math.Atan(aF);
        public static float Atan2(float aY, float aX) => (float)Math.Atan2(aY, aX);
        public static float Sqrt(float aF) => (float)Math.Sqrt(aF);
        public static float Abs(float aF) => Math.Abs(aF);
        public static float Pow(float aF, float aP) => (float)Math.Pow(aF, aP);
        public static float Round(float aF) => (float)Math.Round(aF);
        public static int CeilToInt(float aF) => (int)Math.Ceiling(aF);
        public static int FloorToInt(float aF) => (int)Math.Floor(aF);
        public static int RoundToInt(float aF) => (int)Math.Round(aF);

        public static float Max(float aA, float aB) => aA > aB ? aA : aB;

        public static float Clamp(float aValue, float aMin, float aMax) => aValue < aMin ? aMin : aValue > aMax ? aMax : aValue;
        public static float Clamp01(float aValue) => aValue < 0f ? 0f : aValue > 1f ? 1f : aValue;
    }
}
