/*
 * Checks the pressure envelope, the pump style flags and culture-independent instrument reading.
 * The assembly attribute runs tests one at a time, which matters because WithDecimalCommas changes
 * the current thread's culture.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// The rules that every calculation rests on.
	/// </summary>
	public class RulesTests
	{
		[Fact]
		public void EnvelopeHoldsFullPressureThenSlopesToTheLowLimit()
		{
			// 1000 bar up to 1 mL/min, 600 bar at 2 mL/min
			FlowPressure fp = new FlowPressure(1000, 1, 600, 2);
			// From 1000 bar at 1 mL/min to 600 bar at 2 mL/min gives a slope of (600 - 1000) / (2
			// - 1) = -400.
			Assert.Equal(-400, fp.Slope, 6);
			// The line passes through (1, 1000), so the intercept is 1000 + 400 = 1400.
			Assert.Equal(1400, fp.Intercept, 6);
			Assert.Equal(1000, fp.MaxPressure(0.5), 6);
			// 1400 - 400 * 1.5 = 800.
			Assert.Equal(800, fp.MaxPressure(1.5), 6);
			// Flows above the 2 mL/min limit and negative flows both give 0 bar.
			Assert.Equal(0, fp.MaxPressure(2.5));
			Assert.Equal(0, fp.MaxPressure(-0.1));
		}

		[Fact]
		public void PumpStyleSplitsSolventsFromTechnology()
		{
			PumpStyle ub = new PumpStyle(PumpStyle._PumpStyle.UPLCBinary);
			Assert.True(ub.IsBinary && ub.IsUPLC && !ub.IsQuaternary && !ub.IsHPLC);
			PumpStyle hq = new PumpStyle(PumpStyle._PumpStyle.HPLCQuaternary);
			Assert.True(hq.IsQuaternary && hq.IsHPLC && !hq.IsBinary && !hq.IsUPLC);
			Assert.Equal("UPLC (BSM)", ub.ToString());
		}

		[Fact]
		public void InstrumentsReadTheSameInACultureWithDecimalCommas()
		{
			// The dwell volume of 0.1 must parse the same in de-DE, where the comma is the decimal
			// separator.
			WithDecimalCommas(delegate { Assert.Equal(0.1, ((UPLCPump)new UPLCPumpTypes()["BSM"]).dwellVolume, 6); });
		}

		// Runs the action in a culture that writes decimal commas
		internal static void WithDecimalCommas(System.Action action)
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				action();
			}
			finally
			{
				// The saved culture is restored even when the action throws, so later tests on
				// this thread keep their own culture.
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
