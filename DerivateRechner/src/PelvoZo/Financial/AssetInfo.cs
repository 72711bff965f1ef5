using System;

namespace PelvoZo.Financial
{
	/// <summary>
	/// The <see cref="AssetInfo"/> structure contains detailed
	/// pricing results about an asset.
	/// </summary>
	/// <overview>
	/// <para>
	/// Analytic and stochastic pricing methods can provide
	/// information about the value of the security as well as the
	/// greeks.
	/// </para>
	/// </overview>
public struct AssetInfo
{
		/// <summary>
		///  The price today ( = n * PV (E (Payoff) ) of the <see cref="IAsset">IAsset</see>.
		/// </summary>
	public double _Price;
	/// <summary>
		/// The expected payoff at the time the <see cref="IAsset">IAsset</see> matures.
		/// </summary>
	public double _Payoff;
	/// <summary> 
		/// The Delta: The derivative of the theoretical
		/// value of the asset with respect to a small move in the
		/// value of the underlying asset.
		/// </summary>
	private double _Delta;
	/// <summary>
		/// The Gamma: The expected change in Delta for a
		/// small move in value of the underlying asset.
		/// </summary>
	private double _Gamma;
	/// <summary>
		/// The Rho: The expected change in the asset value
		/// for a small change in the interest rate.
		/// </summary>
	public double _Rho;
	/// <summary>
		/// The Vega: The expected change in the asset value
		/// for a small change in the volatility.
		/// </summary>
	public double _Vega;

	/// <summary>
	///  The price today ( = n * PV (E (Payoff) ) of the <see cref="IAsset">IAsset</see>.
	/// </summary>
	/// <value> The current price of the asset.
	/// </value>
	public double Price
	{
		// Reading the property and the public _Price field always give the same value; the getter
		// adds no conversion.
		get
		{
			return(_Price);
		}
		set
		{
			// Only NaN is replaced here. Positive and negative infinity are stored as given.
			_Price = value;
			// Assigning through the property re-enters this setter once with 0. That value is not
			// NaN, so the recursion stops after one step. The float literal widens exactly to 0.0.
			if(Double.IsNaN(_Price))
				Price = 0f;
		}
	}

	/// <summary>
		/// The expected payoff at the time the <see cref="IAsset">IAsset</see> matures.
		/// </summary>
	/// <value> The payoff value in the domestic currency.
	/// </value>
	public double Payoff
	{
		get
		{
			return(_Payoff);
		}
		set
		{
			_Payoff = value;
			// Assigning through the property re-enters this setter once with 0, which ends the
			// recursion. Writing the public _Payoff field directly skips this check.
			if(Double.IsNaN(_Payoff))
				Payoff = 0f;
		}
	}

	/// <summary> 
	/// The Delta: The derivative of the theoretical
	/// value of the asset with respect to a small move in the
	/// value of the underlying asset.
	/// </summary>
	/// <overview>
	/// <para>
	/// The Delta measures the rate of change of the model price
	/// with respect to the underlying price. Useful in measuring
	/// the premium of a covered short call or a delta hedged
	/// portfolio, a Delta near zero indicates a resilient
	/// portfolio, whereas a large Delta suggests that the
	/// portfolio is exposed to small changes in the value of the
	/// underlying asset.
	/// </para>
	/// </overview>
	/// <value>
	/// The Delta in currency per unit change in the underlying
	/// asset.
	/// </value>
	public double Delta
	{
		// Backed by a private field, so the setter is the only way to change Delta from outside
		// the struct.
		get
		{
			return(_Delta);
		}
		set
		{
			_Delta = value;
			// A NaN Delta becomes 0 through one recursive set. A reported Delta of 0 can therefore
			// mean either a true zero or a failed calculation.
			if(Double.IsNaN(_Delta))
				Delta = 0f;
		}
	}

	/// <summary>
	/// The Gamma: The expected change in Delta for a small move in
	/// value of the underlying asset.
	/// </summary>
	/// <overview>
	/// <para>
	/// Gamma measures the rate of change of Delta with respect to
	/// the underlying price. Given the Delta is the expectation of
	/// all possible outcomes, then Gamma estimates the dispersion
	/// of the Delta. Useful for anticipating the risk in delta
	/// hedged positions. A high Gamma implies the portfolio is
	/// risky even if the Delta is low. Hedging errors or abnormally
	/// frequent hedging can result from large Gamma positions.
	/// </para>
	/// </overview>
	/// <value>
	/// The Gamma in currency per square unit change in the
	/// underlying asset.
	/// </value>
	public double Gamma
	{
		get
		{
			return(_Gamma);
		}
		set
		{
			_Gamma = value;
			// The same NaN-to-zero rule as Delta. For example, a Gamma computed as 0/0 is reported
			// as 0.
			if(Double.IsNaN(_Gamma))
				Gamma = 0f;
		}
	}

	/// <summary>
	/// The Rho: The expected change in the asset value for a small
	/// change in the interest rate.
	/// </summary>
	/// <overview>
	/// <para>
	/// Rho measures the rate of change of the model price with
	/// respect to the domestic interest rate. Useful for assessing
	/// the requirements for over hedging.
	/// </para>
	/// </overview>
	/// <value>
	/// The Rho: In currency per unit change (%) in domestic currency
	/// interest rate.
	/// </value>
	public double Rho
	{
		get
		{
			return(_Rho);
		}
		set
		{
			_Rho = value;
			// Only NaN is mapped to 0. An infinite Rho from a zero denominator passes through
			// unchanged.
			if(Double.IsNaN(_Rho))
				Rho = 0f;
		}
	}

	/// <summary>
	/// The Vega: The expected change in the asset value for a small
	/// change in the volatility.
	/// </summary>
	/// <overview>
	/// <para>
	/// Vega measures the rate of change of the model price with
	/// respect to the asset volatility. Useful for assessing
	/// requirements for over hedging, by indicating the actual size
	/// of the price change of the portfolio based on a change in the
	/// volatility of the underlying asset.
	/// </para>
	/// </overview>
	/// <value>
	/// The Vega: In currency per unit change (%) in the underlying
	/// asset volatility.
	/// </value>
	public double Vega
	{
		get
		{
			return(_Vega);
		}
		set
		{
			_Vega = value;
			// Re-entering the setter with 0 ends after one step. Since AssetInfo is a struct, this
			// changes only the copy the setter runs on; setting Vega on a copy returned by a
			// method or property leaves the original unchanged.
			if(Double.IsNaN(_Vega))
				Vega = 0f;
		}
	}
}
}
