/*
 * Tests the pricing library by checking its normal and bivariate normal distribution functions
 * against known values and symmetries, and its option prices against parity relations, reference
 * values and finite-difference Greeks. Most facts call the shared AssetPricing and MathTools
 * instances directly. The rest build a portfolio with DerivateRechnerBasis: SetStandard, then one
 * or more Add calls, then Calculate through Totals. They then read the Ergebnis table, where rows
 * with ID 0 hold the portfolio totals per spot and are taken as ordered by rising spot.
 */
using System;
using System.Data;
using System.Linq;
using PelvoZo.Financial;
using PelvoZo.Mathematik;
using Xunit;

namespace DerivateRechner.Tests
{
    public class PricingTests
    {
        /// <summary>
        /// Shared market inputs for the direct pricing calls: rate, dividend yield, volatility and
        /// maturity in years.
        /// </summary>
        private const double r = 0.05, q = 0.03, sigma = 0.2, T = 1.0;
        /// <summary>
        /// Spots on both sides of the strike 20 used by most direct-pricing tests.
        /// </summary>
        private static readonly double[] Spots = { 8, 15, 18, 24, 33 };
        private readonly MathTools _M = new MathTools();
        private readonly AssetPricing _PR = new AssetPricing();

        [Theory]
        [InlineData(1.96, 0.9750021048517795)]
        [InlineData(-1.0, 0.15865525393145707)]
        [InlineData(-9.0, 1.1285884059538324e-19)]
        public void CndMatchesKnownValuesAndIsSymmetric(double x, double expected)
        {
            // A relative check, because at -9 the expected value is about 1e-19 and any absolute
            // tolerance would pass trivially.
            Assert.True(Math.Abs(_M.CND(x) / expected - 1) < 1e-8);
            Assert.Equal(1.0, _M.CND(x) + _M.CND(-x), 14);
        }

        [Theory]
        [InlineData(0.5, -0.3, 0.2, 0.2907642881365537)]
        [InlineData(1.0, 0.5, 0.5, 0.6302839275525729)]
        [InlineData(-0.4, 0.3, 0.95, 0.3439798465965021)]
        [InlineData(0.3, 0.2, -0.95, 0.20026080302992533)]
        public void CbndMatchesKnownValuesAndItsSymmetries(double a, double b, double rho, double expected)
        {
            Assert.Equal(expected, _M.CBND(a, b, rho), 12);
            // CBND(a, -b, -rho) is P(X<=a, Y>=b), so adding it to P(X<=a, Y<=b) must leave
            // P(X<=a).
            Assert.Equal(_M.CND(a), _M.CBND(a, b, rho) + _M.CBND(a, -b, -rho), 12);
            // With zero correlation the two variables are independent, so the joint probability is
            // the product of the marginals.
            Assert.Equal(_M.CND(a) * _M.CND(b), _M.CBND(a, b, 0), 14);
        }

        [Fact]
        public void EuropeanPutCallParityHoldsWithDividend()
        {
            foreach (double S in Spots)
            {
                AssetInfo call = _PR.CallShareEuropean(1, S, 20, S, sigma, q, r, T);
                AssetInfo put = _PR.PutShareEuropean(1, S, 20, S, sigma, q, r, T);
                // Parity with a dividend yield: C - P = S e^(-qT) - K e^(-rT); at S = 20 this is
                // 19.4089 - 19.0246 = 0.3843.
                Assert.Equal(S * Math.Exp(-q * T) - 20 * Math.Exp(-r * T), call.Price - put.Price, 6);
                // Call minus put is linear in the spot, so their gammas must match and their
                // deltas differ by e^(-qT), about 0.9704.
                Assert.Equal(call.Gamma, put.Gamma, 6);
                Assert.Equal(Math.Exp(-q * T), call.Delta - put.Delta, 6);
            }
        }

        [Fact]
        public void CashOrNothingCallPlusPutIsTheDiscountedCash()
        {
            foreach (double S in Spots)
            {
                double sum = _PR.CashOrNothingCall(1, S, 20, S, 10, sigma, q, r, T).Price
                           + _PR.CashOrNothingPut(1, S, 20, S, 10, sigma, q, r, T).Price;
                // One of the two always pays 10, so together they are worth 10 e^(-rT), about
                // 9.5123.
                Assert.Equal(10 * Math.Exp(-r * T), sum, 6);
            }
        }

