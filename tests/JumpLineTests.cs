/*
 * Each test builds bar lines, runs a named Jump Line through Program.Run, and checks its first
 * plot by bars ago, where [0] is the last bar fed.
 */
using System.Collections.Generic;
using System.Globalization;
using Xunit;

namespace NinjaTrader.Indicator.Tests
{
	public class JumpLineTests
	{
		/// <summary>
		/// Open, low and close all carry the low; Run reads only the high and low fields.
		/// </summary>
		private static string Bar(string date, double high, double low)
		{
			return date + " 093000;" + low.ToString(CultureInfo.InvariantCulture) + ";" + high.ToString(CultureInfo.InvariantCulture)
				+ ";" + low.ToString(CultureInfo.InvariantCulture) + ";" + low.ToString(CultureInfo.InvariantCulture) + ";0";
		}

		// The first bar's high is in the channel of the next N - 1 bars, then drops out; the half tick rounds up.
		[Theory]
		[InlineData("BELRINIXJumpLineYM1", 2, 1, 12000, 12010, 12003, 12005, 12002)]
		[InlineData("BELRINIXJumpLineYM2", 6, 1, 12000, 12010, 12003, 12005, 12002)]
		[InlineData("BELRINIXJumpLineEURUSD2", 9, 0.00001, 1.1, 1.1001, 1.10003, 1.10005, 1.10002)]
		[InlineData("BELRINIXJumpLineEURUSD3", 10, 0.00001, 1.1, 1.1001, 1.10003, 1.10005, 1.10002)]
		public void PlotsMiddleOfLastNBarsRoundedToTick(string className, int length, double tickSize,
			double low, double firstHigh, double high, double withFirstBar, double withoutFirstBar)
		{
			List<string> bars = new List<string>();
			bars.Add(Bar("20240102", firstHigh, low));
			for (int i = 0; i < length; i++)
				bars.Add(Bar("20240102", high, low));
			Indicator indicator = Program.Run(className, bars.ToArray(), tickSize);
			// For the first row, the second-last bar expects (12010 + 12000) / 2 = 12005 and the
			// last bar expects (12003 + 12000) / 2 = 12001.5, rounded up to 12002.
			Assert.Equal(withFirstBar, indicator.Values[0][1], 8);
			Assert.Equal(withoutFirstBar, indicator.Values[0][0], 8);
		}

		[Fact]
		public void BarDatedAfterJune2099GetsNoValue()
		{
			Indicator indicator = Program.Run("BELRINIXJumpLineYM1", new[] { Bar("20990630", 12003, 12000), Bar("20990701", 12003, 12000) }, 1);
			Assert.Equal(12002, indicator.Values[0][1]);
			// NaN is what Update puts on each series before OnBarUpdate, so this bar got no value
			// set.
			Assert.True(double.IsNaN(indicator.Values[0][0]));
		}
	}
}
