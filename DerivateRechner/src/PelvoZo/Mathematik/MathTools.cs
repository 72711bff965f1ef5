/*
 * Computes the standard normal distribution function and its bivariate form with correlation. CND
 * finds the tail probability at |x| with a rational function, or far out with a continued
 * fraction, and mirrors it for positive x. CBND picks a Gauss-Legendre rule by |rho| from the
 * shared static tables. It integrates over the arcsine of the correlation below |rho| 0.925 and
 * uses an expansion for stronger correlation, calling CND for its closed-form parts. The class
 * keeps no state of its own.
 */
using System;

namespace PelvoZo.Mathematik
{
    /// <summary>
    /// Verteilungsfunktionen der Standardnormalverteilung
    /// </summary>
    [Serializable]
    public class MathTools
    {
        // Gauß-Legendre-Stützstellen und -Gewichte (6, 12 und 20 Punkte, je die negative Hälfte)
        private static readonly double[][] _X = new double[][]
        {
            new double[] { -0.932469514203152, -0.6612093864662645, -0.2386191860831969 },
            new double[] { -0.9815606342467192, -0.9041172563704748, -0.7699026741943047, -0.5873179542866175, -0.3678314989981802, -0.12523340851146894 },
            new double[] { -0.9931285991850949, -0.9639719272779138, -0.912234428251326, -0.8391169718222188, -0.7463319064601508,
                           -0.636053680726515, -0.5108670019508271, -0.37370608871541955, -0.22778585114164507, -0.07652652113349734 }
        };
        /// <summary>
        /// Row for row, these weights belong to the nodes in _X. Each node is used twice with
        /// mirrored sign, so a row of 3 gives a 6-point rule.
        /// </summary>
        private static readonly double[][] _W = new double[][]
        {
            new double[] { 0.17132449237917038, 0.3607615730481387, 0.46791393457269104 },
            new double[] { 0.04717533638651128, 0.10693932599531876, 0.16007832854334636, 0.2031674267230659, 0.2334925365383549, 0.24914704581340297 },
            new double[] { 0.017614007139152753, 0.04060142980038612, 0.06267204833410905, 0.08327674157670474, 0.1019301198172405,
                           0.11819453196151833, 0.13168863844917655, 0.14209610931838204, 0.14917298647260382, 0.1527533871307259 }
        };

        /// <summary>
        /// Kumulierte Standardnormalverteilung N(x) (Algorithmus von Hart, doppelte Genauigkeit)
        /// </summary>
        /// <param name="x">Obere Integrationsgrenze</param>
        /// <returns>P(X &lt;= x)</returns>
        public double CND(double x)
        {
            // ret holds the lower tail at -|x|, which equals the upper tail at |x|.
            double xAbs = Math.Abs(x);
            double ret;

            // Beyond 37 the tail counts as 0, so CND gives exactly 0 or 1, e.g. CND(-40) = 0 and
            // CND(40) = 1.
            if (xAbs > 37)
            {
                ret = 0.0;
            }
            else if (xAbs < 7.07106781186547)
            {
                double num = 0.0352624965998911 * xAbs + 0.700383064443688;
                num = num * xAbs + 6.37396220353165;
                num = num * xAbs + 33.912866078383;
                num = num * xAbs + 112.079291497871;
                num = num * xAbs + 221.213596169931;
                num = num * xAbs + 220.206867912376;
                double den = 0.0883883476483184 * xAbs + 1.75566716318264;
                den = den * xAbs + 16.064177579207;
                den = den * xAbs + 86.7807322029461;
                den = den * xAbs + 296.564248779674;
                den = den * xAbs + 637.333633378831;
                den = den * xAbs + 793.826512519948;
                den = den * xAbs + 440.413735824752;
                ret = Math.Exp(-xAbs * xAbs / 2) * num / den;
            }
            else
            {
                double cf = xAbs + 0.65;
                // The continued fraction is evaluated from its innermost term outward.
                cf = xAbs + 4 / cf;
                cf = xAbs + 3 / cf;
                cf = xAbs + 2 / cf;
                cf = xAbs + 1 / cf;
                ret = Math.Exp(-xAbs * xAbs / 2) / cf / 2.506628274631;
            }

            // Positive x returns 1 minus the tail. At x = 0 the constant terms give
            // 220.206867912376 / 440.413735824752, exactly 0.5.
            return x > 0 ? 1 - ret : ret;
        }

