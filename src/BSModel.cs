using System;

/// <summary>
/// Black-Scholes prices and implied volatility. S spot, K strike, r rate, T years, vol a fraction.
/// </summary>
public class BSModel
{
    private static double CND(double x)
    {
        // Abramowitz and Stegun 26.2.17
        double t = 1.0 / (1.0 + 0.2316419 * Math.Abs(x));
        double d = 0.3989422804014327 * Math.Exp(-x * x / 2.0);
        double p = d * t * (0.319381530 + t * (-0.356563782 + t * (1.781477937 + t * (-1.821255978 + t * 1.330274429))));
        return x >= 0 ? 1.0 - p : p;
    }

    private static double CallPrice(double S, double K, double r, double T, double vol)
    {
        double d1 = (Math.Log(S / K) + (r + vol * vol / 2.0) * T) / (vol * Math.Sqrt(T));
        double d2 = d1 - vol * Math.Sqrt(T);
        return S * CND(d1) - K * Math.Exp(-r * T) * CND(d2);
    }

    private static double PutPrice(double S, double K, double r, double T, double vol)
    {
        return CallPrice(S, K, r, T, vol) - S + K * Math.Exp(-r * T);
    }

    /// <summary>
    /// Bisection on the volatility. A price that no volatility between 0.0001 and 5 gives, or bad
    /// inputs, return 0.
    /// </summary>
    private static double ImpliedVol(Func<double, double> price, double target, double S, double K, double T)
    {
        if (!(S > 0) || !(K > 0) || !(T > 0) || !(target > 0)) return 0;
        double lo = 0.0001, hi = 5.0;
        if (target < price(lo) || target > price(hi)) return 0;
        for (int i = 0; i < 100; i++)
        {
            double mid = (lo + hi) / 2;
            if (price(mid) < target) lo = mid; else hi = mid;
        }
        return (lo + hi) / 2;
    }

    public static double ReturnCallImpliedVol(double S, double K, double r, double T, double price)
    {
        return ImpliedVol(v => CallPrice(S, K, r, T, v), price, S, K, T);
    }

    public static double ReturnPutImpliedVol(double S, double K, double r, double T, double price)
    {
        return ImpliedVol(v => PutPrice(S, K, r, T, v), price, S, K, T);
    }
}