        [Fact]
        public void StandardPowerCallMinusPutIsTheForwardOfThePower()
        {
            const double p = 2, K = 350, b = r - q;
            foreach (double S in Spots)
            {
                double diff = _PR.StandardPowerCall(1, S, K, S, p, sigma, q, r, T).Price
                            - _PR.StandardPowerPut(1, S, K, S, p, sigma, q, r, T).Price;
                // With b = r - q the exponent is ((p-1)(r + p sigma^2/2) - p q) T; for p = 2 it is
                // (0.09 - 0.06) * 1 = 0.03.
                double forward = Math.Pow(S, p) * Math.Exp(((p - 1) * (r + p * sigma * sigma / 2) - p * (r - b)) * T) - K * Math.Exp(-r * T);
                Assert.Equal(forward, diff, 6);
            }
        }

        [Fact]
        public void AmericanCallWithoutDividendEqualsTheEuropeanCall()
        {
            // Without a dividend, early exercise of a call never pays, so the American price must
            // match the European one; 1.0182 is the reference value.
            double american = _PR.CallShareAmerican(1, 18, 20, 18, 0.2, 0, 0.05, 1).Price;
            Assert.Equal(_PR.CallShareEuropean(1, 18, 20, 18, 0.2, 0, 0.05, 1).Price, american, 9);
            Assert.Equal(1.0182, american, 4);
        }

        [Theory]
        [InlineData(0.0, 2.2986)]
        [InlineData(0.03, 2.4773)]
        public void AmericanPutLiesAboveTheEuropeanPutAndNearTheBinomialValue(double dividend, double binomial)
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            basis.Dividende = dividend;
            basis.AddPutAmerican(1, 20, "Put (am.)");
            DataRow[] totals = Totals(basis);
            // The total row at spot 18, found by spot rather than by index.
            DataRow american = totals.Single(row => Math.Abs((double)row["Kurs"] - 18) < 1e-6);
            double price = (double)american["Price"];

            Assert.True(price > _PR.PutShareEuropean(1, 18, 20, 18, 0.2, dividend, 0.05, 1).Price);
            // Also above the intrinsic value 20 - 18 = 2, which an American put can collect at
            // once.
            Assert.True(price > 20 - 18);
            // Within 1% of a binomial-tree reference for the same dividend.
            Assert.True(Math.Abs(price / binomial - 1) < 0.01, price.ToString());
            Assert.True((double)american["Delta"] < 0);
            // From spot 0.1 on: at spot 0 the transformed call has strike 0 and the approximation gives no value.
            for (int i = 2; i < totals.Length; i++)
                Assert.True((double)totals[i]["Price"] <= (double)totals[i - 1]["Price"] + 1e-9);
        }

        [Fact]
        public void ShareIsPricedAtEachSpotAndTheRangeEndsAtItsMaximum()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            basis.AddStock(1, "Aktie");
            basis.AddPut(1, 20, "Put (eur.)");
            DataRow[] totals = Totals(basis);

