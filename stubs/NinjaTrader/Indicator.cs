// Stand-in for NinjaTrader 7's indicator base, which cannot be had here: only what the Jump Lines and their host call.
using System;
using System.Collections.Generic;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	public abstract class Indicator
	{
		private readonly List<Plot> plots = new List<Plot>();
		private readonly List<DataSeries> values = new List<DataSeries>();
		private readonly Series<DateTime> time = new Series<DateTime>();
		private readonly DataSeries high = new DataSeries();
		private readonly DataSeries low = new DataSeries();
		private readonly Instrument instrument = new Instrument();

		public List<Plot> Plots
		{
			get { return plots; }
		}

		/// <summary>
		/// One series a plot, in the order of Add.
		/// </summary>
		public List<DataSeries> Values
		{
			get { return values; }
		}

		public Series<DateTime> Time
		{
			get { return time; }
		}

		public DataSeries High
		{
			get { return high; }
		}

		public DataSeries Low
		{
			get { return low; }
		}

		public Instrument Instrument
		{
			get { return instrument; }
		}

		/// <summary>
		/// Whether the host draws the plots over the price bars; the example draws none.
		/// </summary>
		public bool Overlay
		{
			set { }
		}

		protected virtual void Initialize()
		{
		}

		protected virtual void OnBarUpdate()
		{
		}

		protected void Add(Plot plot)
		{
			plots.Add(plot);
			values.Add(new DataSeries());
		}

		protected DonchianChannel DonchianChannel(int period)
		{
			return new DonchianChannel(this, period);
		}

		/// <summary>
		/// The host's part: Initialize before the first bar, then OnBarUpdate on this bar.
		/// </summary>
		public void Update(DateTime barTime, double barHigh, double barLow)
		{
			// This stub calls Initialize only when a first bar arrives. NinjaTrader calls it when
			// the indicator is set up, even with no bars.
			if (time.Count == 0)
				Initialize();
			time.Add(barTime);
			high.Add(barHigh);
			low.Add(barLow);
			foreach (DataSeries series in values)
				series.Add(double.NaN);
			OnBarUpdate();
		}
	}

	/// <summary>
	/// The middle of the channel: the mean of the highest High and the lowest Low of the last period bars,
	/// fewer while fewer bars exist.
	/// </summary>
	public class DonchianChannel
	{
		private readonly Indicator input;
		private readonly int period;

		public DonchianChannel(Indicator input, int period)
		{
			this.input = input;
			this.period = period;
		}

		public double this[int barsAgo]
		{
			get
			{
				double highest = double.MinValue;
				double lowest = double.MaxValue;
				for (int i = barsAgo; i < barsAgo + period && i < input.High.Count; i++)
				{
					highest = Math.Max(highest, input.High[i]);
					lowest = Math.Min(lowest, input.Low[i]);
				}
				return (highest + lowest) / 2;
			}
		}
	}
}
