// Stand-in for NinjaTrader 7's chart types, which cannot be had here: only what the Jump Lines and their host call.
using System;
using System.Drawing;

namespace NinjaTrader.Gui.Chart
{
	public enum PlotStyle
	{
		Line,
	}

	/// <summary>
	/// A line on the chart: the host draws it under its name and colour.
	/// </summary>
	public class Plot
	{
		private readonly Color color;
		private readonly string name;

		/// <summary>
		/// This stub drops the style, while NinjaTrader's Plot keeps it.
		/// </summary>
		public Plot(Color color, PlotStyle plotStyle, string name)
		{
			this.color = color;
			this.name = name;
		}

		public Color Color
		{
			get { return color; }
		}

		public string Name
		{
			get { return name; }
		}
	}

	/// <summary>
	/// The group a property stands in, in the indicator's properties dialog.
	/// </summary>
	public class GridCategoryAttribute : Attribute
	{
		public GridCategoryAttribute(string category)
		{
		}
	}
}
