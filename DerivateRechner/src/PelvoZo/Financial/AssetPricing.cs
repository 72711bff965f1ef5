using System;
using PelvoZo.Mathematik;

namespace PelvoZo.Financial
{
    /// <summary>
    /// Bewertung von Vermögenswerten
    /// </summary>
    [Serializable]
    public class AssetPricing
    {
        private MathTools _M = new MathTools();
        private double _DS = 0.01;

        /// <summary>
        /// Bewertung einer Aktie
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Aktie</returns>
        public AssetInfo Share(int Number, double SpotPrice, double PriceMaturity)
        {
            return new AssetInfo
            {
                Price = Number * SpotPrice,
                Payoff = Number * PriceMaturity,
                Delta = Number,
                Gamma = 0.0
            };
        }

        /// <summary>
        /// Bewertung einer Aktie auf Termin
        /// </summary>
        /// <param name="Number">Anzahl der Future-Kontrakte</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Aktie</returns>
        public AssetInfo ShareFuture(int Number, double SpotPrice, double PriceMaturity)
        {
            return new AssetInfo
            {
                Price = 0.0,
                Payoff = Number * (PriceMaturity - SpotPrice),
                Delta = Number,
                Gamma = 0.0
            };
        }

        /// <summary>
        /// Bewertung einer nicht ausgefallenen Anleihe
        /// </summary>
        /// <param name="Number">Anzahl der Anleihen</param>
        /// <param name="FaceValue">Nominalwert je Anleihe</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Anleihe</returns>
        public AssetInfo Zerobond(int Number, double FaceValue, double RiskFreeInterest, double Maturity)
        {

            return new AssetInfo
            {
                Price = Number * FaceValue * Math.Exp(-RiskFreeInterest * Maturity),
                Payoff = Number * FaceValue,
                Delta = 0.0,
                Gamma = 0.0
            };
        }

        /// <summary>
        /// Europäische Call-Option auf Aktie mit Dividende
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Option</returns>
        public AssetInfo CallShareEuropean(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double D1, D2;
            double b = RiskFreeInterest - Dividend;

            if (PriceMaturity < StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * (PriceMaturity - StrikePrice);
            }

            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            D2 = D1 - Risk * Math.Sqrt(Maturity);

            ret.Price = Number * (SpotPrice * _M.CND(D1) * (Math.Exp((b - RiskFreeInterest) * Maturity)) - StrikePrice * (Math.Exp(-Maturity * RiskFreeInterest)) * _M.CND(D2));
            ret.Delta = Number * _M.CND(D1) * (Math.Exp((b - RiskFreeInterest) * Maturity));
            ret.Gamma = Number / Math.Sqrt(2 * Math.PI) * Math.Exp(-(D1 * D1) / 2) * Math.Exp((b - RiskFreeInterest) * Maturity) / (SpotPrice * Risk * Math.Sqrt(Maturity));

            return ret;

        }


        /// <summary>
        /// Europäische Put-Option auf Aktie mit Dividende
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Option</returns>
        public AssetInfo PutShareEuropean(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double D1, D2;
            double b = RiskFreeInterest - Dividend;

            if (PriceMaturity > StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * (StrikePrice - PriceMaturity);
            }

            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            D2 = D1 - Risk * Math.Sqrt(Maturity);

            ret.Price = Number * (StrikePrice * (Math.Exp(-Maturity * RiskFreeInterest)) * _M.CND(-D2) - SpotPrice * _M.CND(-D1) * Math.Exp((b - RiskFreeInterest) * Maturity));
            ret.Delta = Number * (_M.CND(D1) - 1) * Math.Exp((b - RiskFreeInterest) * Maturity);
            ret.Gamma = Number / Math.Sqrt(2 * Math.PI) * Math.Exp(-(D1 * D1) / 2) * Math.Exp((b - RiskFreeInterest) * Maturity) / (SpotPrice * Risk * Math.Sqrt(Maturity));

            return ret;
        }

