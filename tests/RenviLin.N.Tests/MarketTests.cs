/*
 * Pins price arithmetic with worked values: SpreadTable tick steps across band edges, the one-tick
 * test for a bid and an ask, Black-Scholes implied volatility, and tolerant double comparisons.
 */
using NUnit.Framework;

namespace RenviLin.N.Tests
{
    public class MarketTests
    {
        [Test]
        public void SpreadMovesCrossBandEdges()
        {
            // Below 0.25 a tick is 0.001, so from 0.249 two ticks go first to 0.25 and then by
            // 0.005 to 0.255.
            Assert.That(SpreadTable.ReturnNextUpPrice(13001, 0.245), Is.EqualTo(0.246).Within(1e-9));
            Assert.That(SpreadTable.ReturnNextUpPrice(13001, 0.249, 2), Is.EqualTo(0.255).Within(1e-9));
            // For code 700, 10.00 steps down by 0.01 but up by 0.02; from 20.10 three ticks down
            // give 20.05, 20.00 and 19.98.
            Assert.That(SpreadTable.ReturnNextDownPrice(700, 10.00, 1), Is.EqualTo(9.99).Within(1e-9));
            Assert.That(SpreadTable.ReturnNextUpPrice(700, 10.00), Is.EqualTo(10.02).Within(1e-9));
            Assert.That(SpreadTable.ReturnNextDownPrice(700, 20.10, 3), Is.EqualTo(19.98).Within(1e-9));
            // Off a tick: the next valid price above, not a whole spread on.
            Assert.That(SpreadTable.ReturnNextUpPrice(700, 380.1), Is.EqualTo(380.2).Within(1e-9));
            // BR 150: one spread then half of the next one.
            Assert.That(SpreadTable.ReturnNextDownPrice(700, 380.2, 1.5), Is.EqualTo(379.9).Within(1e-9));
            // The edge price 0.25 takes the upper band's spread, and 0.249 takes the lower band's.
            Assert.That(SpreadTable.ReturnUpSpread(5, 0.25), Is.EqualTo(0.005).Within(1e-9));
            Assert.That(SpreadTable.ReturnUpSpread(5, 0.249), Is.EqualTo(0.001).Within(1e-9));
        }

        [Test]
        public void TightSpreadIsOneSpreadApart()
        {
            Assert.That(SpreadTable.IsTightSpread(700, 380.0, 380.2), Is.True);
            Assert.That(SpreadTable.IsTightSpread(13001, 0.249, 0.25), Is.True);
            Assert.That(SpreadTable.IsTightSpread(700, 380.0, 380.4), Is.False);
            // A zero bid is not tight.
            Assert.That(SpreadTable.IsTightSpread(700, 0, 0.001), Is.False);
        }

        [Test]
        public void ImpliedVolRecoversTheVolatilityOfThePrice()
        {
            // Call and put at S = K = 100, one year, r = 0, vol 20%: 7.9656.
            Assert.That(BSModel.ReturnCallImpliedVol(100, 100, 0, 1, 7.9656), Is.EqualTo(0.20).Within(0.001));
            Assert.That(BSModel.ReturnPutImpliedVol(100, 100, 0, 1, 7.9656), Is.EqualTo(0.20).Within(0.001));
            // A price under the intrinsic value, or an expired warrant, has no volatility.
            Assert.That(BSModel.ReturnCallImpliedVol(120, 100, 0, 1, 5), Is.EqualTo(0));
            Assert.That(BSModel.ReturnPutImpliedVol(100, 100, 0, -0.1, 5), Is.EqualTo(0));
        }

        [Test]
        public void FloatingComparesWithinTolerance()
        {
            // 0.1 + 0.2 is not exactly 0.3 as a double, so these pass only through the tolerance,
            // which is finer than 0.001.
            Assert.That(Floating.IsEqual(0.1 + 0.2, 0.3), Is.True);
            Assert.That(Floating.LargeT(0.1 + 0.2, 0.3), Is.False);
            Assert.That(Floating.LargeET(0.1 + 0.2, 0.3), Is.True);
            Assert.That(Floating.LessT(0.299, 0.3), Is.True);
        }
    }
}
