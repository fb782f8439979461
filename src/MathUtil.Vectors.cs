/*
 * Vector and angle helpers, with one fixed tolerance for approximate comparison; Sign uses the
 * same tolerance to treat near-zero components as exactly zero.
 */
using System.Linq;
using UnityEngine;

public static partial class MathUtil
{
    /// <summary>
    /// Absolute tolerance per component. Values differing by less than this compare as equal.
    /// </summary>
    private const float Threshold = .00001f;

    public static Vector3 RotateAroundPoint(this Vector3 point, Vector3 pivot, Quaternion angle)
    {
        return angle * (point - pivot) + pivot;
    }

    public static float SignedAngle(Vector2 from, Vector2 to)
    {
        // The z part of the 2D cross product gives the turn direction. Vector2.Angle is always
        // between 0 and 180, and this sign makes counter-clockwise positive.
        var sign = Mathf.Sign(from.x * to.y - from.y * to.x);
        return Vector2.Angle(from, to) * sign;
    }

    /// <summary>
    /// Example: from 350 to 10 gives a difference of -340, which plus 360 is 20, so the shortest
    /// turn is +20. The result always lies between -180 and 180.
    /// </summary>
    public static float SignedDeltaAngle(float angleA, float angleB)
    {
        var dif = angleB - angleA;

        while (dif < -180f) dif += 360f;
        while (dif > 180f) dif -= 360f;

        return dif;
    }

    public static bool Approximately(Vector3 a, Vector3 b)
    {
        return Approximately(a.x, b.x) && Approximately(a.y, b.y) && Approximately(a.z, b.z);
    }

    private static bool Approximately(float a, float b)
    {
        return Mathf.Abs(a - b) < Threshold;
    }

    public static Vector3 Sign(Vector3 vector)
    {
        return new Vector3(Sign(vector.x), Sign(vector.y), Sign(vector.z));
    }

    private static float Sign(float f)
    {
        // Near-zero values return 0. Mathf.Sign alone would return 1 for 0.
        return Approximately(f, 0f) ? 0f : Mathf.Sign(f);
    }
}
