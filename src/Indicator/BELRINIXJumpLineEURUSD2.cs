#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Jump Line indicator
	/// </summary>
	[Description("Jump Line indicator")]
	public class BELRINIXJumpLineEURUSD2 : Indicator
	{
		#region Variables
			// Wizard generated variables
			private string         i00_Version 				= "4/4/13";	// Default setting for I00_Version
            /// <summary>
            /// Number of bars the Donchian channel spans for this line.
            /// </summary>
            private int            i01_JLLength                = 9;        // Default setting for I01_JLLength
            private bool securityValid = false;

        #endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			// This is the only plot added, so it sits at Values[0], which JumpLine returns.
			Add(new Plot(Color.FromKnownColor(KnownColor.Red), PlotStyle.Line, "JumpLine 2"));
			Overlay				= true;
            securityValid = true;

        }

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
            int theYear = 999999;
            // Packs the bar date as yyyymmdd, so 4 April 2013 becomes 20130404 and dates compare
            // as plain integers.
            theYear = (Time[0].Year * 10000 + Time[0].Month * 100 + Time[0].Day);
            // Bars dated after 30 June 2099 are never set, so the line has no value there.
            if (securityValid == true && theYear <= 20990630)
            {

                // Plots the channel value over the last i01_JLLength bars, rounded to the
                // instrument's tick size.
                JumpLine.Set(Instrument.MasterInstrument.Round2TickSize(DonchianChannel(i01_JLLength)[0]));
            }

		}

        #region Properties

        [Browsable(false)]	// this line prevents the data series from being displayed in the indicator properties dialog, do not remove
		[XmlIgnore()]		// this line ensures that the indicator can be saved/recovered as part of a chart template, do not remove
        public DataSeries JumpLine
		{
			get { return Values[0]; }
		}

		#region Wizard generated properties

		/// <summary>
		/// </summary>
		[Description("")]
		[GridCategory("Parameters")]
		public string I00_Version
		{
			get { return i00_Version;}
			set { i00_Version = value; }
		}
        /// <summary>
        /// </summary>
        [Description("")]
        [GridCategory("Parameters")]
        private int I01_JLLength
        {
            get { return i01_JLLength; }
            // Lengths below 1 are stored as 1, so 0 or -5 become 1.
            set { i01_JLLength = Math.Max(1, value); }
        }
		#endregion

        #endregion
    }
}