            // Rows with ID 1 belong to the first leg, the share, whose price must equal the spot.
            foreach (DataRow share in basis.Ergebnis.Rows.Cast<DataRow>().Where(row => (int)row["ID"] == 1))
                Assert.Equal((double)share["Kurs"], (double)share["Price"], 9);
            // A share plus a put never loses value as the spot rises.
            for (int i = 1; i < totals.Length; i++)
                Assert.True((double)totals[i]["Price"] >= (double)totals[i - 1]["Price"] - 1e-9);
            Assert.True((double)totals.Last()["Price"] > (double)totals[0]["Price"] + 10);
            Assert.Equal(40, (double)totals.Last()["Kurs"], 6);
        }

        /// <summary>
        /// Calculate must run before Ergebnis is read; only ID 0 rows are kept, in table order.
        /// </summary>
        private static DataRow[] Totals(DerivateRechnerBasis basis)
        {
            basis.Calculate();
            return basis.Ergebnis.Rows.Cast<DataRow>().Where(row => (int)row["ID"] == 0).ToArray();
        }

        [Fact]
        public void StandardPowerPutPricesAboveZeroAndFallsAsTheSpotRises()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            basis.AddStandardPowerPut(1, 35, 2, "StandardPower-Put");
            double[] prices = Totals(basis).Select(row => (double)row["Price"]).ToArray();

            // Only the first 100 rows are required to be positive, and index 100 must exist.
            Assert.All(prices.Take(100), price => Assert.True(price > 0));
            for (int i = 1; i < prices.Length; i++)
                Assert.True(prices[i] <= prices[i - 1]);
            Assert.True(prices[100] < prices[0]);
        }

        [Fact]
        public void SyntheticShareHasTheDeltaOfOneShare()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            // A bond paying 25 plus a long call and a short put at strike 25 pays 25 + (S - 25) =
            // S, so the total delta is that of one share.
            basis.AddBond(1, 25, "Zerobond");
            basis.AddCall(1, 25, "Call (eur.)");
            basis.AddPut(-1, 25, "Put (eur.)");

            foreach (DataRow total in Totals(basis).Where(row => (double)row["Kurs"] > 1))
                Assert.Equal(1.0, (double)total["Delta"], 6);
        }

        [Fact]
        public void BullSpreadTotalsThePayoffOfItsLegs()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            basis.AddCall(1, 15, "Call (eur.)");
            basis.AddCall(-1, 25, "Call (eur.)");

            DataRow[] totals = Totals(basis);
            // Guards against the payoff loop passing on a short or empty table.
            Assert.True(totals.Length > 390);
            foreach (DataRow total in totals)
            {
                double S = (double)total["Kurs"];
                // Long 15 call and short 25 call pay min(max(S - 15, 0), 10): spot 20 gives 5,
                // spot 30 gives 10.
                Assert.Equal(Math.Min(Math.Max(S - 15, 0), 10), (double)total["Pay-off"], 9);
            }
        }

        [Fact]
        public void ProbabilityIsTheLognormalDensityOfTheSpotRatio()
        {
            DerivateRechnerBasis basis = new DerivateRechnerBasis();
            basis.SetStandard();
            // A zero return puts the density's peak at the ratio 1, here the spot 18.
            basis.Rendite = 0;
            basis.AddStock(1, "Aktie");
            DataRow[] totals = Totals(basis);

            Func<double, double> at = kurs => (double)totals.Single(row => Math.Abs((double)row["Kurs"] - kurs) < 1e-6)["Probability"];
            // 1 / (0.2 sqrt(2 pi)), about 1.9947.
            double peak = 1 / (0.2 * Math.Sqrt(2 * Math.PI));
            Assert.Equal(peak, at(18), 6);
            // At 36 the ratio is 2: exp(-ln2^2 / 0.08), about 0.00246, times the peak and divided
            // by the ratio 2 gives about 0.00246.
            Assert.Equal(peak * Math.Exp(-Math.Pow(Math.Log(2), 2) / (2 * 0.2 * 0.2)) / 2, at(36), 6);
            Assert.Equal(0, at(0));
        }

        [Fact]
        public void GreeksAreTheSlopesOfThePrice()
        {
            const double h = 0.01;
            // The American calls with first arguments 100 and -1 check that the Greeks scale with
            // the size and sign of the position.
            Func<double, AssetInfo>[] legs =
            {
                S => _PR.CallShareEuropean(1, S, 20, S, sigma, q, r, T),
                S => _PR.PutShareEuropean(1, S, 20, S, sigma, q, r, T),
                S => _PR.LogSContract(1, S, S, sigma, q, r, T),
                S => _PR.CallShareAmerican(100, S, 20, S, sigma, q, r, T),
                S => _PR.CallShareAmerican(-1, S, 20, S, sigma, q, r, T),
            };
            foreach (Func<double, AssetInfo> leg in legs)
                foreach (double S in Spots)
                {
                    // Central differences: delta is about (up - down) / 2h and gamma about (up - 2
                    // mid + down) / h^2, compared with an absolute tolerance of 1e-4.
                    double up = leg(S + h).Price, mid = leg(S).Price, down = leg(S - h).Price;
                    Assert.Equal((up - down) / (2 * h), leg(S).Delta, 1e-4);
                    Assert.Equal((up - 2 * mid + down) / (h * h), leg(S).Gamma, 1e-4);
                }
        }

        [Fact]
        public void StructuresAreBuiltUnderTheInvariantCulture()
        {
            System.Globalization.CultureInfo ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // The previous UI culture is saved and restored in finally so later tests on this
            // thread see it unchanged.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                DerivateRechnerBasis basis = new DerivateRechnerBasis();
                basis.SetStandard();
                // Under the invariant UI culture the default underlying name must come out as this
                // text.
                Assert.Equal("XY share", basis.NameUnderlying);
                // Only checks that construction does not throw under this culture.
                new ZalsaVan.Diverse();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
            }
        }
    }
}
