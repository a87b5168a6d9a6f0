using System;

/// <summary>
/// Price comparisons that treat values closer than EPS as equal.
/// </summary>
public class Floating
{
    public const double EPS = 0.0000001;

    public static bool LargeT(double a, double b) { return a - b > EPS; }
    public static bool LessT(double a, double b) { return b - a > EPS; }
    public static bool IsEqual(double a, double b) { return Math.Abs(a - b) <= EPS; }
    public static bool LargeET(double a, double b) { return a - b >= -EPS; }
}