        /// <summary>
        /// Amerikanische Call-Option auf Aktie mit Dividende
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Option</returns>
        public AssetInfo CallShareAmerican(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();

            if (PriceMaturity < StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * (PriceMaturity - StrikePrice);
            }

            double V = CA_Price(SpotPrice, StrikePrice, Maturity, RiskFreeInterest, RiskFreeInterest - Dividend, Risk);
            double VUp = CA_Price(SpotPrice + _DS, StrikePrice, Maturity, RiskFreeInterest, RiskFreeInterest - Dividend, Risk);
            double VDown = CA_Price(SpotPrice - _DS, StrikePrice, Maturity, RiskFreeInterest, RiskFreeInterest - Dividend, Risk);

            ret.Price = Number * V;
            ret.Delta = Number * ((VUp - VDown) / (2 * _DS));
            ret.Gamma = (VUp - 2 * V + VDown) / Math.Pow(_DS, 2);
            ret.Gamma = ret.Gamma > 1 ? 0.0 : Number * ret.Gamma;

            return ret;
        }

        public double CA_Price(double SpotPrice, double StrikePrice, double Maturity, double RiskFreeInterest, double CostOfCarry, double Risk)
        {
            double beta, B0, B, X1, X2, a1, a2, b1, b2;
            double T1 = 0.5 * (Math.Sqrt(5) - 1) * Maturity;

            if (CostOfCarry >= RiskFreeInterest)
            {
                return (CallShareEuropean(1, SpotPrice, StrikePrice, SpotPrice, Risk, RiskFreeInterest - CostOfCarry, RiskFreeInterest, Maturity).Price);

            }
            else
            {
                // calculate beta
                beta = (0.5 - CostOfCarry / Math.Pow(Risk, 2) + Math.Sqrt(Math.Pow(CostOfCarry / Math.Pow(Risk, 2) - 0.5, 2) + 2 * RiskFreeInterest / Math.Pow(Risk, 2)));

                // Baprox
                B0 = (beta / (beta - 1) * StrikePrice);

                // Binfinity
                B = Math.Max(StrikePrice, RiskFreeInterest / (RiskFreeInterest - CostOfCarry) * StrikePrice);

                // Critical price S* i=1
                X1 = -(CostOfCarry * T1 + 2 * Risk * Math.Sqrt(T1)) * Math.Pow(StrikePrice, 2) / ((B0 - B) * Math.Max(StrikePrice, RiskFreeInterest / (RiskFreeInterest - CostOfCarry) * StrikePrice));

                // Critical price S* i=2
                X2 = -(CostOfCarry * Maturity + 2 * Risk * Math.Sqrt(Maturity)) * Math.Pow(StrikePrice, 2) / ((B0 - B) * Math.Max(StrikePrice, RiskFreeInterest / (RiskFreeInterest - CostOfCarry) * StrikePrice));

                a1 = B + (B0 - B) * (1 - Math.Exp(X1));
                a2 = B + (B0 - B) * (1 - Math.Exp(X2));
                b1 = (a1 - StrikePrice) * Math.Pow(a1, -beta);
                b2 = (a2 - StrikePrice) * Math.Pow(a2, -beta);

                if (SpotPrice >= a2) return SpotPrice - StrikePrice;

                return b2 * Math.Pow(SpotPrice, beta) - b2 * CA_Phi(SpotPrice, T1, beta, a2, a2, RiskFreeInterest, CostOfCarry, Risk) + CA_Phi(SpotPrice, T1, 1, a2, a2, RiskFreeInterest, CostOfCarry, Risk) - CA_Phi(SpotPrice, T1, 1, a1, a2, RiskFreeInterest, CostOfCarry, Risk) - StrikePrice * CA_Phi(SpotPrice, T1, 0, a2, a2, RiskFreeInterest, CostOfCarry, Risk) + StrikePrice * CA_Phi(SpotPrice, T1, 0, a1, a2, RiskFreeInterest, CostOfCarry, Risk) + b1 * CA_Phi(SpotPrice, T1, beta, a1, a2, RiskFreeInterest, CostOfCarry, Risk) - b1 * CA_Ksi(SpotPrice, Maturity, beta, a1, a2, a1, T1, RiskFreeInterest, CostOfCarry, Risk) + CA_Ksi(SpotPrice, Maturity, 1, a1, a2, a1, T1, RiskFreeInterest, CostOfCarry, Risk) - CA_Ksi(SpotPrice, Maturity, 1, StrikePrice, a2, a1, T1, RiskFreeInterest, CostOfCarry, Risk) - StrikePrice * CA_Ksi(SpotPrice, Maturity, 0, a1, a2, a1, T1, RiskFreeInterest, CostOfCarry, Risk) + StrikePrice * CA_Ksi(SpotPrice, Maturity, 0, StrikePrice, a2, a1, T1, RiskFreeInterest, CostOfCarry, Risk);
            }
        }

