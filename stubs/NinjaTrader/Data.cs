// Stand-in for NinjaTrader 7's data types, which cannot be had here: only what the Jump Lines and their host call.
using System;
using System.Collections.Generic;

namespace NinjaTrader.Data
{
	/// <summary>
	/// Values by bars ago: [0] is the current bar.
	/// </summary>
	public class Series<T>
	{
		private readonly List<T> values = new List<T>();

		public T this[int barsAgo]
		{
			get { return values[values.Count - 1 - barsAgo]; }
		}

		public int Count
		{
			get { return values.Count; }
		}

		/// <summary>
		/// Sets the value of the current bar.
		/// </summary>
		public void Set(T value)
		{
			values[values.Count - 1] = value;
		}

		internal void Add(T value)
		{
			values.Add(value);
		}
	}

	/// <summary>
	/// A bar on which nothing was set holds NaN.
	/// </summary>
	public class DataSeries : Series<double>
	{
	}

	public class Instrument
	{
		private readonly MasterInstrument masterInstrument = new MasterInstrument();

		public MasterInstrument MasterInstrument
		{
			get { return masterInstrument; }
		}
	}

	public class MasterInstrument
	{
		private double tickSize = 1;

		public double TickSize
		{
			get { return tickSize; }
			set { tickSize = value; }
		}

		/// <summary>
		/// The nearest multiple of the tick, a half tick up; the quotient is first cut to 6 decimals so that
		/// a half tick such as 1.087165 / 0.00001 = 108716.49999999999 counts as the half it is.
		/// </summary>
		public double Round2TickSize(double price)
		{
			return Math.Round(Math.Round(price / tickSize, 6), MidpointRounding.AwayFromZero) * tickSize;
		}
	}
}
