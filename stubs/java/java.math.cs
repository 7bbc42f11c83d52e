// Stand-in for the IKVM runtime: java.math.BigDecimal as this project calls it
// (new BigDecimal(double).setScale(n, ROUND_HALF_EVEN).intValue()). Written for this project from its callers.
namespace java.math
{
	public partial class BigDecimal : java.lang.Object
	{
		public const int ROUND_HALF_EVEN = 6;
		private readonly double value;

		/// <summary>The exact binary value of the double; NaN and infinities throw NumberFormatException.</summary>
		public BigDecimal(double val)
		{
			if (double.IsNaN(val) || double.IsInfinity(val)) throw new java.lang.NumberFormatException("Infinite or NaN");
			value = val;
		}

		/// <summary>Banker's rounding of the value to newScale decimals (only ROUND_HALF_EVEN is supported).</summary>
		public virtual BigDecimal setScale(int newScale, int roundingMode)
		{
			if (roundingMode != ROUND_HALF_EVEN) throw new java.lang.IllegalArgumentException("Invalid rounding mode");
			return new BigDecimal(System.Math.Round(value, System.Math.Max(0, System.Math.Min(newScale, 15)), System.MidpointRounding.ToEven));
		}

		public virtual int intValue() { return unchecked((int)(long)System.Math.Truncate(value)); }
	}
}
