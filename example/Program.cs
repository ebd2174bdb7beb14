// Does NinjaTrader's part for the Jump Lines: runs one of them on bars from a file and prints its plot.
// Usage: mono Example.exe <indicator class> <bars file> <tick size>
using System;
using System.Globalization;
using System.IO;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	public static class Program
	{
		/// <summary>
		/// Runs the named indicator on bars in NinjaTrader's import form: yyyyMMdd HHmmss;open;high;low;close;volume.
		/// </summary>
		public static Indicator Run(string className, string[] bars, double tickSize)
		{
			// The class must sit in the same assembly as BELRINIXJumpLineYM1 under
			// NinjaTrader.Indicator. An unknown name throws rather than giving null, and it needs
			// a public parameterless constructor.
			Indicator indicator = (Indicator)Activator.CreateInstance(typeof(BELRINIXJumpLineYM1).Assembly.GetType("NinjaTrader.Indicator." + className, true));
			// This has to be set before the first Update, because Initialize and OnBarUpdate run
			// inside Update and may round to the tick.
			indicator.Instrument.MasterInstrument.TickSize = tickSize;
			foreach (string bar in bars)
			{
				string[] fields = bar.Split(';');
				// Only the high (fields[2]) and low (fields[3]) are read. A blank line or one with
				// fewer than four fields throws.
				indicator.Update(DateTime.ParseExact(fields[0], "yyyyMMdd HHmmss", CultureInfo.InvariantCulture),
					double.Parse(fields[2], CultureInfo.InvariantCulture), double.Parse(fields[3], CultureInfo.InvariantCulture));
			}
			return indicator;
		}

		public static void Main(string[] args)
		{
			// With an empty bars file Initialize never runs, so Plots is empty and Plots[0]
			// throws.
			Indicator indicator = Run(args[0], File.ReadAllLines(args[1]), double.Parse(args[2], CultureInfo.InvariantCulture));
			Plot plot = indicator.Plots[0];
			Console.WriteLine(plot.Name + " (" + plot.Color.Name + ")");
			// Counting barsAgo down prints the oldest bar first. A bar with no value prints with
			// an empty value.
			for (int barsAgo = indicator.Time.Count - 1; barsAgo >= 0; barsAgo--)
			{
				double value = indicator.Values[0][barsAgo];
				Console.WriteLine(indicator.Time[barsAgo].ToString("yyyy-MM-dd HH:mm:ss") + " " + (double.IsNaN(value) ? "" : value.ToString(CultureInfo.InvariantCulture)));
			}
		}
	}
}
