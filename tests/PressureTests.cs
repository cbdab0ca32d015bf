using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	/// <summary>
	/// Pressure units and the output system's pressure limit.
	/// </summary>
	public class PressureTests
	{
		// Leaves the UPLC panel's pressure box, which hands its limit to the main window
		static void LeaveMaxPressure(MainForm mf)
		{
			typeof(UPLCControl).GetMethod("maxPressure_Leave", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(mf.toPump, new object[] { null, EventArgs.Empty });
		}

		[Fact]
		public void UnitsReachTheResultsAndTheBoxLimitReachesTheEnvelope()
		{
			// A box whose schema cannot be read is still made, with no exception
			Exception thrown = null;
			System.Threading.ThreadExceptionEventHandler caught = delegate (object sender, System.Threading.ThreadExceptionEventArgs e) { thrown = e.Exception; };
			Application.ThreadException += caught;
			CalculatorTextBox box = new CalculatorTextBox();
			box.ValidationSchema = "DallenorBSM-missing.xsd";
			box.CreateControl();
			Application.ThreadException -= caught;
			box.Dispose();
			Assert.Null(thrown);

			MainForm mf = MainWindowTests.Start();
			try
			{
				MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_bar").PerformClick();
				Assert.Equal(Calculations.PressureUnit.bar, mf.calc.PressureUnits);
				Assert.Equal("bar", mf.PressureUnits);
				// The UPLC box shows its 15000 psi limit in bar
				Assert.Equal(1034, mf.toPump.MaxPressure, 0);

				// A lower limit typed into the box reaches the envelope when the box is left
				mf.toPump.MaxPressure = 500;
				LeaveMaxPressure(mf);
				Assert.Equal(500, mf.MaxPressure, 6);
				Assert.Equal(500, mf.calc.Envelope.MaxPressure(0.6), 6);

				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				IsocraticResultsForm results = (IsocraticResultsForm)mf.ResultsForm;
				ListView list = (ListView)typeof(IsocraticResultsForm).GetField("clv_Results", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(results);
				Assert.Contains("bar", list.Columns[5].Text);
				ListViewItem scaled = list.SelectedItems[0];
				CalcSysParams s = (CalcSysParams)scaled.Tag;
				Assert.Equal(string.Format("{0:0}", s.Pressure), scaled.SubItems[5].Text);
				// About 8200 psi is over a 500 bar limit
				Assert.True(s.Invalid);
				results.Close();

				// Back in psi, the box shows the same limit in psi
				MainWindowTests.Field<ToolStripMenuItem>(mf, "mi_psi").PerformClick();
				Assert.Equal(500 * 14.5037738, mf.toPump.MaxPressure, 0);
				Assert.Equal(500, mf.MaxPressure, 6);

				// A 150 mm column passes a 5000 psi limit already at its optimum: its maximum peak capacity rows are flagged
				mf.toPump.ColumnLength = 150;
				mf.toPump.MaxPressure = 5000;
				LeaveMaxPressure(mf);
				GradientTests.SetGradient(mf, GradientTests.Method);
				MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick();
				GradientResultsForm gradient = (GradientResultsForm)mf.ResultsForm;
				Assert.True(IsocraticTests.ForColumn(gradient.gradResults.MaxParams, mf.SelectedColumns[0]).Invalid);
				gradient.Close();

				// A limit that the box refuses stops Calculate with its message
				((Control)typeof(UPLCControl).GetField("maxPressure", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mf.toPump)).Text = "100000";
				Assert.Equal("CalculatorDialog", MethodFileTests.Answer(null, delegate { MainWindowTests.Field<Button>(mf, "btn_Calculate").PerformClick(); }));
				Assert.Null(mf.ResultsForm);
				Assert.True(mf.Enabled);
			}
			finally
			{
				mf.Dispose();
			}
		}
	}
}
