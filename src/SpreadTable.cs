using System;

/// <summary>
/// The exchange's spread table for securities. Prices are worked in thousandths so every tick is
/// a whole number. The code argument is part of the callers' signature; every code here uses the
/// same table.
/// </summary>
public class SpreadTable
{
    // Upper edge of each band and its spread, both in thousandths.
    private static readonly long[] s_upper = { 250, 500, 10000, 20000, 100000, 200000, 500000, 1000000, 2000000, 5000000, 9995000 };
    private static readonly long[] s_spread = { 1, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000 };

    private static long Milli(double price) { return (long)Math.Round(price * 1000); }

    // Spread of the band that holds [lower, upper) for up moves, (lower, upper] for down moves.
    private static long SpreadAt(long p, bool up)
    {
        for (int i = 0; i < s_upper.Length; i++)
            if (up ? p < s_upper[i] : p <= s_upper[i]) return s_spread[i];
        return s_spread[s_spread.Length - 1];
    }

    private static long StepUp(long p)
    {
        long s = SpreadAt(p, true);
        return (p / s + 1) * s;
    }

    private static long StepDown(long p)
    {
        long s = SpreadAt(p, false);
        long r = p % s == 0 ? p - s : p - p % s;
        return Math.Max(r, 0);
    }

    public static double ReturnUpSpread(int code, double price)
    {
        return SpreadAt(Milli(price), true) / 1000.0;
    }

    public static double ReturnNextUpPrice(int code, double price)
    {
        return StepUp(Milli(price)) / 1000.0;
    }

    /// <summary>
    /// Moves ratio spreads: the whole spreads tick by tick across band edges, then the fraction
    /// of the next spread (BR 50 gives half a spread, sent with five decimals).
    /// </summary>
    public static double ReturnNextUpPrice(int code, double price, double ratio)
    {
        long p = Milli(price);
        int whole = (int)Math.Floor(ratio + Floating.EPS);
        for (int i = 0; i < whole; i++) p = StepUp(p);
        double frac = ratio - whole;
        return Math.Round((p + (frac > Floating.EPS ? frac * SpreadAt(p, true) : 0)) / 1000.0, 5);
    }

    public static double ReturnNextDownPrice(int code, double price, double ratio)
    {
        long p = Milli(price);
        int whole = (int)Math.Floor(ratio + Floating.EPS);
        for (int i = 0; i < whole; i++) p = StepDown(p);
        double frac = ratio - whole;
        return Math.Round((p - (frac > Floating.EPS ? frac * SpreadAt(p, false) : 0)) / 1000.0, 5);
    }

    /// <summary>
    /// True when the ask is exactly one spread above the bid.
    /// </summary>
    public static bool IsTightSpread(int code, double bid, double ask)
    {
        if (!Floating.LargeT(bid, 0)) return false;
        return StepUp(Milli(bid)) == Milli(ask);
    }
}