        /// <summary>
        /// Kumulierte bivariate Standardnormalverteilung N2(a, b, rho) (Drezner/Wesolowsky in der Form von Genz)
        /// </summary>
        /// <param name="a">Obere Grenze der ersten Variablen</param>
        /// <param name="b">Obere Grenze der zweiten Variablen</param>
        /// <param name="rho">Korrelation der beiden Variablen</param>
        /// <returns>P(X &lt;= a, Y &lt;= b)</returns>
        public double CBND(double a, double b, double rho)
        {
            // The rule grows with the correlation: |rho| below 0.3 takes 6 points, below 0.75
            // takes 12, and otherwise 20, so rho = 0.5 uses row 1.
            int ng = Math.Abs(rho) < 0.3 ? 0 : (Math.Abs(rho) < 0.75 ? 1 : 2);
            double[] x = _X[ng];
            double[] w = _W[ng];
            // The limits are negated so the formulas work on upper tails; the result is still P(X
            // <= a, Y <= b).
            double h = -a;
            double k = -b;
            double hk = h * k;
            double bvn = 0.0;

            if (Math.Abs(rho) < 0.925)
            {
                if (Math.Abs(rho) > 0)
                {
                    double hs = (h * h + k * k) / 2;
                    double asr = Math.Asin(rho);
                    for (int i = 0; i < x.Length; i++)
                    {
                        for (int s = -1; s <= 1; s += 2)
                        {
                            // s * x[i] + 1 maps each node into (0, 2), so halving it spreads the
                            // points between 0 and asin(rho).
                            double sn = Math.Sin(asr * (s * x[i] + 1) / 2);
                            bvn += w[i] * Math.Exp((sn * hk - hs) / (1 - sn * sn));
                        }
                    }
                    bvn = bvn * asr / (4 * Math.PI);
                }
                // For rho = 0 the loop is skipped and only the product of the marginals remains,
                // e.g. a = b = 0 gives 0.5 * 0.5 = 0.25.
                return bvn + CND(-h) * CND(-k);
            }

            // Negative correlation flips k so the strong-correlation terms are computed as for
            // positive rho; the sign is undone at the end.
            if (rho < 0)
            {
                k = -k;
                hk = -hk;
            }

            // At |rho| = 1 exactly, bvn stays 0. Then rho = 1 returns CND(min(a, b)), and rho = -1
            // returns CND(a) + CND(b) - 1 when a + b > 0, and 0 otherwise.
            if (Math.Abs(rho) < 1)
            {
                double ass = (1 - rho) * (1 + rho);
                double aa = Math.Sqrt(ass);
                double bs = (h - k) * (h - k);
                double c = (4 - hk) / 8;
                double d = (12 - hk) / 16;
                double asr = -(bs / ass + hk) / 2;
                // Terms whose exponent is -100 or lower are skipped; exp(-100) is about 3.7e-44.
                if (asr > -100)
                {
                    bvn = aa * Math.Exp(asr) * (1 - c * (bs - ass) * (1 - d * bs / 5) / 3 + c * d * ass * ass / 5);
                }
                if (-hk < 100)
                {
                    double bb = Math.Sqrt(bs);
                    bvn -= Math.Exp(-hk / 2) * Math.Sqrt(2 * Math.PI) * CND(-bb / aa) * bb * (1 - c * bs * (1 - d * bs / 5) / 3);
                }
                // With aa halved, aa * (s * x[i] + 1) runs over (0, sqrt(1 - rho * rho)).
                aa = aa / 2;
                for (int i = 0; i < x.Length; i++)
                {
                    for (int s = -1; s <= 1; s += 2)
                    {
                        double xs = Math.Pow(aa * (s * x[i] + 1), 2);
                        double rs = Math.Sqrt(1 - xs);
                        asr = -(bs / xs + hk) / 2;
                        if (asr > -100)
                        {
                            bvn += aa * w[i] * Math.Exp(asr) * (Math.Exp(-hk * (1 - rs) / (2 * (1 + rs))) / rs - (1 + c * xs * (1 + d * xs)));
                        }
                    }
                }
                bvn = -bvn / (2 * Math.PI);
            }

            if (rho > 0)
            {
                // For positive rho the closed-form part is CND(-max(h, k)), that is CND(min(a,
                // b)).
                return bvn + CND(-Math.Max(h, k));
            }

            // For negative rho the sign is reversed, and CND(k) - CND(h) is added only when k > h
            // after the flip.
            bvn = -bvn;
            if (k > h)
            {
                bvn += CND(k) - CND(h);
            }
            return bvn;
        }
    }
}
