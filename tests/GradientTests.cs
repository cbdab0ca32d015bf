/*
 * Tests that drive the main window as a user would. SetGradient swaps new rows into the input
 * gradient table, and Calculate is pressed through a button read by reflection. The tests then
 * read the scaled UPLC and maximum parameters from the GradientResultsForm that opens. Other tests
 * call GradientParameters and GradientEntry directly. Each window test builds its own MainForm
 * with MainWindowTests.Start and disposes it in finally, so no window outlives a test.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// Gradient transfer: Calculate opens the gradient results for the input gradient table.
	/// </summary>
	public class GradientTests
	{
		/// <summary>
		/// Checking rb_Gradient comes first so that the rows land in gradient mode. Each array row
		/// gives the first four table columns, and the remaining seven columns always get the same
		/// fixed values.
		/// </summary>
		internal static void SetGradient(MainForm mf, double[,] rows)
		{
			MainWindowTests.Field<RadioButton>(mf, "rb_Gradient").Checked = true;
			// New rows go in before the old ones go out, as the window does
			DataTable t = mf.InputGradient.GradientDataSet.Tables["GradientRow"];
			int old = t.Rows.Count;
			for (int i = 0; i < rows.GetLength(0); i++)
				t.Rows.Add(new object[] { rows[i, 0], rows[i, 1], rows[i, 2], rows[i, 3], 0.0, 0.0, 0.0, 6, 0.0, 0.0, false });
			// The new rows were appended after the old ones, so removing index 0 `old` times drops
			// exactly the rows that were there before. For example, 2 old rows plus 5 new rows
			// makes 7, and two removals leave the 5 new rows.
			for (int i = 0; i < old; i++)
				t.Rows.RemoveAt(0);
		}

		/// <summary>
		/// Method ramps between rows 0 and 1 over 10 min, from 5 to 95 in the last column. It holds
		/// to 11, falls back by 11.5 and ends at 15. Held has the same 10-min ramp, but it starts
		/// after a flat stretch from 0 to 2.
		/// </summary>
		internal static readonly double[,] Method = { { 0, 1.0, 95, 5 }, { 10, 1.0, 5, 95 }, { 11, 1.0, 5, 95 }, { 11.5, 1.0, 95, 5 }, { 15, 1.0, 95, 5 } };
		static readonly double[,] Held = { { 0, 1.0, 95, 5 }, { 2, 1.0, 95, 5 }, { 12, 1.0, 5, 95 }, { 13, 1.0, 5, 95 }, { 14, 1.0, 95, 5 } };

		[Fact]
		public void HPLCToUPLCScalesFlowAndRampDuration()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				mf.fromPump.DwellVolume = 1.0;
				SetGradient(mf, Method);
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				GradientResultsForm results = Assert.IsType<GradientResultsForm>(mf.ResultsForm);

				CalcSysParams scaled = IsocraticTests.ForColumn(results.gradResults.ScaledUPLCParams, mf.SelectedColumns[0]);
				Assert.Equal(0.613, scaled.FlowRate, 3);
				// The 5 to 95 % ramp lasts the void-time ratio times 10 min
				GradientParameters g = scaled.GradientProfile;
				Assert.Equal(5, g.Entries.Count);
				GradientEntry start = g.Entries[0], end = g.Entries[1];
				Assert.Equal(95, end.CompAce);
				// With the expected flow this is 0.2205 / 3.174 ≈ 0.0695, divided by 0.613 ≈
				// 0.113. The ramp should therefore last about 1.13 min.
				double ratio = (5 * 0.21 * 0.21) / (15 * 0.46 * 0.46) * 1.0 / scaled.FlowRate;
				Assert.Equal(ratio * 10, end.Time - start.Time, 2);
				// A second run of the same window gives the same rows
				int rows = results.gradResults.ScaledUPLCParams.Count;
				Assert.True(results.RunCalculations());
				Assert.Equal(rows, results.gradResults.ScaledUPLCParams.Count);
				results.Dispose();
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void EveryCalculateStartsFromTheWindowsEntries()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				// A first Calculate with the start-up entries, before any gradient is set, lets
				// later runs show whether earlier state carries over.
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				mf.ResultsForm.Close();
				double[] first = null;
				// A gradient with an initial hold before leaves no hold behind
				foreach (double[,] rows in new[] { Held, Method, Held, Method })
				{
					SetGradient(mf, rows);
					MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
					GradientResultsForm results = (GradientResultsForm)mf.ResultsForm;
					ColumnDefinition column = mf.SelectedColumns[0];
					CalcSysParams scaled = IsocraticTests.ForColumn(results.gradResults.ScaledUPLCParams, column);
					// These are the figures a leftover hold would change: Pc, the end of the first
					// ramp, and the maximum flow rate.
					double[] figures = { scaled.Pc, scaled.GradientProfile.Entries[1].Time,
						IsocraticTests.ForColumn(results.gradResults.MaxParams, column).FlowRate };
					results.Close();
					// Held runs are still calculated, so each Method run that follows one must
					// match the first Method run exactly.
					if (rows == Held)
						continue;
					// With no hold, the times keep the method's proportions
					Assert.Equal(10.0 / 15, scaled.GradientProfile.Entries[1].Time / scaled.GradientProfile.Entries[4].Time, 6);
					// On the first Method run `first` is null, so the figures are compared with
					// themselves. Every later run must equal that first result.
					Assert.Equal(first ?? figures, figures);
					first = figures;
				}
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void RampStartIsTheLastHoldLineAndTheEndTheFirstFlatLineAfterIt()
		{
			GradientParameters g = new GradientParameters();
			double[,] rows = { { 0, 5 }, { 1, 5 }, { 2, 5 }, { 12, 95 }, { 13, 95 }, { 14, 5 } };
			for (int i = 0; i < rows.GetLength(0); i++)
			{
				GradientEntry e = new GradientEntry();
				e.Time = rows[i, 0];
				e.CompAce = rows[i, 1];
				e.CompAqueous = 100 - rows[i, 1];
				g.Entries.Add(e);
			}
			// RunTime is the last entry's time. StartLine 2 is the last of the three 5 % lines,
			// and EndLine 3 is the first 95 % line after it. DeltaComposition 0.9 equals the
			// 5-to-95 rise divided by 100.
			Assert.Equal(14, g.RunTime);
			Assert.True(g.Initialized);
			Assert.Equal(2, g.StartLine);
			Assert.Equal(3, g.EndLine);
			Assert.Equal(1, g.InitialHold);
			Assert.Equal(0.9, g.DeltaComposition, 6);
			// The entries as changed, not as last read, decide the recalculation
			g.Entries.RemoveAt(5);
			Assert.Equal(5, g.Entries.Count);
			Assert.Equal(13, g.RunTime);
		}

		[Fact]
		public void TheViscosityAveragedOverAHalfPercentRampIsNoMoreThanItsPeak()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				SetGradient(mf, new double[,] { { 0, 1.0, 90, 10 }, { 10, 1.0, 89.5, 10.5 }, { 11, 1.0, 89.5, 10.5 } });
				Assert.True(mf.calc.InitializeVariables());
				Assert.True(mf.calc.InputSolvent.AverageViscosity <= mf.calc.InputSolvent.MaxViscosity);
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void OnlyRisingSegmentsFlushingTwoDwellVolumesAreCompensated()
		{
			// The second argument compensates from 2.0 inclusive, so 1.9 fails. A first argument
			// of zero or below is never compensated, even with 5.
			Assert.True(GradientEntry.ShouldCompensate(9, 2.0));
			Assert.False(GradientEntry.ShouldCompensate(9, 1.9));
			Assert.False(GradientEntry.ShouldCompensate(0, 5));
			Assert.False(GradientEntry.ShouldCompensate(-9, 5));
		}

		[Fact]
		public void CompensationStretchesTheMarkedRampToTheDeliveredSlope()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				mf.fromPump.DwellVolume = 1.0;
				SetGradient(mf, Method);
				// The menu click marks rows in the input grid at once, before any Calculate.
				MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_GradientCompensation").PerformClick();
				// 90 % over 10 min flushes 10 dwell volumes: marked; the flat and falling rows are not
				Assert.True((bool)mf.InputGradient["Compensate", 1].Value);
				Assert.False((bool)mf.InputGradient["Compensate", 2].Value);
				// A slope of 9.0 matches a rise of 90 over the 10 minutes from row 0 to row 1.
				Assert.Equal(9.0, (double)mf.InputGradient["Slope", 1].Value, 6);

				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				GradientParameters g = mf.calc.InputGradient;
				// The slope whose delivered value on the Alliance matches the programmed one
				double delivered = GradientEntry.DeliveredGradientSlope(9.0, GradientEntry.AllianceSlopeCoefficient);
				// This is the smaller root of 0.000335·s² − s + delivered = 0. The compensated
				// ramp time is the 90-point rise divided by that slope.
				double root = (1 - Math.Sqrt(1 - 4 * 0.000335 * delivered)) / (2 * 0.000335);
				Assert.Equal(90 / root, g.Entries[1].Time, 6);
				// The hold after the ramp keeps its 1-minute length, so the later rows shift along
				// with the stretched ramp.
				Assert.Equal(1.0, g.Entries[2].Time - g.Entries[1].Time, 6);
				mf.ResultsForm.Dispose();
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