        private double CA_Ksi(double SpotPrice, double T2, double Gamma, double h, double i2, double i1, double T1, double RiskFreeInterest, double CostOfCarry, double Risk)
        {
            double d1 = (Math.Log(SpotPrice / i1) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T1) / (Risk * Math.Sqrt(T1));
            double d2 = (Math.Log(Math.Pow(i2, 2) / (SpotPrice * i1)) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T1) / (Risk * Math.Sqrt(T1));
            double d3 = (Math.Log(SpotPrice / i1) - (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T1) / (Risk * Math.Sqrt(T1));
            double d4 = (Math.Log(Math.Pow(i2, 2) / (SpotPrice * i1)) - (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T1) / (Risk * Math.Sqrt(T1));
            double e1 = (Math.Log(SpotPrice / h) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T2) / (Risk * Math.Sqrt(T2));
            double e2 = (Math.Log(Math.Pow(i2, 2) / (SpotPrice * h)) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T2) / (Risk * Math.Sqrt(T2));
            double e3 = (Math.Log(Math.Pow(i1, 2) / (SpotPrice * h)) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T2) / (Risk * Math.Sqrt(T2));
            double e4 = (Math.Log(SpotPrice * Math.Pow(i1, 2) / (h * Math.Pow(i2, 2))) + (CostOfCarry + ((Gamma - 0.5) * Math.Pow(Risk, 2))) * T2) / (Risk * Math.Sqrt(T2));
            double tau = Math.Sqrt(T1 / T2);
            double lamda, kappa;
            lamda = (-RiskFreeInterest + Gamma * CostOfCarry + 0.5 * Gamma * (Gamma - 1) * Math.Pow(Risk, 2));
            kappa = 2 * CostOfCarry / Math.Pow(Risk, 2) + (2 * Gamma - 1);

            return (Math.Exp(lamda * T2) * Math.Pow(SpotPrice, Gamma) * (_M.CBND(-d1, -e1, tau) - Math.Pow(i2 / SpotPrice, kappa) * _M.CBND(-d2, -e2, tau) - Math.Pow(i1 / SpotPrice, kappa) * _M.CBND(-d3, -e3, -tau) + Math.Pow(i1 / i2, kappa) * _M.CBND(-d4, -e4, -tau)));
        }

        private double CA_Phi(double S, double T, double gamma, double h, double i, double r, double b, double v)
        {
            double d1 = (-r + gamma * b + 0.5 * gamma * (gamma - 1) * Math.Pow(v, 2)) * T;
            double kappa;
            double d3 = -(Math.Log(S / h) + (b + (gamma - 0.5) * Math.Pow(v, 2)) * T) / (v * Math.Sqrt(T));
            kappa = 2 * b / Math.Pow(v, 2) + (2 * gamma - 1);
            return Math.Exp(d1) * Math.Pow(S, gamma) * (_M.CND(d3) - Math.Pow(i / S, kappa) * _M.CND(d3 - 2 * Math.Log(i / S) / (v * Math.Sqrt(T))));
        }


        /// <summary>
        /// Amerikanische Put-Option auf Aktie mit Dividende
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns>AssetInfo-Objekt mit Kurs, Payoff, Delta und Gamma der Option</returns>
        public AssetInfo PutShareAmerican(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double V = CA_Price(StrikePrice, SpotPrice, Maturity, Dividend, Dividend - RiskFreeInterest, Risk);
            double VUp = CA_Price(StrikePrice, SpotPrice + _DS, Maturity, Dividend, Dividend - RiskFreeInterest, Risk);
            double VDown = CA_Price(StrikePrice, SpotPrice - _DS, Maturity, Dividend, Dividend - RiskFreeInterest, Risk);

            ret.Price = Number * V;
            ret.Delta = Number * ((VUp - VDown) / (2 * _DS));
            ret.Gamma = (VUp - 2 * V + VDown) / Math.Pow(_DS, 2);
            ret.Gamma = ret.Gamma > 1 ? 0.0 : Number * ret.Gamma;

            if (PriceMaturity > StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * (StrikePrice - PriceMaturity);
            }

            return ret;
        }




        /// <summary>
        /// Europäischer Asset-or-Nothing-Call
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo AssetOrNothingCall(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            double v = AONC_Price(SpotPrice, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity);
            AssetInfo ret = new AssetInfo();
            if (PriceMaturity <= StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * PriceMaturity;
            }

            ret.Price = Number * v;
            ret.Delta = Number * (AONC_Price(SpotPrice + _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity) - AONC_Price(SpotPrice - _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity)) / (2 * _DS);
            ret.Gamma = Number * (AONC_Price(SpotPrice + _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * v + AONC_Price(SpotPrice - _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2);

            return ret;
        }


        /// <summary>
        /// Europäischer Asset-or-Nothing-Put
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo AssetOrNothingPut(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double v = AONP_Price(SpotPrice, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity);

            if (PriceMaturity <= StrikePrice)
            {
                ret.Payoff = Number * PriceMaturity;
            }
            else
            {
                ret.Payoff = 0.0;
            }

            ret.Price = Number * v;
            ret.Delta = Number * (AONP_Price(SpotPrice + _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity) - AONP_Price(SpotPrice - _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity)) / (2 * _DS);
            ret.Gamma = Number * (AONP_Price(SpotPrice + _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * v + AONP_Price(SpotPrice - _DS, StrikePrice, PriceMaturity, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2);

            return ret;
        }



        private double AONC_Price(double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double D1;
            double b = RiskFreeInterest - Dividend;
            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            return SpotPrice * Math.Exp((b - RiskFreeInterest) * Maturity) * _M.CND(D1);
        }

        private double AONP_Price(double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double D1;
            double b = RiskFreeInterest - Dividend;
            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            return SpotPrice * Math.Exp((b - RiskFreeInterest) * Maturity) * _M.CND(-D1);
        }
        /// <summary>
        /// Europäischer Cash-or-Nothing-Call
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="CashAmount"></param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo CashOrNothingCall(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double CashAmount, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double v = CONC_Price(SpotPrice, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity);
            if (PriceMaturity <= StrikePrice)
            {
                ret.Payoff = 0.0;
            }
            else
            {
                ret.Payoff = Number * CashAmount;
            }

            ret.Price = Number * v;
            ret.Delta = Number * (CONC_Price(SpotPrice + _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity) - CONC_Price(SpotPrice - _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity)) / (2 * _DS);
            ret.Gamma = Number * (CONC_Price(SpotPrice + _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * v + CONC_Price(SpotPrice - _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2);

            return ret;
        }


        /// <summary>
        /// Europäischer Cash-or-Nothing-Put
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="CashAmount">Cash-Betrag</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo CashOrNothingPut(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double CashAmount, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {

            AssetInfo ret = new AssetInfo();
            double v = CONP_Price(SpotPrice, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity);

            if (PriceMaturity <= StrikePrice)
            {
                ret.Payoff = Number * CashAmount;
            }
            else
            {
                ret.Payoff = 0.0;
            }

            ret.Price = Number * v;
            ret.Delta = Number * (CONP_Price(SpotPrice + _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity) - CONP_Price(SpotPrice - _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity)) / (2 * _DS);
            ret.Gamma = Number * (CONP_Price(SpotPrice + _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * v + CONP_Price(SpotPrice - _DS, StrikePrice, CashAmount, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2);

            return ret;
        }

        private double CONC_Price(double SpotPrice, double StrikePrice, double CashAmount, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double D1;
            double b = RiskFreeInterest - Dividend;
            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            return (CashAmount * Math.Exp(-RiskFreeInterest * Maturity) * _M.CND(D1 - Risk * Math.Sqrt(Maturity)));
        }

        private double CONP_Price(double SpotPrice, double StrikePrice, double CashAmount, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double D1;
            double b = RiskFreeInterest - Dividend;
            D1 = (Math.Log(SpotPrice / StrikePrice) + (b + 0.5 * Risk * Risk) * Maturity) / (Risk * Math.Sqrt(Maturity));
            return (CashAmount * Math.Exp(-RiskFreeInterest * Maturity) * _M.CND(-(D1 - Risk * Math.Sqrt(Maturity))));
        }


        /// <summary>
        /// Log-Vertrag
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo LogSContract(int Number, double SpotPrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double b = RiskFreeInterest - Dividend;

            return new AssetInfo
            {
                Payoff = Number * Math.Log(PriceMaturity),
                Price = Number * Math.Exp(-RiskFreeInterest * Maturity) * (Math.Log(SpotPrice) + (b - Math.Pow(Risk, 2) / 2) * Maturity),
                Delta = Number * (Math.Exp(-RiskFreeInterest * Maturity) / SpotPrice),
                Gamma = Number * (-Math.Exp(-RiskFreeInterest * Maturity) / Math.Pow(SpotPrice, 2))
            };
        }

        /// <summary>
        /// Log-Vertrag (Contarct)
        /// </summary>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo LogContract(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double b = RiskFreeInterest - Dividend;
            return new AssetInfo
            {
                Payoff = Number * Math.Log(PriceMaturity / StrikePrice),
                Price = Number * Math.Exp(-RiskFreeInterest * Maturity) * (Math.Log(SpotPrice / StrikePrice) + (b - Math.Pow(Risk, 2) / 2) * Maturity),
                Delta = Number * (Math.Exp(-RiskFreeInterest * Maturity) / SpotPrice),
                Gamma = Number * (-Math.Exp(-RiskFreeInterest * Maturity) / Math.Pow(SpotPrice, 2))
            };
        }


        /// <summary>
        /// Power-Vertrag (Power-Call)
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Power">Potenz</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo PowerContract(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            return new AssetInfo
            {
                Payoff = Number * Math.Pow((PriceMaturity / StrikePrice), Power),
                Price = Number * CN_POW(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity),
                Delta = Number * (CN_POW(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - CN_POW(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity)) / (2 * _DS),
                Gamma = Number * ((CN_POW(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * CN_POW(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) + CN_POW(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2))
            };
        }


        /// <summary>
        /// Power-Vertrag (Power-Call)
        /// </summary>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="Power">Potenz</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public double CN_POW(double SpotPrice, double StrikePrice, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double b = RiskFreeInterest - Dividend;
            return Math.Pow((SpotPrice / StrikePrice), Power) * Math.Exp(((b - Math.Pow(Risk, 2) / 2) * Power - RiskFreeInterest + Math.Pow(Power, 2) * Math.Pow(Risk, 2) / 2) * Maturity);
        }

        /// <summary>
        /// Standard Power-Option
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Power">Potenz</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo StandardPowerCall(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            return new AssetInfo
            {
                Payoff = Number * Math.Max(Math.Pow(PriceMaturity, Power) - StrikePrice, 0),
                Price = Number * SPOC_Price(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity),
                Delta = Number * (SPOC_Price(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - (SPOC_Price(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity))) / (2 * _DS),
                Gamma = Number * ((SPOC_Price(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * SPOC_Price(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) + SPOC_Price(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2))
            };
        }


        private double SPOC_Price(double SpotPrice, double StrikePrice, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double d1, d2;
            double b = RiskFreeInterest - Dividend;

            d1 = (Math.Log(SpotPrice / Math.Pow(StrikePrice, (1 / Power))) + (b + (Power - 0.5) * Math.Pow(Risk, 2)) * Maturity) / (Risk * Math.Sqrt(Maturity));
            d2 = d1 - Power * Risk * Math.Sqrt(Maturity);

            return Math.Pow(SpotPrice, Power) * Math.Exp(((Power - 1) * (RiskFreeInterest + Power * Math.Pow(Risk, 2) / 2) - Power * (RiskFreeInterest - b)) * Maturity) * _M.CND(d1) - StrikePrice * Math.Exp(-RiskFreeInterest * Maturity) * _M.CND(d2);
        }


        /// <summary>
        /// Standard Power-Option
        /// </summary>
        /// <param name="Number">Anzahl der Aktien</param>
        /// <param name="SpotPrice">Aktueller Aktienkurs</param>
        /// <param name="StrikePrice">Ausübungspreis der Option</param>
        /// <param name="PriceMaturity">Aktienkurs zu Ende der Laufzeit</param>
        /// <param name="Power">Potenz</param>
        /// <param name="Risk">Standardabweichung der geometrisch normalverteilten Aktienkurvendynamik</param>
        /// <param name="Dividend">Dividende</param>
        /// <param name="RiskFreeInterest">Zinssatz taggenau auf Jahresbasis</param>
        /// <param name="Maturity">Laufzeit in Tagen</param>
        /// <returns></returns>
        public AssetInfo StandardPowerPut(int Number, double SpotPrice, double StrikePrice, double PriceMaturity, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            return new AssetInfo
            {
                Payoff = Number * Math.Max(StrikePrice - Math.Pow(PriceMaturity, Power), 0),
                Price = Number * SPOP_Price(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity),
                Delta = Number * (SPOP_Price(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - (SPOP_Price(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity))) / (2 * _DS),
                Gamma = Number * ((SPOP_Price(SpotPrice + _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) - 2 * SPOP_Price(SpotPrice, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity) + SPOP_Price(SpotPrice - _DS, StrikePrice, Power, Risk, Dividend, RiskFreeInterest, Maturity)) / Math.Pow(_DS, 2))
            };
        }


        private double SPOP_Price(double SpotPrice, double StrikePrice, double Power, double Risk, double Dividend, double RiskFreeInterest, double Maturity)
        {
            double d1, d2;
            double b = RiskFreeInterest - Dividend;

            d1 = (Math.Log(SpotPrice / Math.Pow(StrikePrice, (1 / Power))) + (b + (Power - 0.5) * Math.Pow(Risk, 2)) * Maturity) / (Risk * Math.Sqrt(Maturity));
            d2 = d1 - Power * Risk * Math.Sqrt(Maturity);

            return StrikePrice * Math.Exp(-RiskFreeInterest * Maturity) * _M.CND(-d2) - Math.Pow(SpotPrice, Power) * Math.Exp(((Power - 1) * (RiskFreeInterest + Power * Math.Pow(Risk, 2) / 2) - Power * (RiskFreeInterest - b)) * Maturity) * _M.CND(-d1);

        }


    }
}
