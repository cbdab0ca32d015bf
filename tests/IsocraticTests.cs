using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// Isocratic transfer: Calculate opens the isocratic results for the main window's entries.
	/// </summary>
	public class IsocraticTests
	{
		internal static CalcSysParams ForColumn(System.Collections.Generic.List<CalcSysParams> list, ColumnDefinition column)
		{
			return list.Find(delegate (CalcSysParams p) { return p.Column.Equals(column); });
		}

		[Fact]
		public void HPLCToUPLCScalesFlowAndInjectionVolume()
		{
			// The window's defaults: HPLC 150 x 4.6 mm, 5 um, 10 uL, 1.0 mL/min, k 5, 40 % acetonitrile,
			// 30 C, MW 300 to UPLC 50 x 2.1 mm, 1.7 um
			MainForm mf = MainWindowTests.Start();
			try
			{
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				IsocraticResultsForm results = Assert.IsType<IsocraticResultsForm>(mf.ResultsForm);
				Assert.False(mf.Enabled);
				ColumnDefinition column = mf.SelectedColumns[0];
				Assert.Equal(50, column.LengthMM, 6);

				CalcSysParams scaled = ForColumn(results.isoResults.ScaledParamsWithPart, column);
				Assert.Equal(0.613, scaled.FlowRate, 3);
				Assert.Equal(0.69, scaled.InjectionVolume * 1000, 2);
				Assert.Equal(0.208, ForColumn(results.isoResults.ScaledParamsWithoutPart, column).FlowRate, 3);

				results.Close();
				Assert.True(mf.Enabled);
				Assert.Null(mf.ResultsForm);
			}
			finally
			{
				mf.Dispose();
			}
		}

		[Fact]
		public void ResultsOutsideTheEnvelopeOrShortOfPlatesAreFlagged()
		{
			MainForm mf = MainWindowTests.Start();
			try
			{
				Assert.True(mf.calc.InitializeISOVariables());
				ColumnDefinition column = mf.FindUPLCColumn(mf.toPump);
				Assert.False(mf.calc.ScaledIsoCalc(column, 0.6).Invalid);
				// Over 2 mL/min, and over the 15000 psi envelope at that flow
				CalcSysParams fast = mf.calc.ScaledIsoCalc(column, 2.5);
				Assert.Equal(new[] { "Pressure too high", "Flow too high" }, fast.invalidReasons.ToArray());

				// The same column reaches the input's plate count, within 98 %
				CalcSysParams equal = mf.calc.EqualPlatesCondition(column);
				Assert.False(equal.Invalid);
				Assert.True(equal.Plates >= 0.98 * mf.calc.O.Plates);
				// A 30 mm column cannot
				CalcSysParams shorter = mf.calc.EqualPlatesCondition(new ColumnDefinition(3, 0.21, 0.00017, 300));
				Assert.Equal(new[] { "Plate count too low" }, shorter.invalidReasons.ToArray());
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
