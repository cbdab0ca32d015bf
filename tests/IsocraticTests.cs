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
			// The window's defaults: HPLC 150 x 4.6 mm, 5 um, 10 uL, k 5, 30 C, MW 300, the initial row
			// 1.0 mL/min, 60 % A (aqueous), 40 % B (acetonitrile) to UPLC 50 x 2.1 mm, 1.7 um
			MainForm mf = MainWindowTests.Start();
			try
			{
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				IsocraticResultsForm results = Assert.IsType<IsocraticResultsForm>(mf.ResultsForm);
				Assert.False(mf.Enabled);
				ColumnDefinition column = mf.SelectedColumns[0];
				Assert.Equal(50, column.LengthMM, 6);
				// The composition is the table's initial row
				Assert.Equal(9.87, results.isoResults.InitialParams[0].RunTime, 2);

				CalcSysParams scaled = ForColumn(results.isoResults.ScaledParamsWithPart, column);
				Assert.Equal(0.613, scaled.FlowRate, 3);
				Assert.Equal(0.69, scaled.InjectionVolume * 1000, 2);
				Assert.Equal(0.208, ForColumn(results.isoResults.ScaledParamsWithoutPart, column).FlowRate, 3);
				// A second run of the same window gives the same rows
				int rows = results.isoResults.MaxParams.Count;
				Assert.True(results.RunCalculations());
				Assert.Equal(rows, results.isoResults.MaxParams.Count);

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
		public void AGradientSwitchedToIsocraticIsItsInitialRowAndIsSavedAsIt()
		{
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dallenor-isocratic-test.xml");
			MainForm mf = MainWindowTests.Start();
			try
			{
				GradientTests.SetGradient(mf, GradientTests.Method);
				MainWindowTests.Field<RadioButton>(mf, "rb_Isocratic").Checked = true;
				Assert.Equal(1, mf.InputGradient.Rows.Count);  // and no new row
				Assert.Equal(95.0, (double)mf.InputGradient["CompositionA", 0].Value);
				Assert.True(mf.calc.InitializeISOVariables());
				Assert.Equal("5.0", mf.AcetonitrilePercent);
				// Line B holding methanol makes it the methanol share
				MainWindowTests.Field<ComboBox>(mf, "cb_SolventB").SelectedIndex = 2;
				Assert.True(mf.calc.InitializeISOVariables());
				Assert.Equal("0.0", mf.AcetonitrilePercent);
				Assert.Equal("5.0", mf.MethanolPercent);

				Assert.True(mf.SaveFile(path));
				MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_New").PerformClick();
				Assert.Equal(40.0, (double)mf.InputGradient["CompositionB", 0].Value);
				Assert.True(mf.OpenFile(path));
				Assert.Equal(1, mf.InputGradient.Rows.Count);
				Assert.Equal(5.0, (double)mf.InputGradient["CompositionB", 0].Value);
			}
			finally
			{
				mf.Dispose();
				System.IO.File.Delete(path);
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
